/*
 * Opens a gun preview when clicked. OnMouseDown freezes time, shows the gunTable and exitTable
 * objects, mutes audio whose names contain "eload", hides HUD sprites and sprites containing "A_"
 * or "a_", and sets the PauseGame flags. setLocks then shows a lock icon over each gun that
 * Game.indexLevel has not yet reached.
 */
using UnityEngine;

//To have a preview of all available guns, when clicked
public class SeeGuns : MonoBehaviour {

	/// <summary>
	/// Names hidden and made input-dead by makeObjectsInvisible; matching is exact and
	/// case-sensitive.
	/// </summary>
	private string[] _onGame = new string[11]{"HUD", "gun", "Pause","Ceas","TimeBack","leftClick","rightClick","HealthBar", "HealthSign","ScoreSign","Score"};
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void OnMouseDown()   //Thats OT.csharp. not unity. so don't use unity based event listeners. OT receives events first, so catch'm here immediately then
	{
		Time.timeScale = 0f;
		GameObject gunTable = GameObject.Find("gunTable");
		gunTable.GetComponent<Renderer>().enabled = true;
		
		GameObject exitTable = GameObject.Find("exitTable");
		exitTable.GetComponent<Renderer>().enabled = true;
			
			AudioSource[] audioArray = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
			foreach(AudioSource i in audioArray) 
			{
				if(i.name.Contains("eload")) 
				{
					i.volume = 0;
				}
			}
		
		makeObjectsInvisible();
		setLocks();
		
		OTSprite[] spriteArray = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
			foreach(OTSprite e in spriteArray) 
			{
				if(e.name.Contains("A_") || e.name.Contains("a_"))
				{
					e.GetComponent<Renderer>().enabled = false;
				}
			}
			
		// pause is set and waitFire cleared only after the scene has been hidden.
		PauseGame.pause = true;
		PauseGame.waitFire = false;
	}
	
	
	public void setLocks(){
		
		// Slots are filled from the last gun (lockMinigun at 0) to the first (lockDesert at 8), so
		// each level band below shows one fewer lock, counting from index 0.
		GameObject[] locks = new GameObject[9];
		locks[8] = GameObject.Find("lockDesert");
		locks[7] = GameObject.Find("lockShotgun");
		locks[6] = GameObject.Find("lockMp5");
		locks[5] = GameObject.Find("lockUzi");
		locks[4] = GameObject.Find("lockAk-47");
		locks[3] = GameObject.Find("lockM-16");
		locks[2] = GameObject.Find("lockSterling");
		locks[1] = GameObject.Find("lockDesintegrator");
		locks[0] = GameObject.Find("lockMinigun");
		
		Game game = FindObjectOfType(typeof(Game)) as Game;
		
		// Example: indexLevel 10 fails the < 3 and < 7 tests and takes the < 12 branch, so locks 0
		// to 6 are shown. lockShotgun and lockDesert are left in whatever state they already had.
		if(game.indexLevel < 3 ) {
			for(int i = 0; i < 9; i++) {
				locks[i].GetComponent<Renderer>().enabled = true;
			}
		}
		else if(game.indexLevel< 7) {
			for(int i = 0; i < 8; i++) {
				locks[i].GetComponent<Renderer>().enabled = true;
			}
		}
		else if(game.indexLevel< 12) {
			for(int i = 0; i < 7; i++) {
				locks[i].GetComponent<Renderer>().enabled = true;
			}
		}
		else if(game.indexLevel< 18) {
			for(int i = 0; i < 6; i++) {
				locks[i].GetComponent<Renderer>().enabled = true;
			}
		}
		else if(game.indexLevel< 25) {
			for(int i = 0; i < 5; i++) {
				locks[i].GetComponent<Renderer>().enabled = true;
			}
		}
		else if(game.indexLevel< 33) {
			for(int i = 0; i < 4; i++) {
				locks[i].GetComponent<Renderer>().enabled = true;
			}
		}
		else if(game.indexLevel< 41) {
			for(int i = 0; i < 3; i++) {
				locks[i].GetComponent<Renderer>().enabled = true;
			}
		}
		else if(game.indexLevel< 49) {
			for(int i = 0; i < 2; i++) {
				locks[i].GetComponent<Renderer>().enabled = true;
			}
		}
		else if(game.indexLevel< 57) {
			// From indexLevel 57 up, no lock is touched at all, because the method only ever
			// enables renderers and never hides one.
			locks[0].GetComponent<Renderer>().enabled = true;		
		}
		
	}
	
	public void makeObjectsInvisible() {
		
		// Besides hiding, registerInput is turned off so hidden HUD sprites no longer take clicks.
		OTSprite[] spriteArray = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
		foreach(OTSprite e in spriteArray) {
			foreach(string q in _onGame) {
				if(e.name.Equals(q) ) {
					e.GetComponent<Renderer>().enabled = false;
					e.registerInput = false;
				}
			}
		}
	}
		
}
