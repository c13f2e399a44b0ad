using UnityEngine;

/// <summary>
/// Sprite position/positioning extension methods:
/// SetPos( <x> , <y> )         as for a simple OTSprite.position setter, with fixed scaling so that it scales with aspect ratio and screen size
/// PlaceOnScreen(Vect2 RefPos , Vect2 RefSize , Vect2 RefScreenSize , Vect2 CurrentScreenSize)         sets position and size of the sprite while respecting the screen size relative to the playable area
/// 
/// </summary>
public static class ExtensionMethods {

	/// <summary>
	/// Order matters: recenter first, flip y second, scale last. Scaling is done on centre-origin
	/// coordinates, so the centre of the reference screen stays at the centre of the target.
	/// </summary>
	public static void PlaceOnScreen(this OTSprite sprite,Vector2 RefPos , Vector2 RefSize , Vector2 RefScreenSize , Vector2 CurrentScreenSize)
	{
		//Convert position to the screen coordinate system	
		
		//We ask for sprites to be put into the xRef , yRef and size as they appear on screen when RefScreenSize (1280/720 for ex)
		//When the screen is however other than RefScreenSize, we need to convert the placements to match the ratio between the RefScreenSize and CurrentScreenSize.	
		Vector2 posInCenter = ScrnAndPos.ChangeToCenterRefCoordinates(RefPos,RefScreenSize);
		//To maintain the usual developer-friendly side, have y up on the positive side.
		posInCenter.y = -posInCenter.y;
		
		// With a reference of 1280x720 and a target of 2560x1440, RefPos (1280,360) becomes centre
		// (640,0) and then (1280,0).
		sprite.position = ScrnAndPos.CalculateNewPos(posInCenter,RefScreenSize,CurrentScreenSize);
		// Only RefSize.x is scaled. The height follows from RefSize's own aspect ratio.
		sprite.size = ScrnAndPos.CalculateNewSize(RefSize,RefScreenSize,CurrentScreenSize);
	}
	
	
}
