/*
 * When OT.Touched reports a touch on _sp, it opens the leaderboard UI. If the user is not signed
 * in, it starts sign-in first, and onAuthCB opens the UI only on success.
 */
using UnityEngine;

public class LeaderboardOpener : SpriteObject
{
	private const string _leaderboardID = "YOUR_LEADERBOARD_ID";
	// Use this for initialization
	public void Start ()
	{
		
	}
	
	// Update is called once per frame
	public void Update ()
	{
		if(OT.Touched(_sp))
		{
			if(UnityEngine.Social.localUser.authenticated)
			{
				UnityEngine.Social.ShowLeaderboardUI();
			}else{
				
				UnityEngine.Social.localUser.Authenticate(onAuthCB);
			}
		}


	}

	private void onAuthCB(bool result)
	{
		if(result)
		{
			UnityEngine.Social.ShowLeaderboardUI();
		}

	}
}
