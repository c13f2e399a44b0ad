using UnityEngine;

public class Cladire : MonoBehaviour {

	public bool atins;
	bool _armType = true; // This is false when the automatic gun is used. True when the mouse is used.
	private OTSprite sprite;


	void Start () {
		sprite = GetComponent<OTSprite> ();
	}


	void Update () {
		// The gun changes between waves, so the automatic gun is looked for on every frame.
		_armType = FindObjectOfType (typeof(ArmaAutomata)) == null;
		// With the mouse, a click marks a hit unless Arma.waitActiveGun is set.
		if (OT.Clicked (sprite) && !Arma.waitActiveGun && _armType)
			atins = true;

		// With the automatic gun, hovering while it fires marks a hit.
		if (OT.Over (sprite) && ArmaAutomata.fire && !_armType)
			atins = true;
	}
}
