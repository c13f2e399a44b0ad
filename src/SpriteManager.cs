using System;
using UnityEngine;

/// <summary>
/// This class is used to position sprites and backgrounds on the screen. 
/// It checks RefPos and RefSize in the SpriteScreenInfo class and repositions the sprite on screen.  
/// for PlayableArea you should use this instead : ScrnAndPos.CalculatePlayableArea
/// 
/// </summary>
public class SpriteManager
{
	/// <summary>
	/// Set only by the parameterless constructor. The other constructor leaves it at zero.
	/// </summary>
	public Vector2 CurrentScreenSize;
	/// <summary>
	/// Passed to PlaceOnScreen as the current screen size, so sprites scale to the playable area
	/// and not to the whole view.
	/// </summary>
	public Vector2 PlayableArea;
	
	public SpriteManager()
	{
		// Reads OT.view, so it has to run after Orthello has set up its view.
		CurrentScreenSize = new Vector2(OT.view.worldRect.width,OT.view.worldRect.height);
		PlayableArea = ScrnAndPos.CalculatePlayableArea(CurrentScreenSize , ScrnAndPos.RefScreenSize);
	}

	public SpriteManager(Vector2 playableArea) {
		PlayableArea = playableArea;
	}
	
	//Returns the class attached to a sprite that keeps its accurate position and size
	private SpriteScreenInfo GetSpriteScreenInfo(OTSprite sprite) {
		SpriteScreenInfo info = sprite.gameObject.GetComponent<SpriteScreenInfo>();
		if (info == null) {
			// Every sprite passed in must carry a SpriteScreenInfo component.
			throw new Exception("No screen info attached to: " + sprite.name);
		}
		return info;
	}

	//Reset the origin of a sprite to its centre, for the 'ConvertToCenter' property
	private Vector2 convertToCenterCoords(Vector2 origCoords, Vector2 origSize) {
		Vector2 halfSize = new Vector2(origSize.x / 2, origSize.y / 2);
		return new Vector2(origCoords.x + halfSize.x, origCoords.y + halfSize.y);
	}



	/// <summary>
	/// Changes info.RefPos in place when ConvertToCenter is set, so calling it again on the same
	/// sprite shifts the sprite by another half size each time.
	/// </summary>
	public void SetupSprite(OTSprite Sprite, int Depth)  // doesn't require -50 or -25 offsets
	{

		SpriteScreenInfo info = GetSpriteScreenInfo(Sprite);
		//If the ConvertToCenter attribute is set, update the coords now
		if (info.ConvertToCenter) {
			info.RefPos = convertToCenterCoords(info.RefPos, info.RefSize);
		}

		Sprite.PlaceOnScreen(info.RefPos , info.RefSize , ScrnAndPos.RefScreenSize , PlayableArea);
		Sprite.depth = Depth;	
	}

	public void SetupSpritesWithTag(string tag, int depth) {
		GameObject[] objs = GameObject.FindGameObjectsWithTag(tag);
		foreach(GameObject obj in objs) 
		{
			// An object with this tag but no OTSprite gives null here, and SetupSprite then
			// throws.
			OTSprite spr = obj.GetComponent<OTSprite>();
			SetupSprite(spr, depth);
		}
	}


}
