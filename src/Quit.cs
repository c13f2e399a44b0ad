using UnityEngine;

public class Quit : MonoBehaviour {

	OTSprite _sprite;
	// Use this for initialization
	void Start () {
		_sprite=GetComponent<OTSprite>();
	}

	// Update is called once per frame
	void Update () {
		// Application.Quit does nothing in the Unity editor.
		if(OT.Touched(_sprite))
			Application.Quit();
	}
}
