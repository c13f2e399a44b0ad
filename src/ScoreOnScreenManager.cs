/*
 * Shows a score as one tinted sprite per digit: UpdateScore destroys the old digit sprites, builds
 * new ones and then lets a subclass position them, and HideScore is also left to subclasses.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class ScoreOnScreenManager : MonoBehaviour{

	public Color Tint;
	protected List<OTSprite> _currentDigits = new List<OTSprite> ();		

	public void UpdateScore(int score){
		
		removeCurrentDigitSprites ();
		generateDigitSprites (score);
		positionDigitSprites ();
	}

	public virtual void HideScore(){
		
	}

	protected void removeCurrentDigitSprites(){
		for (int i = _currentDigits.Count - 1; i >= 0; i--) {
			Destroy (_currentDigits[i].gameObject);
		}
		_currentDigits.Clear ();
	}
	                  
	OTSprite makeDigit(string digitName){

		var digit = OT.CreateSprite (digitName);
		digit.tintColor = Tint;
		return digit;
	}

	protected void generateDigitSprites(int score){

		// special case for zero:
		if (score == 0) {

			_currentDigits.Add (makeDigit ("0"));

		} else {

			// Digits come out least significant first, so 305 puts sprites named 5, 0, 3 into the
			// list in that order for positionDigitSprites.
			for (int scoreToCheck = score; scoreToCheck != 0; scoreToCheck /= 10) {

				_currentDigits.Add (makeDigit ((scoreToCheck % 10).ToString ()));
			}
		}
	}

	protected virtual void positionDigitSprites(){
		
	}
		
}
