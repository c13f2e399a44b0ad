using UnityEngine;

public class StartGame : MonoBehaviour {

	void Start () {
		// Creates the Game object from its sprite prototype when the scene starts.
		OT.CreateSprite ("Game");
	}

	// Update is called once per frames
	void Update () {
	
	}
}
