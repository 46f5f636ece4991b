/*
 * Each test drives the game through Run, a sequence of script commands such as scene loads, waits,
 * taps, drags and key presses. It then checks the outcome through PlayerPrefs, static fields,
 * object positions, Time.timeScale and the text returned by Log and Said. Some tests set static
 * flags between runs, so the order of Run calls and assignments inside a test matters.
 */
using UnityEngine;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests : GameTest
{
	[Fact]
	public void SavedProgressNeverMovesBack()
	{
		// Progress is seeded at 5 before a race whose selected level is 3, so finishing it must
		// not lower the stored value.
		Run("prefs currentLevel 5", "scene race", "wait 3", "send Results Rank2");
		Assert.Equal(5, PlayerPrefs.GetInt("currentLevel"));
		Assert.Equal(3, BikeSelection.levelselected);
	}

	[Fact]
	public void AchievementsAreCumulativeAndOnlyOnThePhone()
	{
		Run("scene race", "wait 3", "send Results Rank3");
		// A rank-3 finish is expected to unlock all three achievement IDs in one go, in this
		// order.
		Assert.Equal(new[] { "PlayGameServices.unlockAchievement YOUR_ACHIEVEMENT_ID_1 True", "PlayGameServices.unlockAchievement YOUR_ACHIEVEMENT_ID_2 True", "PlayGameServices.unlockAchievement YOUR_ACHIEVEMENT_ID_3 True" }, Said("PlayGameServices.unlockAchievement"));
		Run("scene new menu");
		// Clearing ForMobile before the second race is what turns the Play Games calls off, so
		// neither unlocks nor initialisation may appear.
		gameConfigs.ForMobile = false;
		Run("scene race", "wait 3", "send Results Rank3");
		string log = Log();
		Assert.DoesNotContain("unlockAchievement", log);
		Assert.DoesNotContain("PlayGameServices.init", log);
	}

	[Fact]
	public void TheLevelStripIsBackWithinItsBoundsTheFrameAfterADragPastThem()
	{
		Run("scene new menu", "drag 1000", "wait 0.03");
		// One short wait after a 1000-unit drag still leaves the strip past its bound, and the
		// next axis input must bring it back to 0.
		Assert.Equal(-1.265463f, Position("swipe strip").x);
		Run("axis 30", "wait 0.03");
		Assert.Equal(0, Position("swipe strip").x);
	}

	[Fact]
	public void PauseButtonsWaitForThePauseAndTimeFreezesOnlyAfterItsWait()
	{
		// Pause-menu buttons tapped before any pause must neither load a scene nor start a tween.
		Run("scene race", "tap HOME", "tap REPLAY", "tap CLOSE");
		Assert.DoesNotContain("LoadLevel", Log());
		Assert.Null(Object("Pausemenu").GetComponent<iTween>());
		// TimeScale is still 1 after 0.1 s and reaches 0 only by 0.2 s, so the freeze follows a
		// delay.
		Run("key escape", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Run("wait 0.1");
		Assert.Equal(0, Time.timeScale);
		Run("tap CLOSE", "wait 0.2");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Object("pause").guiTexture.enabled);
		Assert.Equal(2, Position("Pausemenu").x);
		Run("key escape", "wait 0.2", "tap REPLAY");
		Assert.Contains("LoadLevel race", Log());
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TapsAreIgnoredWhileTheMoreGamesPageShows()
	{
		Run("scene new menu");
		// Setting the flag directly stands for the page being open, and every later tap must
		// change nothing and say nothing.
		WebViewTest.ismoreGamesShowing = true;
		Run("tap L2", "tap lMOREGAMES", "tap off", "tap back");
		Assert.Equal(0, BikeSelection.levelselected);
		Assert.False(mute.mute1);
		Assert.Equal(0, Position("lsettings").x);
		Assert.Empty(Said());
	}

	[Fact]
	public void LeaderboardAndAchievementsSignInFirstAndShowOnTheNextTap()
	{
		Won();
		// While signed out, a tap only signs in, and a later tap shows the board without
		// authenticating again.
		Run("tap Leaderboard");
		Assert.DoesNotContain("showLeaderboard", Log());
		Assert.True(PlayGameServices.isSignedIn());
		Run("tap Leaderboard", "tap Achievements");
		string log = Log();
		Assert.Contains("showLeaderboard YOUR_LEADERBOARD_ID_1", log);
		Assert.Contains("showAchievements", log);
		Assert.DoesNotContain("authenticate", log);
		// Signing out brings back the sign-in-first rule for Achievements too.
		PlayGameServices.signOut();
		Run("tap Achievements");
		Assert.DoesNotContain("showAchievements", Log());
		Assert.True(PlayGameServices.isSignedIn());
	}

	[Fact]
	public void CaseOneTurnsOnlyWhileTheParentsYawIsAbove179AndItsYIsPositive()
	{
		Run("scene race");
		Transform turner = Object("Turner").transform;
		turner.parent.localRotation = Quaternion.Euler(0, 170, 0);
		Quaternion before = turner.localRotation;
		Run("wait 0.5");
		Assert.Equal(before, turner.localRotation);
		// At yaw 180 the parent passes the threshold, but a -90 local yaw keeps the rotation's y
		// from being positive.
		turner.parent.localRotation = Quaternion.Euler(0, 180, 0);
		turner.localRotation = before = Quaternion.Euler(0, -90, 0);
		Run("wait 0.5");
		Assert.Equal(before, turner.localRotation);
	}
}
