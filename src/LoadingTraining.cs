using UnityEngine;

public class LoadingTraining : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Clears training kills, then loads Training synchronously.
		TrainingLevel.kills = 0;
		Application.LoadLevel("Training");
	}
}
