/*
 * Switches to the game-over screen once Player.currentHealth is exactly 0. It freezes time, hides
 * sprites whose names start with "A_" or match the in-game list, and shows and enables input on
 * sprites in the game-over list. It also mutes every audio source whose name contains "eload".
 */
using UnityEngine;

public class GameOver : MonoBehaviour {

	private string[] _gameOver = new string[5]{"Menu", "SubmitScore2", "GoToMainMenu", "Replay2", "Fail"};
	private string[] _onGame = new string[7]{"HUD", "gun", "Pause","Ceas","TimeBack","leftClick","rightClick"};
	
	void Start () {
	
	}
	
	
	void Update () {
	
		if(Player.currentHealth == 0) {
			Time.timeScale = 0;
			OTSprite[] spriteArray = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
			foreach(OTSprite e in spriteArray) 
			{
				if(e.name.StartsWith("A_") )
				{
					e.GetComponent<Renderer>().enabled = false;
				}
				foreach(string q in _gameOver) 
				{
					if(e.name.Equals(q) )
					{
						e.GetComponent<Renderer>().enabled = true;
						e.registerInput = true;
					}
				}
				
				
				foreach(string q in _onGame) 
				{
					if(e.name.Equals(q) )
					{
						e.GetComponent<Renderer>().enabled = false;
						e.registerInput = false;
					}
				}
			}
			
			AudioSource[] audioArray = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
			foreach(AudioSource i in audioArray) 
			{
				if(i.name.Contains("eload")) 
				{
					i.volume = 0;
				}
			}
		}
	}
}
