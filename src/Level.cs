/*
 * Sets up a level from levelIndex at start. It derives how many moving zombies to spawn and, for
 * each band of ten levels, the spawn rates. It then creates the three spawner sprites and hands
 * them these values.
 */
using UnityEngine;

public class Level : MonoBehaviour {
	public int killTargetMoving;
	private int appearanceRateMoving;
	private int appearanceRateStanding;
	private int appearanceRateOameni;
	private int multipl;
	public int levelIndex;
	OTSprite _gun;

	// Use this for initialization
	void Start () {
		// Integer division: levels 1–9 give 2, 10–19 give 3, and 25 gives 4.
		killTargetMoving = (levelIndex / 10) + 2;
		// Bands cover 1–10, 11–20 and so on, and any index above 80 uses the last band. An index
		// of 0 or below matches none, but then no spawners are made either.
		if (levelIndex > 0 && levelIndex < 11) {
			appearanceRateMoving = 15;
			appearanceRateStanding = 10;
			appearanceRateOameni = 40;

		}
		else if(levelIndex > 10 && levelIndex < 21) {
			appearanceRateMoving =  13;
			appearanceRateStanding = 9;
			appearanceRateOameni = 40;
		}
		else if(levelIndex > 20 && levelIndex < 31) {
			appearanceRateMoving =  10;
			appearanceRateStanding = 8;
			appearanceRateOameni = 40;
		}
		else if(levelIndex > 30 && levelIndex < 41) {
			appearanceRateMoving =  8;
			appearanceRateStanding = 7;
			appearanceRateOameni = 30;
		}
		else if(levelIndex > 40 && levelIndex < 51) {
			appearanceRateMoving =  7;
			appearanceRateStanding = 10;
			appearanceRateOameni = 25;
		}
		else if(levelIndex > 50 && levelIndex < 61) {
			appearanceRateMoving =  7;
			appearanceRateStanding = 10;
			appearanceRateOameni = 25;
		}
		else if(levelIndex > 60 && levelIndex < 71) {
			appearanceRateMoving =  7;
			appearanceRateStanding = 10;
			appearanceRateOameni = 15;
		}
		else if(levelIndex > 70 && levelIndex < 81) {
			appearanceRateMoving =  6;
			appearanceRateStanding = 5;
			appearanceRateOameni = 15;
		}
		else if(levelIndex > 80) {
			appearanceRateMoving =  5;
			appearanceRateStanding = 3;
			appearanceRateOameni = 10;
		}


		if (levelIndex > 0) {
			OTSprite sprite = OT.CreateSprite ("Spawner");
			Spawner spawn = sprite.gameObject.GetComponent<Spawner> ();

			// A prototype without the component skips these settings, leaving that spawner's own
			// defaults.
			if (spawn != null) {
				spawn.rate = appearanceRateMoving;
				// Only the moving-zombie spawner gets a cap on how many it makes; the other two
				// get only a rate.
				spawn.numberOf = killTargetMoving;
			}

			OTSprite spriteJumatati = OT.CreateSprite ("SpawnerJumatati");
			SpawnerJumatati spawnJumatati = spriteJumatati.gameObject.GetComponent<SpawnerJumatati> ();
			if (spawnJumatati != null) {
				spawnJumatati.rate = appearanceRateStanding;
			}

			OTSprite spriteOameni = OT.CreateSprite ("SpawnerOameni");
			SpawnerOameni spawnOameni = spriteOameni.gameObject.GetComponent<SpawnerOameni> ();
			if (spawnOameni != null) {
				spawnOameni.rate = appearanceRateOameni;
			}

		}

	}

	// Update is called once per frame
	void Update () {
	
	}
}
