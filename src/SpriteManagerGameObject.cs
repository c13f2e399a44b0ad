using UnityEngine;

/*
 * This class is used to initialise the SpriteMan attribute.
 * If you simply want to create a sprite manager and position
 * a sprite, this never needs to be used (although 'SpriteMan' needs
 * to be initialised in each class somehow.
 */
public class SpriteManagerGameObject: MonoBehaviour {

	public SpriteManager SpriteMan;
	
	// Use this for initialization
	void Start () {
		// Builds the manager with the same playable area the parameterless SpriteManager
		// constructor would compute. Other scripts can read SpriteMan only after this Start has
		// run.
		SpriteMan = new SpriteManager(ScrnAndPos.CalculatePlayableArea(new Vector2(OT.view.worldRect.width,OT.view.worldRect.height),ScrnAndPos.RefScreenSize));
	
	}

}
