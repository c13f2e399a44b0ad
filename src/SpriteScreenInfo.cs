using UnityEngine;

/// <summary>
/// This class is attached to all sprites. S.csharp stands for screen.csharp.
/// If you want to have correct size and position, you must use these variables instead of transform.position and transform.localScale. 
/// AutoSetup should not be checked when there is an enemy spawner parent.
/// 
/// </summary>
public class SpriteScreenInfo : MonoBehaviour {
	
	public Vector2 RefPos;			//Ref stands for reference, meaning the position of the sprite on screen as we show it. That is not the actual position in worldRect, but its position we wish to see on OUR Screenresolution
	public Vector2 RefSize;			//Only Width is used for size. Don't use the editor one.
	/// <summary>
	/// Adds half of RefSize to RefPos, so an anchor at the top-left becomes the sprite centre.
	/// </summary>
	public bool ConvertToCenter;	//Necessary as the pos of the sprite in SSP is an anchor point, while we are using the centre as a positional point	

	public bool AutoSetup;
	/// <summary>
	/// Used only when AutoSetup is set.
	/// </summary>
	public Depths.Depth AutoSetupDepth;
	
	/*
	 * AutoSetup is for particles, sprites and other game objects that are instantiated (and probably destroyed) in the course
	 * of the game.  We need to position them on the screen after it is made in the Start() method 
	 */
	public void Start()
    {
		// Builds a new manager for each sprite, reading the view size again each time.
		if (AutoSetup) {		
			SpriteManager manager = new SpriteManager();
			OTSprite sprite = gameObject.GetComponent<OTSprite>();
			manager.SetupSprite(sprite, Depths.GetDepth(AutoSetupDepth));
        }
    }
	
}
