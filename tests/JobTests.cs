using System.Linq;
using RacingGameKit;
using UnityEngine;
using Xunit;

// One test for each job in shared/JOBS.md.
public class JobTests : GameTest
{
	[Fact]
	public void ChoosingALevelStoresItAndLoadsTheGarage()
	{
		// All GUI elements sit at half the screen height (pixel y 360 ± 12), so a tap at y 700
		// hits none of them and must load nothing.
		Run("scene new menu", "tapat 1270 700");
		Assert.DoesNotContain("LoadLevel", Log());
		Run("tap L4", "tap lMOREGAMES");
		Assert.Equal(4, BikeSelection.levelselected);
		// Only two scenes exist, so the garage load is refused and its refusal is printed right
		// after the request.
		Assert.Equal(new[] { "LoadLevel garage 3", "scene garage 3 is not part of this game's code", "moregames" }, Said());
	}

	[Fact]
	public void TheLevelStripMovesAgainstTheFingerAndWithTheAxis()
	{
		Run("scene new menu", "drag 30");
		// A rightward drag of 30 moves the strip from its start at -0.5 to -0.6, against the
		// finger.
		Assert.Equal(-0.6f, Position("swipe strip").x, 3);
		Run("axis 3");
		Assert.Equal(-0.1f, Position("swipe strip").x, 3);
	}

