/*
 * Lays out the score digit sprites from right to left inside ScoreBackground, sizing them from the
 * background's height and the first digit's ratio. The digits shrink when they don't fit.
 * HideScore makes the background and all current digits fully transparent.
 */
using UnityEngine;

public class ScoreOnHUDManager : ScoreOnScreenManager {

	public OTSprite ScoreBackground;


	override public void HideScore()
	{
		ScoreBackground.alpha=0;
		foreach(OTSprite dgt in _currentDigits){
			dgt.alpha=0;
		}
	}

	override protected void positionDigitSprites()
	{
		if(_currentDigits.Count==0)
			return;

		float ratio=ScrnAndPos.CalcRatio(_currentDigits[0].size);
		float headH=0.6f*ScoreBackground.size.y;
		float headW=headH/ratio;
		float headY=ScoreBackground.position.y;
		// Example: background at x 0 and 200 wide with headW 20 gives headX = 100 - 20 - 10 = 70.
		float headX=ScoreBackground.position.x+ScoreBackground.size.x/2-headW-0.5f*headW;

		//current size
		_currentDigits[0].size=new Vector2(headW, headH);
		
		// Two extra widths are kept as margin. Example: 5 digits of width 20 in a 100-wide
		// background need 140, so headW becomes 100/7.
		if((_currentDigits.Count+2)*headW>ScoreBackground.size.x)
		{
			headW=ScoreBackground.size.x/(_currentDigits.Count+2);
			headH=headW*ratio;
			_currentDigits[0].size=new Vector2(headW, headH);
			headX=ScoreBackground.position.x+ScoreBackground.size.x/2-headW-0.5f*headW;
		}
		
		
		_currentDigits[0].position=new Vector2(headX, headY);
		
		
		// Each digit sits one width left of the previous one, so index 0 is the rightmost.
		for(int i=1; i<=_currentDigits.Count-1; i++)
		{
			_currentDigits[i].size=new Vector2(headW, headH);
			_currentDigits[i].position=new Vector2(_currentDigits[i-1].position.x-headW, ScoreBackground.position.y);
		}
	}
}
