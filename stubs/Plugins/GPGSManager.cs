// Stands in for Google Play Games sign-in and leaderboards: never signed in, Login never succeeds (its callback is not called), scores are not posted.
using System;

public class GPGSManager
{
	public static GPGSManager Instance = new GPGSManager();
	public static string UserName = "";

	public bool IsGPGSLoggedIn()
	{
		return false;
	}

	public void Login(Action onSignedIn)
	{
		UnityEngine.Debug.Log("GPGSManager.Login: sign-in not available here");
	}

	public void PostScore(string leaderboardId, int score)
	{
		UnityEngine.Debug.Log("GPGSManager.PostScore(" + leaderboardId + ", " + score + "): not signed in");
	}
}
