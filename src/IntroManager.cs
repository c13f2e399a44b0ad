/*
 * Runs the intro screen: it sets frame pacing and starts an analytics session, then in Start
 * records whether this is the first run and, if so, seeds default music and sound volumes in
 * PlayerPrefs. Start also opens a timed "Intro" analytics event, initializes the ad SDKs and tries
 * a Google Play Games sign-in. LoadOptions and StartGame close that event before loading another
 * scene asynchronously. The firstLaunch flag decides whether StartGame sends the player to
 * training or to the game menu.
 */
using UnityEngine;
using System;
using GooglePlayGames;
using UnityEngine.Advertisements;

public class IntroManager : MonoBehaviour {
	[SerializeField] private string LeaderboardID = "YOUR_LEADERBOARD_ID";
	public float volum;
	private bool firstLaunch;
	[SerializeField] private string gameID = "YOUR_UNITY_ADS_GAME_ID";
	[SerializeField] private string _iosApiKey = string.Empty;
	[SerializeField] private string _androidApiKey = "YOUR_FLURRY_ANDROID_API_KEY";
	public string AppLovinSDK;
	private static Action<bool> jk;
	void Awake()
	{
		QualitySettings.vSyncCount=1;
		Application.targetFrameRate = 30;
		// This runs in Awake so the session already exists when Start logs the Intro event.
		var analytics = Analytics.MonoSingleton<Analytics.Flurry>.Instance;
        analytics.SetLogLevel(Analytics.LogLevel.All);
        analytics.StartSession(_iosApiKey, _androidApiKey);
	}
	void Update()
	{
		// The scene must contain an object with exactly this name that holds an AudioSource, or
		// the next lines throw.
		GameObject go =GameObject.Find("Orthello sound Intro");
		AudioSource volume = go.GetComponent<AudioSource>();
		// Start runs before the first Update, so on a first launch musicVol has already been
		// seeded to 1.
		volume.volume = PlayerPrefs.GetFloat("musicVol");
	}
	// Use this for initialization
	void Start () 
	{
		 // GetInt returns 0 for a missing key, so a fresh install counts as the first launch.
		 if( PlayerPrefs.GetInt("FirstLaunch")==0)
        {
            PlayerPrefs.SetInt("FirstLaunch", 1);
            firstLaunch = true;
            PlayerPrefs.SetFloat("musicVol", 1.0f);
            PlayerPrefs.SetFloat("soundVol", 1.0f);
        }
        else
        {
            firstLaunch = false;
        }

		var analytics = Analytics.MonoSingleton<Analytics.Flurry>.Instance;
		analytics.SetLogLevel(Analytics.LogLevel.All);
      	// This timed event is closed by EndLogEvent("Intro") in LoadOptions, StartGame and
      	// OnApplicationQuit.
      	analytics.BeginLogEvent("Intro");

		AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk();
      	Advertisement.Initialize(gameID, false);

		// Sign-in is attempted only when not already authenticated, and its result is ignored
		// here.
		if (!PlayGamesPlatform.Instance.IsAuthenticated())
		{
			PlayGamesPlatform.Instance.localUser.Authenticate((bool success) => {});
		}
	}

	public void LoadShop() 
	{
		Application.LoadLevelAsync("Shop");
	}


	public void LoadOptions() 
	{
		var analytics = Analytics.MonoSingleton<Analytics.Flurry>.Instance;
		analytics.EndLogEvent("Intro");
        analytics.LogEvent("Settings");

		Application.LoadLevelAsync("Sound");
	}


	public void StartGame() 
	{
		var analytics = Analytics.MonoSingleton<Analytics.Flurry>.Instance;
		analytics.EndLogEvent("Intro");

		// firstLaunch is true only in the session that first wrote the FirstLaunch key, so
		// training is chosen once per install.
		if (firstLaunch) {
			Application.LoadLevelAsync("LoadingTraining");
		} else {
			Application.LoadLevelAsync("GameMenu");
		}
	}
	public void SubmitScore()
	{
		// The sign-in result goes to AuthSuccess, which opens the leaderboard UI only on success.
		GooglePlayGames.PlayGamesPlatform.Instance.localUser.Authenticate(AuthSuccess);

	}

	public void AuthSuccess(bool success)
	{
		if (success)
		{	
			Debug.Log( "Auth success");
			GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI();
		}else{
			Debug.Log( "Auth fail " + UnityEngine.Social.localUser.authenticated );
		}
	}

	public void OnSubmitScore(bool result)
	{
		if (result) {
			GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI();
		} else {
			print("Error on submit score.");
		}
	}

	private void OnApplicationQuit()
	{
		var analytics = Analytics.MonoSingleton<Analytics.Flurry>.Instance;
		analytics.EndLogEvent("Intro");
	}

	private void AdCallbackhandler(ShowResult result)
	{
		// Each outcome is only logged, and no reward is granted here.
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("Ad Finished. Rewarding player...");
			break;
		case ShowResult.Failed:
			Debug.Log ("I swear this has never happened to me before");
			break;
		case ShowResult.Skipped:
			Debug.Log ("Ad skipped. Son, I am dissapointed in you");
			break;
		}
	}
	
	#region Asserts
	/// <summary>
	/// Conditional("UNITY_EDITOR") removes calls to this method, including evaluation of their
	/// arguments, from builds without that symbol.
	/// </summary>
	[System.Diagnostics.Conditional("UNITY_EDITOR")]
	void Assert(bool condition, string message, UnityEngine.Object context)
	{
		if(!condition)
		{
			Debug.LogError(message, context);
		}
	}
	

	[System.Diagnostics.Conditional("UNITY_EDITOR")]
	void AssertNotNull(object target, string message, UnityEngine.Object context)
	{
	}
	#endregion
}
