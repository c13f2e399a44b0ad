using UnityEngine;

public class PauseGame : MonoBehaviour {

	OTSprite _sprite;

	static public bool pause=false;

	private string[] _onPause = new string[]{"Menu", "PauseTitle", "Replay", "Music", "Sound", "Quit", "Resume"};
	private string[] _onGame = new string[]{"HUD", "gun", "Pause", "Ceas", "TimeBack", "leftClick" ,"rightClick", "HealthBar", "HealthSign", "ScoreSign", "Score"};

	private string[] _wannaQuit = new string[]{"AreYouSUre?", "Yes", "No", "Menu"};

	/// <summary>
	/// Cleared when the pause button is touched so that touch does not also fire the gun. It is set
	/// again on every untouched frame while not paused, and by ResumeGame after resume.
	/// </summary>
	static public bool waitFire=true;
	// Use this for initialization
	void Start () {

		_sprite=GetComponent<OTSprite>();
	
	}
	
	// Update is called once per frame
	void Update () {
		if(OT.Touched(_sprite))
		{
			if(pause==false)
			   {OnPauseGame(); waitFire=false;}
		}
		else
			if(pause==false)
				waitFire=true;
	}


	private void OnPauseGame()
	{pause=true;

		// Time.timeScale 0 freezes scaled time, but Update still runs, so the menu buttons keep
		// responding.
		Time.timeScale=0;

		// In Survival (scene 4) the sliders follow the view. Example: view x 100 and Linie1 scale x
		// 400 put both lines at 300 and RightPositioner at 500.
		if(Application.loadedLevel==4)
		{
			GameObject sound=GameObject.Find("Sound");
			sound.transform.position=new Vector2(OT.view.position.x, sound.transform.position.y);

			GameObject left=GameObject.Find("LeftPositioner");
			left.transform.position=new Vector2(OT.view.position.x, left.transform.position.y);

			GameObject firstLine=GameObject.Find("Linie1");
			firstLine.transform.position=new Vector2(OT.view.position.x+firstLine.transform.localScale.x/2, firstLine.transform.position.y);

			GameObject secondLine=GameObject.Find("Linie2");
			secondLine.transform.position=new Vector2(OT.view.position.x+firstLine.transform.localScale.x/2, secondLine.transform.position.y);

			GameObject right=GameObject.Find("RightPositioner");
			right.transform.position=new Vector2(OT.view.position.x+firstLine.transform.localScale.x, right.transform.position.y);
		}

		OTSprite[] allObjs=FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
		
		foreach(OTSprite obj in allObjs)
		{	
			// Hides the arrows for the pause game

			if(obj.name.StartsWith("a_"))
				obj.GetComponent<Renderer>().enabled=false;


			// Names in neither list keep their current visibility and input state.
			foreach(string str in _onPause)
			{//Show the wanted objects on pause game
				
				if(obj.name.Equals(str))
				{
					obj.GetComponent<Renderer>().enabled=true;
					obj.registerInput=true;
				}
			}


			foreach(string str in _onGame)
			{//Hiding the rest one

				if(obj.name.Equals(str))
				{
					obj.GetComponent<Renderer>().enabled=false;
					obj.registerInput=false;
				}
			}
		}
		// Time.timeScale does not stop audio, so the matching sources are muted by hand.
		AudioSource[] allSounds=FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach(AudioSource snd in allSounds)
		{
			if(snd.name.Contains("eload"))
			snd.volume=0.0f;
		}
	}
}
