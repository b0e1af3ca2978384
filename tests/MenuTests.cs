using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// Each test drives the menu through the Scene and Host helpers. It then reads back what changed:
/// the loaded level name, which canvases and images are on, PlayerPrefs entries, and the quit,
/// opened-URL and ad-count values on Application and Advertisement.
/// </summary>
public class MenuTests : GameTest
{
	[Fact]
	public void LoadMainSceneLoadsTheMenu ()
	{
		Scene.Loader<LoadMainScene> ();
		Assert.Equal ("Main", Application.loadedLevelName);
	}

	[Theory]
	[InlineData ("FirstLevel")]
	[InlineData ("SecondLevel")]
	[InlineData ("ThirdLevel")]
	[InlineData ("FourthLevel")]
	[InlineData ("FifthLevel")]
	[InlineData ("SixthLevel")]
	[InlineData ("SeventhLevel")]
	[InlineData ("EightLevel")]
	[InlineData ("NineLevel")]
	public void LoadingSceneLoadsItsLevel (string level)
	{
		// The matching loading scene is opened first so that LoadLevelsLoading runs inside it. It
		// must finish in the level whose name drops the Load prefix, so LoadThirdLevel ends in
		// ThirdLevel.
		Application.LoadLevel ("Load" + level);
		Scene.Loader<LoadLevelsLoading> ();
		Assert.Equal (level, Application.loadedLevelName);
	}

	[Theory]
	[InlineData (typeof (LoadNextFirstLevel), "SecondLevel")]
	[InlineData (typeof (LoadNextSecondLevel), "ThirdLevel")]
	[InlineData (typeof (LoadNextThirdLevel), "FourthLevel")]
	[InlineData (typeof (LoadNextFourthLevel), "FifthLevel")]
	[InlineData (typeof (LoadNextFifthLevel), "SixthLevel")]
	[InlineData (typeof (LoadNextSixthLevel), "SeventhLevel")]
	[InlineData (typeof (LoadNextSeventhLevel), "EightLevel")]
	[InlineData (typeof (LoadNextEightLevel), "NineLevel")]
	public void NextLevelLoaderLoadsTheLevelAfter (Type loader, string next)
	{
		// The loader is added before the level starts, so starting the level is what moves play
		// on. Each row pairs a loader with the level one step later, and the rows end at
		// NineLevel.
		Scene.Add ("Loader", loader);
		Host.StartLevel ();
		Assert.Equal (next, Application.loadedLevelName);
	}

	[Fact]
	public void MenuOpensOnTheMainScreenAndPagesThroughTheLevels ()
	{
		ButtonsBehaviour menu = Scene.MainMenu ();
		Assert.True (menu.MainCanvas.enabled);
		// On opening, only the main canvas is enabled, and the images of every other screen are
		// inactive too.
		Assert.False (menu.LevelsCanvas.enabled || menu.Levels_2Canvas.enabled || menu.InstructionsCanvas.enabled || menu.InstructionsBonusCanvas.enabled);
		Assert.False (menu.LevelsImage.activeSelf || menu.Hand_1Image.activeSelf || menu.Bonus_1.activeSelf);

		// Paging goes main, levels, second levels page, back to levels, back to main. Each step
		// also checks that the screen just left is turned off.
		menu.ShowLevels ();
		Assert.True (menu.LevelsCanvas.enabled && menu.LevelsImage.activeSelf);
		Assert.False (menu.MainCanvas.enabled || menu.LogoImge.activeSelf);
		menu.ShowLevel_2Canvas ();
		Assert.True (menu.Levels_2Canvas.enabled);
		Assert.False (menu.LevelsCanvas.enabled);
		menu.BackFromLevel2_Canvas ();
		Assert.True (menu.LevelsCanvas.enabled);
		Assert.False (menu.Levels_2Canvas.enabled);
		menu.Back ();
		Assert.True (menu.MainCanvas.enabled && menu.LogoImge.activeSelf);
		Assert.False (menu.LevelsCanvas.enabled || menu.LevelsImage.activeSelf);
	}

	[Fact]
	public void InstructionsShowTheirImagesAndTheBonusSpinsOnlyOnItsPage ()
	{
		ButtonsBehaviour menu = Scene.MainMenu ();
		Transform model = Scene.Get ("BonusModel").transform;
		menu.ShowInstructionsCanvas ();
		// A frame is run so that per-frame code gets to act. On the instructions page the bonus
		// model stays at 0 degrees, but one frame on the bonus page turns it to 2.5 degrees.
		Host.Frame ();
		Assert.True (menu.InstructionsCanvas.enabled && menu.Hand_3Image.activeSelf);
		Assert.Equal (0, model.eulerAngles.y);

		menu.ShowInstructionsBonusCanvas ();
		Host.Frame ();
		Assert.True (menu.InstructionsBonusCanvas.enabled && menu.Bonus_4.activeSelf);
		Assert.False (menu.InstructionsCanvas.enabled || menu.Hand_1Image.activeSelf);
		Assert.Equal (2.5f, model.eulerAngles.y);

		menu.BackFromInstructionsBonus ();
		Assert.True (menu.InstructionsCanvas.enabled && menu.Hand_2Image.activeSelf);
		Assert.False (menu.InstructionsBonusCanvas.enabled || menu.Bonus_2.activeSelf);
		menu.BackFromInstructions ();
		Assert.True (menu.MainCanvas.enabled && menu.LogoImge.activeSelf);
		Assert.False (menu.InstructionsCanvas.enabled || menu.Hand_2Image.activeSelf);
	}

