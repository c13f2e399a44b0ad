using UnityEngine;


public static class ScrnAndPos
{
	/// <summary>
	/// Every RefPos and RefSize is authored against this screen size.
	/// </summary>
	public static Vector2 RefScreenSize = new Vector2(1280,720);     //refers to the current Refference Screen Size the game is development upon. It's the starting point for everything.
		
	
	/// <summary>
	/// Height over width, e.g. 720/1280 = 0.5625. A zero width gives Infinity or NaN.
	/// </summary>
	public static float CalcRatio(Vector2 Sizes)                     //We need this to keep the aspect ratio between current and reference screen size, as well as keep the diagonals in place
	{
		return Sizes.y/Sizes.x;
	}
	
	/// <summary>
	/// Moves the origin from the top-left corner to the centre of ScreenSize, e.g. (0,0) on
	/// 1280x720 becomes (-640,-360). Both branches amount to Point - Center.
	/// </summary>
	public static Vector2 ChangeToCenterRefCoordinates(Vector2 Point , Vector2 ScreenSize)    //This is needed in order to translate the coordinates into our development positioning system with the res 1280x720 you normally develop using what-you-see-is-what-you-get, and the middle of the screen will be the origo (0;0), creating the 4 axes.
	{	   	
		Vector2 ScaledPoint = new Vector2(0,0);	
		Vector2 Center = ScreenSize/2;
		
		if(Point.x < Center.x)
			ScaledPoint.x = (Center.x - Point.x)*-1;
		else
			ScaledPoint.x = (Point.x - Center.x);
		
		if(Point.y < Center.y)
			ScaledPoint.y = (Center.y - Point.y)*-1;
		else
			ScaledPoint.y = (Point.y - Center.y);
		

		return ScaledPoint;
	}
	
	/// <summary>
	/// Fits the reference aspect inside the screen. For 1280x1024 the width limits: 1280x720. For
	/// 2000x720 the height limits: 1280x720.
	/// </summary>
	public static Vector2 CalculatePlayableArea(Vector2 ScreenSize , Vector2 RefScreenSize)   //Playable area means the rectangle in which ALL your devices sprite coordinates fit. In any device, the playable area keeps the aspect ratio of the RefScreenSize
	{
		float x = ScreenSize.x;
		float ratio = ScrnAndPos.CalcRatio(RefScreenSize);
		float y = x * ratio;
		
		if(y > ScreenSize.y)
		{
			y = ScreenSize.y;
			x = y  / ratio;
		}
		return new Vector2(x,y);
	}
	
	/// <summary>
	/// Scales each axis on its own, so a screen with a different aspect stretches positions
	/// unevenly.
	/// </summary>
	public static Vector2 CalculateNewPos(Vector2 RefPos,Vector2 RefScreenSize , Vector2 CurrentScreenSize)	//Relative given the ratio of the current screen and the reference one
	{
		return new Vector2(((RefPos.x/RefScreenSize.x)*CurrentScreenSize.x) , ((RefPos.y/RefScreenSize.y)*CurrentScreenSize.y));
	}
	
	/// <summary>
	/// For RefSize (128,64) on 1280 scaled to 640: 10% of the width gives 64, and the height is
	/// 64*0.5 = 32.
	/// </summary>
	public static Vector2 CalculateNewSize(Vector2 RefSize , Vector2 RefScreenSize , Vector2 CurrentScreenSize)	//Sizes relative to CurrentScreenSize, calculated as % of the relative width of the Ref. Only the width is taken into consideration
	{
		float ratio = CalcRatio(RefSize);
		float percentageOfRef = RefSize.x*100/RefScreenSize.x;
		float newSizeX = (percentageOfRef/100) * CurrentScreenSize.x;
		float newSizeY = (newSizeX*ratio);
		return new Vector2(newSizeX , newSizeY);
	}
	
	/// <summary>
	/// Covers the screen rather than fitting inside it. One side matches and the other may
	/// overflow, e.g. a 16:9 image on 4:3 stays full height and grows wider.
	/// </summary>
	public static Vector2 CalculateNewBackgroundSize(Vector2 RefSize , Vector2 CurrentScreenSize)	//Sizes relative to CurrentScreenSize so it stays contained in the bounds of CurrentScreenSize. Plain and simple
	{
		float ratio = CalcRatio(RefSize);
		Vector2 newSize = new Vector2(CurrentScreenSize.x,CurrentScreenSize.y);
		newSize.y = newSize.x*ratio;
		if(newSize.y < CurrentScreenSize.y)
		{
			newSize.y = CurrentScreenSize.y;
			newSize.x = newSize.y / ratio; 
		}
		return newSize;
	}

}
