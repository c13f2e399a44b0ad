using UnityEngine;

public class StartGame : MonoBehaviour {

	void Start () {
		// Creates the Game object from its sprite prototype when the scene starts.
		OTSprite startSprite = OT.CreateSprite ("Game");
		Game start = startSprite.gameObject.GetComponent<Game> ();
	}

	// Update is called once per frames
	void Update () {
	
	}
}
