// Stand-in for the Play Games plug-in, a sign-in service: it reaches no server. Each call logs a
// line; the sign-in, the achievements unlocked and the best scores are kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class PlayGameServices
{
	static bool signedIn;
	static readonly List<string> unlocked = new List<string>();
	static readonly Dictionary<string, long> best = new Dictionary<string, long>();

	public static void init(string clientId, bool requestAppStateScope, bool fetchMetadataAfterAuthentication, bool pauseUnityWhileShowingFullScreenViews)
	{
		Debug.Log("PlayGameServices.init " + clientId + " " + requestAppStateScope + " " + fetchMetadataAfterAuthentication + " " + pauseUnityWhileShowingFullScreenViews);
	}

	/// <summary>
	/// Signs in at once and raises the success event inside this same call, whereas the plug-in
	/// signs in only after reaching its server.
	/// </summary>
	public static void authenticate()
	{
		signedIn = true;
		Debug.Log("PlayGameServices.authenticate: signed in");
		if (GPGManager.authenticationSucceededEvent != null)
			GPGManager.authenticationSucceededEvent("player");
	}

	public static void signOut()
	{
		signedIn = false;
	}

	public static bool isSignedIn()
	{
		return signedIn;
	}

	public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
	{
		if (!unlocked.Contains(achievementId))
			unlocked.Add(achievementId);
		Debug.Log("PlayGameServices.unlockAchievement " + achievementId + " " + showsCompletionNotification);
	}

	public static void submitScore(string leaderboardId, long score)
	{
		best[leaderboardId] = Math.Max(score, best.GetValueOrDefault(leaderboardId));
		Debug.Log("PlayGameServices.submitScore " + leaderboardId + " " + score);
	}

	public static void showAchievements()
	{
		Debug.Log("PlayGameServices.showAchievements: " + string.Join(", ", unlocked));
	}

	public static void showLeaderboard(string leaderboardId)
	{
		Debug.Log("PlayGameServices.showLeaderboard " + leaderboardId + ": best " + best.GetValueOrDefault(leaderboardId));
	}
}

public static class GPGManager
{
	public static Action<string> authenticationSucceededEvent;
}
