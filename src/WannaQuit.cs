/*
 * When this object's sprite is touched while PauseGame.pause is set, every OTSprite in the scene
 * is scanned and matched by exact name. Pause-menu and in-game sprites are hidden and stop taking
 * input, while the quit-confirmation sprites are shown and take input.
 */
using UnityEngine;

public class WannaQuit : MonoBehaviour {
	
	private OTSprite _sprite;


	private string[] _onPause = { "Menu", "PauseTitle", "Replay", "Music", "Sound", "Quit", "Resume" };
	private string[] _onGame = { "HUD", "gun", "Pause", "leftClick", "rightClick" };
	private string[] _wannaQuit = { "AreYouSUre?", "Yes", "No", "Menu" };


	// Use this for initialization
	void Start () {
		_sprite = GetComponent<OTSprite> ();
	}
	
	// Update is called once per frame
	void Update () {

		if (OT.Touched (_sprite)) 
		{
			// Touches outside the pause state are ignored.
			if (PauseGame.pause) {
				
				wantToQuit();
				
			}
		}
	}

	void wantToQuit(){
		
		OTSprite[] GOs = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
		foreach (OTSprite GO in GOs) {
			
			foreach(string namer in _onPause){
				
				if(GO.name.Equals(namer))
				{
					
					GO.GetComponent<Renderer>().enabled = false;
					GO.registerInput = false;
				}
			}
			
			foreach(string namer in _onGame){
				
				if(GO.name.Equals(namer))
				{
					
					GO.GetComponent<Renderer>().enabled = false;
					GO.registerInput = false;
				}
			}
			
			// This runs after the hiding loops, so "Menu", which is in both _onPause and this
			// list, ends up visible.
			foreach(string namer in _wannaQuit){
				
				if(GO.name.Equals(namer))
				{
					
					GO.GetComponent<Renderer>().enabled = true;
					GO.registerInput = true;
				}
			}
			
		}
	}
}
