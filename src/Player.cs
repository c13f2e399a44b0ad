/*
 * Holds the player's score, kills and health as static fields that other scripts read and reset
 * across scenes. Update clamps the score and saves new high scores each frame. Once health is 0 it
 * hides the HUD signs and the Shape and clears the saved level. getGun creates the weapon for the
 * saved level.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	public static int score;
	public static int kills;
	public static int currentHealth = 10;
	public static int highScore;
	public int totalHealth = 10;
	private int indexLevel;

	// Use this for initialization
	void Start () {
		// Both keys read 0 when never saved, so on a first run getGun creates no gun.
		highScore = PlayerPrefs.GetInt ("highScore");
		indexLevel = PlayerPrefs.GetInt ("savedLevel");
		Debug.Log("index Level:" + indexLevel);
	}
	
	// Update is called once per frame
	void Update () {
		if (score < 0) {
			score = 0;
		}

		if (score > highScore) {
			highScore = score;
			PlayerPrefs.SetInt ("highScore", highScore);
			PlayerPrefs.Save ();
		}

		// Repeats every frame while health stays exactly 0, hiding the signs and clearing
		// savedLevel again each time.
		if (currentHealth == 0) {
			kills = 0;
			GameObject highScoreSign = GameObject.Find("HealthSign");
			highScoreSign.GetComponent<Renderer>().enabled = false;
			
			GameObject scoreSign = GameObject.Find("ScoreSign");
			scoreSign.GetComponent<Renderer>().enabled = false;
			
			Shape shape = FindObjectOfType(typeof(Shape)) as Shape;
			shape.GetComponent<Renderer>().enabled = false;

			PlayerPrefs.SetInt ("savedLevel", 0);
			PlayerPrefs.Save();

		}
	}

	public void getGun() {

		// Bands by saved level: 1–2 Colt45, 3–6 DesertEagle, 7–11 Shotgun, and so on up to 57 and
		// above for the Minigun; level 10 gives the Shotgun.
		if (indexLevel > 0 && indexLevel < 3) {

			OTSprite sprite = OT.CreateSprite ("A_Colt45");
			// The weapon sprite is created hidden. Every prototype name here starts with A_, one
			// of the prefixes Zombie.Start scans sprite names for to read damage.
			sprite.GetComponent<Renderer>().enabled = false;
		}
		else if(indexLevel > 2 && indexLevel < 7) {

			OTSprite sprite = OT.CreateSprite ("A_DesertEagle");
			sprite.GetComponent<Renderer>().enabled = false;
		}
		else if(indexLevel > 6 && indexLevel < 12) {

			OTSprite sprite = OT.CreateSprite ("A_Shotgun");
			sprite.GetComponent<Renderer>().enabled = false;
		}
		else if(indexLevel > 11 && indexLevel < 18) {

			OTSprite sprite = OT.CreateSprite ("A_Mp5");
			sprite.GetComponent<Renderer>().enabled = false;
		}
		else if(indexLevel > 17 && indexLevel < 25) {

			OTSprite sprite = OT.CreateSprite ("A_Uzi");
			sprite.GetComponent<Renderer>().enabled = false;
		}
		else if(indexLevel > 24 && indexLevel < 33) {

			OTSprite sprite = OT.CreateSprite ("A_Ak-47");
			sprite.GetComponent<Renderer>().enabled = false;
		}
		else if(indexLevel > 32 && indexLevel < 41) {

			OTSprite sprite = OT.CreateSprite ("A_M-16");
			sprite.GetComponent<Renderer>().enabled = false;
		}
		else if(indexLevel > 40 && indexLevel < 49) {

			OTSprite sprite = OT.CreateSprite ("A_Sterling");
			sprite.GetComponent<Renderer>().enabled = false;
		}
		else if(indexLevel > 48 && indexLevel < 57) {

			OTSprite sprite = OT.CreateSprite ("A_Desintegrator");
			sprite.GetComponent<Renderer>().enabled = false;
		}
		else if(indexLevel > 56) {

			OTSprite sprite = OT.CreateSprite ("A_Minigun");
			sprite.GetComponent<Renderer>().enabled = false;
		}
	}
}