	[Fact]
	public void SettingsSlideInFlipTheSoundAndSlideBackOut()
	{
		// 1.6 seconds is 48 frames, long enough for the settings slide-in to finish.
		Run("scene new menu", "wait 1.6");
		Assert.Equal(0.09f, Position("off").y, 3);
		Assert.Equal(0.53f, Position("back").y, 3);
		Run("tap off", "tap off", "tap moref", "tap fb", "tap back", "wait 1.1");
		Assert.Equal("off1", Object("off").guiTexture.texture.name);
		Assert.Equal(new[] { "sound on", "sound off", "more games", "facebook" }, Said().Take(4));
		// These positions are compared exactly, so the slide must end on its exact target rather
		// than close to it.
		Assert.Equal(-1.5f, Position("lsettings").x);
		Assert.Equal(0.54f, Position("mtitle").y);
		Assert.Equal(0, Position("Menu").x);
		// Sound was tapped on and then off, and the race scene must keep that muted volume.
		Run("scene race");
		// AudioListener.volume is static, so the muted state carried over from the menu is what
		// this assertion reads in the new scene.
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void PausingFreezesTheRaceAndHomeReturnsToTheMenu()
	{
		Run("scene race", "tap pause", "wait 0.2");
		Assert.False(Object("pause").guiTexture.enabled);
		Assert.False(Object("FINISH").audio.enabled);
		Assert.False(Object("Player").audio.enabled);
		Assert.Equal(0, Position("Pausemenu").x);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, Time.timeScale);
		Run("key escape", "tap pause", "tap CLOSE", "wait 0.3");
		Assert.Equal(1, Time.timeScale);
		Run("tap pause", "wait 0.2", "tap REPLAY");
		Assert.Equal(1, AudioListener.volume);
		Run("tap pause", "wait 0.2", "tap more gam", "tap HOME");
		Assert.Contains("more-games page", Log());
		Assert.Equal("new menu", Application.loadedLevelName);
		Assert.Equal(1, mynewmeu.numbers);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void ACrashTurnsTheCameraToTheRagdollAndBack()
	{
		// The crash message is sent only after two seconds of racing. Three more seconds then
		// bring the camera back to its own target.
		Run("scene race", "wait 2", "send Main Camera Check1", "wait 0.1");
		Race_Camera camera = Object("Main Camera").GetComponent<Race_Camera>();
		Assert.Equal("Root", camera.target.name);
		Assert.Equal(0, camera.GameCameraSettings.RotationDamping);
		Assert.True(camera.DynamicFOVSettings.Enabled);
		Run("wait 3");
		Assert.Contains("PlayerPosition", Log());
		Assert.Equal("_CameraTarget", camera.target.name);
		Assert.Equal(2, camera.GameCameraSettings.RotationDamping);
	}

	[Fact]
	public void WinningSavesProgressAndShowsTheCompleteScreen()
	{
		Run("prefs currentLevel 1", "scene race", "wait 3", "score 120", "send Results Rank1");
		// After a first-place finish, progress recorded as level 1 becomes 3 everywhere it is
		// kept.
		Assert.Equal(3, PlayerPrefs.GetInt("currentLevel"));
		Assert.Equal(3, mynewmeu.LevelNum);
		Assert.Equal(3, mynewmeu.levelstoopen);
		Assert.Equal(3, BikeSelection.levelselected);
		Assert.Equal(120, MotorControl.totalscore);
		Run("wait 0.5");
		Assert.Equal(new[] { "PlayGameServices.submitScore YOUR_LEADERBOARD_ID_1 120" }, Said("PlayGameServices.submitScore"));
		Run("wait 3");
		Assert.Equal("120", Object("lscore").GetComponent<GUIText>().text);
		Assert.Matches(@"^0:06\.\d\d$", Object("ltime").GetComponent<GUIText>().text);
		Run("wait 1");
		Assert.Equal(0.15f, Position("Next").y, 3);
		Assert.Contains("level-complete page", Log());
	}

	[Fact]
	public void TheCompleteScreensButtonsDoTheirWork()
	{
		Won();
		Run("tap Next", "tap Fb", "tap Moregames", "tap Replay");
		string log = Log();
		Assert.Contains("LoadLevel garage 3", log);
		Assert.Contains("shareNew", log);
		Assert.Contains("more-games page", log);
		Assert.Contains("LoadLevel race", log);
		Won();
		Run("tap Screenpage");
		Assert.Equal("new menu", Application.loadedLevelName);
		Assert.Equal(4, mynewmeu.numbers);
	}

	[Fact]
	public void LosingShowsTheFailedScreenAndItsButtons()
	{
		Run("scene race", "wait 3", "score 50", "send Results Rank4");
		Assert.Contains("lost", Log());
		Assert.Equal("four", Object("fstar").guiTexture.texture.name);
		Run("wait 3");
		// The losing screen is expected to show a score of 0 even though 50 was set.
		Assert.Equal("0", Object("fscore").GetComponent<GUIText>().text);
		Assert.Matches(@"^0:06\.\d\d$", Object("ftime").GetComponent<GUIText>().text);
		Run("wait 1", "tap fmoregames", "tap fretry");
		string log = Log();
		Assert.Contains("level-fail page", log);
		Assert.Contains("more-games page", log);
		Assert.Contains("LoadLevel race", log);
		Run("wait 3", "send Results Rank5");
		Assert.Equal("five", Object("fstar").guiTexture.texture.name);
		Run("tap fscreenpage");
		Assert.Equal("new menu", Application.loadedLevelName);
		Assert.Equal(4, mynewmeu.numbers);
	}

	[Fact]
	public void ASignInIsHeardUntilTheConfigIsDisabled()
	{
		Run("scene race");
		Assert.Contains("PlayGameServices.init", Log());
		// The stub's sign-in is called directly, outside any command, so only the config's
		// listener can react to it.
		PlayGameServices.authenticate();
		Assert.True(GSConfig.isSignG);
		// The flag is reset first, so the second check shows that a disabled config no longer
		// reacts.
		GSConfig.isSignG = false;
		Object("GSConfig").GetComponent<GSConfig>().enabled = false;
		PlayGameServices.authenticate();
		Assert.False(GSConfig.isSignG);
	}

	[Fact]
	public void DecalsGetTheirOwnRenderers()
	{
		Run("scene race");
		Assert.Same(Object("Decals").transform, Object("Decals Mesh Renderer").transform.parent);
		Assert.NotNull(Object("Decals Mesh Renderer").GetComponent<DS_DecalsMeshRenderer>());
		Assert.NotNull(Object("Skinned Decals Mesh Renderer").GetComponent<DS_SkinnedDecalsMeshRenderer>());
	}

	[Fact]
	public void ObjectsTurnByTheirCase()
	{
		Run("scene race", "wait 1");
		// The scene's first frame plus 30 frames is 31 frames. At 90 degrees a second that is 93
		// degrees of turn, and 360 − 93 = 267.
		Assert.Equal(267, Object("Spinner").transform.eulerAngles.z, 1);
		Run("wait 2");
		Assert.InRange(Object("Turner").transform.localRotation.y, -0.03f, 0.001f);
	}

	[Fact]
	public void TheBackgroundFitsTheScreensShape()
	{
		Run("scene new menu");
		Vector3 scale = Object("Background").transform.localScale;
		// This is twice the 1280 by 720 aspect ratio of 1.78, to two places.
		Assert.Equal(3.56, scale.x, 2);
		Assert.Equal(1, scale.y);
		Assert.Equal(1, scale.z);
	}
}
