using UnityEngine;

/// <summary>
/// Shows the targets left (20 - kills) and ends the training at 20 kills.
/// </summary>
public class EndTrainig : MonoBehaviour {
	public ScoreOnHUDManager scoreManager;

	void Start () {
		scoreManager.UpdateScore(20 - TrainingLevel.kills);
	}

	void Update () {
		if (TrainingLevel.kills >= 20)
		{
			Application.LoadLevel("GameMenu");
		}
	}
}
