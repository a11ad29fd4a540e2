/*
 * Drives the main menu, level menu and loader scenes through the Play helpers. It checks what the
 * engine drew, printed and loaded, and what was saved in PlayerPrefs. Each test starts a scene by
 * build index: 0 is the main menu, 9 the level menu and 10 the loader. It then feeds frames, taps
 * at screen coordinates and key presses in order. PlayerPrefs are cleared only when a test begins,
 * so a second Start within one test sees what the first launch saved.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play {
	[Fact]
	public void MainMenuPlayLoadsTheLevelMenu() {
		Start(0, "frames 1");
		Assert.Equal(1, Drawn("texture MainMenu/bg"));
		Assert.Equal(1, Drawn("button MainMenu/about_off"));
		// The tap at (600, 380) lands on the control that leaves the main menu, and the check
		// reads the new scene by name.
		Run("tap 600 380");
		Assert.Equal("levelmenu", Application.loadedLevelName);
	}

	[Fact]
	public void SoundButtonStopsAndRestartsTheMusicAndCarriesOn() {
		Start(0, "frames 1", "tap 40 40");
		// The first tap at (40, 40) turns sound off, and both the static flag and the menu's own
		// AudioSource follow it.
		Assert.False(MainMenuNew.IsSound);
		Assert.False(Get<AudioSource>("MainMenu").isPlaying);
		Run("tap 40 40");
		Assert.True(Get<AudioSource>("MainMenu").isPlaying);
		// Sound is switched off again before moving on, so the next checks show the static flag
		// muting the level menu and then the level's truck after each scene change.
		Run("tap 40 40", "tap 600 380", "frames 1");
		Assert.False(Get<AudioSource>("LevelsMenu").isPlaying);
		Run("load level1", "frames 1");
		Assert.False(Get<AudioSource>("truck").isPlaying);
	}

	[Fact]
	public void MoreGamesAndRateOpenTheirPages() {
		Start(0, "frames 1", "tap 600 220", "tap 600 300");
		Assert.True(Printed("url: https://play.google.com/store/apps/developer?id=Example+Studio"));
		Assert.True(Printed("url: https://play.google.com/store/apps/details?id=com.example.crane.simulator"));
	}

	[Fact]
	public void AboutThenBackReturnsToTheMenu() {
		Start(0, "frames 1", "tap 200 370", "frames 1");
		Assert.True(Get<MainMenuNew>("MainMenu").showAbout);
		// Drawn matches by prefix, so the trailing space keeps out items whose names merely begin
		// with back.
		Assert.Equal(1, Drawn("button back "));
		Assert.Equal(0, Drawn("button MainMenu/Start-off"));
		Run("tap 50 455", "frames 1");
		Assert.Equal(1, Drawn("button MainMenu/Start-off"));
	}

	[Fact]
	public void EscapeOpensTheExitDialogAndQuitClearsTheAdFlags() {
		// Key down and key up each get a frame of their own before the checks.
		Start(0, "frames 1", "key escape", "frames 1", "unkey escape", "frames 1");
		Assert.True(Printed("ads: ShowStaticInterstitial"));
		Assert.Equal(1, Drawn("texture MainMenu/Game-Exit"));
		Run("tap 290 380");
		Assert.True(Printed("url: https://play.google.com/store/apps/details?id=com.example.crane.simulator"));
		// A second escape closes the dialog, and the menu's start button is drawn again.
		Run("key escape", "frames 1", "unkey escape", "frames 1");
		Assert.Equal(1, Drawn("button MainMenu/Start-off"));
		Run("key escape", "frames 1", "unkey escape", "tap 570 380");
		Assert.True(Engine.QuitRequested);
		// Quitting from the dialog also sets StartAppID back to 0, which makes the next launch
		// count as a first launch again.
		Assert.Equal(0, PlayerPrefs.GetInt("StartAppID"));
	}

	[Fact]
	public void FirstLaunchShowsTheSplashLaterOnesTheBannerAndTheOwedInterstitial() {
		Start(0, "frames 1");
		Assert.True(Printed("ads: StartApp showSplash"));
		Assert.Equal(1, PlayerPrefs.GetInt("StartAppID"));
		// The second Start keeps PlayerPrefs, so StartAppID is already 1 and no splash shows; the
		// owed interstitial flag is set by hand. The splash line from the first launch is no
		// longer found, so Start must clear the printed log.
		PlayerPrefs.SetInt("Intertial", 1);
		Start(0, "frames 50");
		Assert.False(Printed("ads: StartApp showSplash"));
		Assert.True(Printed("ads: ShowBanner"));
		Assert.Equal(0, PlayerPrefs.GetInt("Intertial"));
		// The flag is cleared at once, but the Admob interstitial only appears between frames 50
		// and 110 of that launch.
		Assert.False(Printed("ads: ShowAdmobInterstitial"));
		Run("frames 60");
		Assert.True(Printed("ads: ShowAdmobInterstitial"));
	}

	[Fact]
	public void LevelMenuOpensUnlockedLevelsOnly() {
		// LockedLevel3 = 1 unlocks level 3. The first tap neither loads a level nor prints the
		// locked message.
		PlayerPrefs.SetInt("LockedLevel3", 1);
		Start(9, "frames 1", "tap 325 170");
		Assert.False(Printed("Need Star/s"));
		Assert.Equal("levelmenu", Application.loadedLevelName);
		// The tap at (365, 210) hits a level that is still locked, so it prints the message
		// instead of loading.
		Run("tap 365 210");
		Assert.True(Printed("Need Star/s"));
		Run("tap 455 170");
		// Opening level 3 shows the large activity indicator and sets Intertial to 1, the flag a
		// later main-menu launch turns into an interstitial.
		Assert.True(Printed("activity indicator: Large"));
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("Intertial"));
	}

	[Fact]
	public void StarsFollowTheLevelScore() {
		PlayerPrefs.SetInt("LockedLevel2", 1);
		PlayerPrefs.SetInt("LockedLevel3", 1);
		PlayerPrefs.SetInt("LockedLevel4", 1);
		PlayerPrefs.SetInt("level1", 9);
		PlayerPrefs.SetInt("level2", 10);
		PlayerPrefs.SetInt("level3", 30);
		PlayerPrefs.SetInt("level4", 50);
		Start(9, "frames 1");
		// Scores of 9, 10, 30 and 50 give six lit stars in all. Each at-prefixed check pins the
		// stars drawn at one x position.
		Assert.Equal(6, Drawn("texture on-stars"));
		Assert.Equal(0, Drawn("texture on-stars at (153"));
		Assert.Equal(0, Drawn("texture on-stars at (313"));
		Assert.Equal(1, Drawn("texture on-stars at (443"));
		Assert.Equal(0, Drawn("texture on-stars at (473"));
		Assert.Equal(1, Drawn("texture on-stars at (603"));
	}

	[Fact]
	public void LevelMenuBackAndEscapeReturnToTheMainMenu() {
		Start(9, "frames 1", "tap 70 370");
		// The scene name is matched exactly as the game spells it.
		Assert.Equal("main manu", Application.loadedLevelName);
		Start(9, "frames 1", "key escape", "frames 1");
		Assert.Equal("main manu", Application.loadedLevelName);
	}

	[Fact]
	public void StartLevelFeedsTheProgressBarThenLoads() {
		// The call command invokes LevelsMenuScript.startLevel on the LevelsMenu object with
		// argument 3.
		Start(9, "frames 1", "call LevelsMenu LevelsMenuScript.startLevel 3", "frames 2");
		float first = Get<Renderer>("ProgressBar").material.GetFloat("_Progress");
		Run("frames 1");
		// The progress read after two frames must lie strictly inside the range and grow by the
		// next frame, so the bar fills over several frames before level3 loads.
		Assert.InRange(first, 0.01f, 0.99f);
		Assert.True(Get<Renderer>("ProgressBar").material.GetFloat("_Progress") > first);
		Run("frames 2");
		Assert.Equal("level3", Application.loadedLevelName);
	}

	[Fact]
	public void LoaderLoadsTheFirstLevel() {
		Start(10, "frames 1");
		Assert.Equal(1, Application.loadedLevel);
	}
}
