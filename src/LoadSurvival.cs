/*
 * Resets the player's health, score and kills, sets Time.timeScale back to 1 and loads the
 * Survival scene.
 */
using UnityEngine;

public class LoadSurvival : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		Player.currentHealth = 10;
		Player.score = 0;
		Player.kills =0;
		Application.LoadLevelAsync("Survival");
		Time.timeScale = 1;
	}

}
