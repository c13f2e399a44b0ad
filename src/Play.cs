/*
 * Start button: a touch tilts the sprite 15 degrees either way, and 0.1 s later restore
 * straightens it and loads the scene numbered level. Before loading, it resets Player stats for
 * scene 2 or training kills for scene 3.
 */
using UnityEngine;

public class Play : MonoBehaviour {
	private OTSprite _sprite;
	public int level;

	// Use this for initialization
	void Start () {
		_sprite = gameObject.GetComponent<OTSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		if (OT.Touched (_sprite)) {
			Debug.Log("SpriteTouched");
			int rand = Random.Range(0,2);
			_sprite.rotation = (rand == 0)?15.0f:-15.0f;
			Invoke ("restore", 0.1f);
		}
	}

	void restore(){
		_sprite.rotation = 0.0f;
		PlayLevel ();
	}

	public void PlayLevel(){
		Time.timeScale = 0f;
		if (level == 2) {
			Player.currentHealth = 10;
			Player.score = 0;
			Player.kills = 0;
		}
		if (level == 3) {
			TrainingLevel.kills = 0;
		}
		// Scene 0 shows an interstitial only if one is already preloaded.
		if (level == 0 && AppLovin.HasPreloadedInterstitial ()) {
			AppLovin.ShowInterstitial();
		}
		Application.LoadLevel(level);
		PauseGame.pause = false;
		Time.timeScale = 1;
	}
}
