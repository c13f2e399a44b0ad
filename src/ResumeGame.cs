/*
 * When the attached sprite is touched while the shared PauseGame.pause flag is set, play resumes:
 * the pause and music-control sprites are hidden and lose input, the HUD sprites and the "a_"
 * arrows are shown again, and Time.timeScale goes back to 1. In scene 3 the training score is
 * updated, and in scene 4 the skulls' offsets from LeftPositioner are kept in the static fields.
 * Firing is re-enabled 0.2 s later through activateGun, which sets PauseGame.waitFire.
 */
using UnityEngine;


public class ResumeGame : MonoBehaviour {
	OTSprite _sprite;
	static public float difskull1;
	static public float difskull2;


	
	private string[] _onPause = new string[]{"Menu", "PauseTitle", "Replay", "Music", "Sound", "Quit", "Resume"};

	private string[] _onGame = new string[]{"HUD", "gun", "Pause", "Ceas", "TimeBack", "leftClick" ,"rightClick", "HealthBar", "HealthSign", "ScoreSign", "Score"};

	private string[] _onMusic = new string[]{"Skull2", "Linie2", "Skull1", "Linie1", "LeftPositioner", "RightPositioner"};
	// Use this for initialization
	void Start () {
		_sprite=GetComponent<OTSprite>();
		
	}
	
	// Update is called once per frame
	void Update () {
		if(OT.Touched(_sprite)==true && PauseGame.pause==true)
			{OnResumeGame();
			// Invoke counts scaled time, so this delay only elapses because OnResumeGame has
			// already set timeScale to 1.
			Invoke("activateGun", 0.2f);
			}
		
	}

	void OnResumeGame()
	{PauseGame.pause=false;
		if(Application.loadedLevel==3)
		{
				EndTrainig endTraining=FindObjectOfType(typeof(EndTrainig)) as EndTrainig;
				// The score passed is 20 minus the kill count, so 12 kills gives UpdateScore(8).
				endTraining.scoreManager.UpdateScore(20-TrainingLevel.kills);
		}


		OTSprite[] allObjs=FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
		
		foreach(OTSprite obj in allObjs)
		{	
			foreach(string str in _onPause)
			{//Hiding the pause objects
				if(obj.name.Equals(str))
				{
					// Music and Sound are moved back to the view's x before being hidden.
					if(obj.name.Equals("Music") || obj.name.Equals("Sound"))
						obj.position=new Vector2(OT.view.position.x, obj.position.y);
					obj.GetComponent<Renderer>().enabled=false;
						obj.registerInput=false;

				}
			}

			// Hiding the music managment sprites

			foreach(string str in _onMusic)
			{//Hiding the music objects
				if(obj.name.Equals(str))
				{
					obj.GetComponent<Renderer>().enabled=false;
					obj.registerInput=false;
				}
			}

			foreach(string str in _onGame)
			{//Show the game objects
				if(obj.name.Equals(str))
				{
					obj.GetComponent<Renderer>().enabled=true;
					obj.registerInput=true;
				}
			}

			if(obj.name.StartsWith("a_"))
				obj.GetComponent<Renderer>().enabled=true;
		}
		// Distances of the skulls from the left positioner, in Survival (scene 4)

		if(Application.loadedLevel==4)
		{
			GameObject left=GameObject.Find("LeftPositioner");
			GameObject skull1=GameObject.Find("Skull1");
			// Example: Skull1 at x 350 and LeftPositioner at x 100 give difskull1 = 250.
			difskull1=skull1.transform.position.x-left.transform.position.x;
		
			GameObject skull2=GameObject.Find("Skull2");
			difskull2=skull2.transform.position.x-left.transform.position.x;
			
		}

		
		
		Time.timeScale=1;
	}

	/// <summary>
	/// Called by name through Invoke, so renaming it stops the gun from being re-enabled.
	/// </summary>
	public void activateGun()
	{
		PauseGame.waitFire=true;
	}

}
