/*
 * Each frame, finds the Game object and sets AT.rowNumber from its indexLevel through
 * getShapePosition. The levels split into the same bands that end at 3, 7, 12, 18, 25, 33, 41, 49
 * and 57. Within each band the row rises with the level and reaches 9 on the band's last level.
 * Levels outside 1 to 56, including 0, leave rowNumber as it was.
 */
using UnityEngine;

public class Shape : MonoBehaviour {

	private AnimatedTextureExtendedUV AT;
	// Use this for initialization
	void Start () {
		// AT is only assigned here, so getShapePosition depends on Start having run on this
		// object.
		AT = gameObject.GetComponent<AnimatedTextureExtendedUV>();
	}
	
	// Update is called once per frame
	void Update () {
		
		// The Game object is searched for anew each frame instead of being cached.
		Game game = FindObjectOfType(typeof(Game)) as Game;
		int indexLevel = game.indexLevel;
		getShapePosition(indexLevel);
		
	}
	
	
	public void getShapePosition(int indexLevel){
		if(indexLevel > 0 && indexLevel < 3) {
			// Only levels 1 and 2 use the formula: 1 gives 4 and 2 gives 9.
			AT.rowNumber = indexLevel * 5 - 1;
		}
		else if(indexLevel > 2 && indexLevel < 7) {
			// Levels 3 to 6 map to rows 2, 4, 6 and 9.
			switch(indexLevel) {
				case 3:
				AT.rowNumber = 2;
				break;
				case 4:
				AT.rowNumber = 4;
				break;
				case 5:
				AT.rowNumber = 6;
				break;
				case 6:
				AT.rowNumber = 9;
				break;
			}
		}
		else if(indexLevel > 6 && indexLevel < 12) {
			// The cases are listed out of order but map levels 7 to 11 onto rows 1, 3, 5, 7 and 9.
			switch(indexLevel) {
				case 10:
				AT.rowNumber = 7;
				break;
				case 11:
				AT.rowNumber = 9;
				break;
				case 7:
				AT.rowNumber = 1;
				break;
				case 8:
				AT.rowNumber = 3;
				break;
				case 9:
				AT.rowNumber = 5;
				break;
			}
		}
		else if(indexLevel > 11 && indexLevel < 18) {
			// Levels 12 to 17 give rows 1, 3, 4, 5, 7 and 9, skipping 2, 6 and 8.
			switch(indexLevel) {
				case 12:
				AT.rowNumber = 1;
				break;
				case 13:
				AT.rowNumber = 3;
				break;
				case 14:
				AT.rowNumber = 4;
				break;
				case 15:
				AT.rowNumber = 5;
				break;
				case 16:
				AT.rowNumber = 7;
				break;
				case 17:
				AT.rowNumber = 9;
				break;
			}
		}
		
		else if(indexLevel > 17 && indexLevel < 25) {
			// Levels 18 to 24 give rows 1, 3, 4, 5, 6, 8 and 9, skipping 2 and 7.
			switch(indexLevel) {
				case 18:
				AT.rowNumber = 1;
				break;
				case 19:
				AT.rowNumber = 3;
				break;
				case 20:
				AT.rowNumber = 4;
				break;
				case 21:
				AT.rowNumber = 5;
				break;
				case 22:
				AT.rowNumber = 6;
				break;
				case 23:
				AT.rowNumber = 8;
				break;
				case 24:
				AT.rowNumber = 9;
				break;
			}
		}
		
		else if(indexLevel > 24 && indexLevel < 33) {
			// From here on, each eight-level band uses rows 1 then 3 to 9; e.g. level 26 gives 3
			// and level 32 gives 9.
			switch(indexLevel) {
				case 25:
				AT.rowNumber = 1;
				break;
				case 26:
				AT.rowNumber = 3;
				break;
				case 27:
				AT.rowNumber = 4;
				break;
				case 28:
				AT.rowNumber = 5;
				break;
				case 29:
				AT.rowNumber = 6;
				break;
				case 30:
				AT.rowNumber = 7;
				break;
				case 31:
				AT.rowNumber = 8;
				break;
				case 32:
				AT.rowNumber = 9;
				break;
			}
		}
		
		else if(indexLevel > 32 && indexLevel < 41) {
			switch(indexLevel) {
				case 33:
				AT.rowNumber = 1;
				break;
				case 34:
				AT.rowNumber = 3;
				break;
				case 35:
				AT.rowNumber = 4;
				break;
				case 36:
				AT.rowNumber = 5;
				break;
				case 37:
				AT.rowNumber = 6;
				break;
				case 38:
				AT.rowNumber = 7;
				break;
				case 39:
				AT.rowNumber = 8;
				break;
				case 40:
				AT.rowNumber = 9;
				break;
			}
		}
		
		else if(indexLevel > 40 && indexLevel < 49) {
			switch(indexLevel) {
				case 41:
				AT.rowNumber = 1;
				break;
				case 42:
				AT.rowNumber = 3;
				break;
				case 43:
				AT.rowNumber = 4;
				break;
				case 44:
				AT.rowNumber = 5;
				break;
				case 45:
				AT.rowNumber = 6;
				break;
				case 46:
				AT.rowNumber = 7;
				break;
				case 47:
				AT.rowNumber = 8;
				break;
				case 48:
				AT.rowNumber = 9;
				break;
			}
		}
		
		else if(indexLevel > 48 && indexLevel < 57) {
			switch(indexLevel) {
				case 49:
				AT.rowNumber = 1;
				break;
				case 50:
				AT.rowNumber = 3;
				break;
				case 51:
				AT.rowNumber = 4;
				break;
				case 52:
				AT.rowNumber = 5;
				break;
				case 53:
				AT.rowNumber = 6;
				break;
				case 54:
				AT.rowNumber = 7;
				break;
				case 55:
				AT.rowNumber = 8;
				break;
				case 56:
				AT.rowNumber = 9;
				break;
			}
		}
	}
}
