/*
 * Replay button without the tilt. A touch resets the target scene's counters, counts the replay in
 * the saved AdCount, may show an ad, and loads scene level.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class PlayFaraAnimatie : MonoBehaviour {
	private OTSprite _sprite;
	public int level;

	// Use this for initialization
	void Start () {


		Debug.Log("PlayerPrefs.GetInt (AdCount)" + PlayerPrefs.GetInt ("AdCount")); 
		Time.timeScale = 1;
		AppLovin.PreloadInterstitial();
		_sprite = gameObject.GetComponent<OTSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		if (OT.Touched (_sprite)) {
			Debug.Log("ReplayTouched");
			
			if (level == 2) {
				Player.currentHealth = 10;
				Player.score = 0;
				Player.kills = 0;
			}
			if (level == 1) {
				TrainingLevel.kills = 0;
			}

			// Counting before showAds means every third touch reaches the threshold of 3. AdCount
			// reads as 0 while it has never been saved.
			PlayerPrefs.SetInt ("AdCount", PlayerPrefs.GetInt ("AdCount") + 1);
			showAds ();



			Application.LoadLevel(level);

			PauseGame.pause = false;
			Time.timeScale = 1;
		}
	}

	void showAds(){
		// val is 0–99. Values 51–99 prefer AppLovin and then Unity Ads; values 0–50 prefer Unity
		// Ads when ready, else AppLovin.
		int val = Random.Range (0, 100);
		Debug.Log (val);
		if (PlayerPrefs.GetInt ("AdCount") >= 3) {

			Debug.Log("PlayerPrefs.GetInt (AdCount)" + PlayerPrefs.GetInt ("AdCount"));
			PlayerPrefs.SetInt ("AdCount", 0);
			
			Debug.Log (val);
			if (val > 50) {
				if(AppLovin.HasPreloadedInterstitial ()){
					AppLovin.ShowInterstitial();
				}
				else{
					Advertisement.Show();
				}
			}
			else if(val <= 50) {

				if(Advertisement.IsReady()){
					Advertisement.Show();
				}
				else if(AppLovin.HasPreloadedInterstitial ()){
					AppLovin.ShowInterstitial();
				}
			}
		}
	}
}