	[Fact]
	public void BackKeyStepsBackOneScreenAPressAndQuitsFromTheMainScreen ()
	{
		ButtonsBehaviour menu = Scene.MainMenu ();
		menu.ShowLevels ();
		// One back press steps back a single screen: from levels it returns to main without
		// quitting.
		PressBack ();
		Assert.True (menu.MainCanvas.enabled);
		Assert.False (Application.HasQuit);

		menu.ShowInstructionsCanvas ();
		menu.ShowInstructionsBonusCanvas ();
		PressBack ();
		Assert.True (menu.InstructionsCanvas.enabled && menu.Hand_1Image.activeSelf);
		Assert.False (menu.Bonus_1.activeSelf);
		PressBack ();
		Assert.True (menu.MainCanvas.enabled);
		Assert.False (Application.HasQuit);
		// A press quits only once the main screen is showing.
		PressBack ();
		Assert.True (Application.HasQuit);
	}

	[Fact]
	public void QuitRateAndLoadLevel ()
	{
		ButtonsBehaviour menu = Scene.MainMenu ();
		menu.RateTheGame ();
		Assert.StartsWith ("https://play.google.com/store/apps/details?id=", Application.OpenedURL);
		menu.QuitTheGame ();
		Assert.True (Application.HasQuit);

		// The ad count is read first so the check holds whatever earlier shows left it at. Loading
		// a level must show exactly one more ad.
		int ads = Advertisement.ShownCount;
		menu.LoadLevel ("LoadThirdLevel");
		Assert.Equal (ads + 1, Advertisement.ShownCount);
		Assert.Equal ("LoadThirdLevel", Application.loadedLevelName);
	}

	[Fact]
	public void LaunchesAreCountedAndALevelUnlocksOnceTheOneBeforeIsCompleted ()
	{
		Scene.MainMenu ();
		// On a fresh start with nothing completed, no level button is unlocked.
		Assert.Equal ("", Scene.Unlocked ());
		Scene.MainMenu ();
		// Opening the menu twice counts two launches under LaunchesCount.
		Assert.Equal (2, PlayerPrefs.GetInt ("LaunchesCount"));

		string[] levels = { "First", "Second", "Third", "Fourth", "Fifth", "Sixth", "Seventh", "Eight", "Nine" };
		for (int i = 0; i < 8; i++) {
			// Prefs are cleared on each pass so that only one completion flag is set. Completing a
			// level unlocks the next button, so HasCompletedThirdLevel gives FourthLevelBTN. The
			// loop stops at eight because Nine has no successor.
			PlayerPrefs.DeleteAll ();
			PlayerPrefs.SetString ("HasCompleted" + levels[i] + "Level", "true");
			Scene.MainMenu ();
			Assert.Equal (levels[i + 1] + "LevelBTN", Scene.Unlocked ());
		}
	}

	[Fact]
	public void MenuMusicIsKeptUnderIsOn ()
	{
		Scene.MainMenu ();
		MusicOnOff music = Scene.Get ("Menu").GetComponent<MusicOnOff> ();
		Assert.False (music.Music.mute || music.MusicOffButton.activeSelf);
		Assert.True (music.MusicOnButton.activeSelf);

		// MusicOff stores No under isOn. Reopening the menu must read that back as muted with the
		// off button showing, and MusicOn reverses both.
		music.MusicOff ();
		Assert.Equal ("No", PlayerPrefs.GetString ("isOn"));
		Scene.MainMenu ();
		// The component is fetched again after each reload so the checks read the newly loaded
		// menu.
		music = Scene.Get ("Menu").GetComponent<MusicOnOff> ();
		Assert.True (music.Music.mute && music.MusicOffButton.activeSelf);
		Assert.False (music.MusicOnButton.activeSelf);

		music.MusicOn ();
		Scene.MainMenu ();
		music = Scene.Get ("Menu").GetComponent<MusicOnOff> ();
		Assert.Equal ("Yes", PlayerPrefs.GetString ("isOn"));
		Assert.False (music.Music.mute || music.MusicOffButton.activeSelf);
		Assert.True (music.MusicOnButton.activeSelf);
	}
}
