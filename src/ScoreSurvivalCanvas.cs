/*
 * Copies Player.score into a text field each frame, flashing it red for a second after a drop or
 * white after a rise, then back to green.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ScoreSurvivalCanvas : MonoBehaviour {

	public Text highscore;
	int tmp;

	void Update () {
		if (tmp > Player.score) {
			StartCoroutine (redScore ());
		} else if (tmp < Player.score) {
			StartCoroutine (whiteScore ());
		}

		highscore.text = Player.score.ToString();

		// Kept so the next frame can compare against this score.
		tmp = Player.score;

	}

	IEnumerator redScore(){
		highscore.color = new Color (255, 0, 0);
		yield return new WaitForSeconds (1f);
		highscore.color = new Color (0, 255, 0);
	}

	IEnumerator whiteScore(){
		highscore.color = new Color (255, 255, 255);
		yield return new WaitForSeconds (1f);
		highscore.color = new Color (0, 255, 0);
	} 
}
