/*
 * Each frame it checks whether SubmitScoreButton was touched and, if so, reports Player.score to
 * leaderboard LeaderboardID through Google Play Games. When the user is not signed in, it starts
 * authentication and also reports at once. onAuthCB reports again on success and logs a "Post
 * score" analytics event. OnSubmitScore opens the leaderboard UI on success and logs an analytics
 * error otherwise.
 */
using UnityEngine;
using GooglePlayGames;
using System.Collections.Generic;

public class LeaderboardManager : MonoBehaviour
{
	public string LeaderboardID = "YOUR_LEADERBOARD_ID";

	public OTSprite SubmitScoreButton;

	
	public void Start ()
	{
		
	}
	
	// Update is called once per frame
	public void Update ()
	{
		if(OT.Touched(SubmitScoreButton))
		{
			
			
			if(UnityEngine.Social.localUser.authenticated)
			{
				GooglePlayGames.PlayGamesPlatform.Instance.ReportScore(Player.score,LeaderboardID,OnSubmitScore);
				
			}else{

				UnityEngine.Social.localUser.Authenticate(onAuthCB);
				GooglePlayGames.PlayGamesPlatform.Instance.ReportScore(Player.score,	LeaderboardID,OnSubmitScore);
			}
		}


	}

	private void onAuthCB(bool result)
	{
		if(result)
		{
			UnityEngine.Social.ReportScore(Player.score,LeaderboardID,OnSubmitScore);

			var analytics = Analytics.MonoSingleton<Analytics.Flurry>.Instance;
            string E = "Post score";
            var P = new Dictionary<string, string>();
            
            // The event parameters are a string dictionary, so the score is converted with
            // ToString.
            P.Add("score", Player.score.ToString());
            analytics.LogEvent(E,P);
		}

	}

	public void OnSubmitScore(bool result)
	{
		if (result) 
		{
			GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI();
		} else
		{
			print("Error on submit score.");
			var analytics = Analytics.MonoSingleton<Analytics.Flurry>.Instance;
			analytics.LogError("Leaderboard", "Score", this);
		}
	}
}
