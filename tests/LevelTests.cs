/*
 * Runs the level scripts frame by frame on the stubbed engine and checks what they leave behind:
 * timer text, velocity, facing, active objects, PlayerPrefs, timeScale and the ad count. Scene
 * builds each level by object name, and Host.Frame steps 1/60 s, so expected numbers are frame
 * counts divided by 60.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// Looked up on each use, so it follows the Protagonist of whichever level Scene built last.
	/// </summary>
	private static WalkAndSwipe Walk { get { return Scene.Get ("Protagonist").GetComponent<WalkAndSwipe> (); } }

	private static Vector3 Velocity { get { return Scene.Get ("Protagonist").GetComponent<Rigidbody> ().velocity; } }

	/// <summary>
	/// A bonus put into the first level and started.
	/// </summary>
	private static T Bonus<T> () where T : Component
	{
		Scene.Level (typeof (ExitColliderFirtsLev));
		Scene.Add<CapsuleCollider> ("Bonus");
		T bonus = Scene.Add<T> ("Bonus");
		// Scene.Level sent Awake and Start before the bonus existed, so only Start is sent here,
		// to the bonus object's components.
		bonus.gameObject.SendMessage ("Start");
		return bonus;
	}

	/// <summary>
	/// Takes two frames, because Host.Frame clears the press and the release at the end of the
	/// frame that sees them. Each of those frames also pushes the walk and runs the timer.
	/// </summary>
	private static void Swipe (float toX, float toY)
	{
		Input.PressMouse (new Vector3 (300, 300, 0));
		Host.Frame ();
		Input.ReleaseMouse (new Vector3 (toX, toY, 0));
		Host.Frame ();
	}

	[Fact]
	public void StartTriggerStartsTheTimerStopsTheSphereAndRemovesTheStartImage ()
	{
		Scene.Level (typeof (ExitColliderFirtsLev));
		Transform sphere = Scene.Get ("Sphere").transform;
		Host.Frame (30);
		Assert.Equal ("", Scene.Text ("ActualTimerText"));
		// A new object starts at height 0, so any other height shows the sphere has been moving.
		Assert.NotEqual (0, sphere.position.y);
		Assert.True (Scene.Get ("StartParticle").GetComponent<ParticleSystem> ().isPlaying);

		Scene.Touch ("EnterCollider");
		Host.Frame ();
		// Read one frame after the touch; the sphere must then hold this height for 30 more
		// frames.
		float height = sphere.position.y;
		Host.Frame (30);
		// 31 frames since the touch give 31/60 ≈ 0.5167 s, written with two decimals.
		Assert.Equal ("0.52", Scene.Text ("ActualTimerText"));
		Assert.Equal (height, sphere.position.y);
		Assert.False (Scene.Get ("StartParticle").GetComponent<ParticleSystem> ().isPlaying);
		Assert.False (Scene.Get ("StartIMG").activeSelf);
		Assert.Null (Scene.Get ("EnterCollider").GetComponent<EnterCollider> ());
	}

	[Fact]
	public void RunWalksTurnsOnAHorizontalSwipeTimesItselfAndEndsAtTheExit ()
	{
		Scene.Level (typeof (ExitColliderFirtsLev));
		Scene.Touch ("EnterCollider");
		Host.Frame (60);
		// 60 frames facing 0 degrees, with forward (0, 0, 1), each add 1000/60 to z, 1000 in all.
		Assert.Equal ("1.00", Scene.Text ("ActualTimerText"));
		Assert.Equal (1000, Velocity.z, 2);

		// A swipe 300 up against 0 across is not horizontal, so there is no turn.
		Swipe (300, 600);
		Assert.Equal (0, Scene.Get ("Protagonist").transform.eulerAngles.y);
		// 300 right against 20 up turns +90 degrees. The release frame still pushes along z, so
		// only the next 60 frames add 1000 along x.
		Swipe (600, 320);
		Host.Frame (60);
		Assert.Equal (1000, Velocity.x, 2);
		Swipe (100, 280);
		Assert.Equal (0, Scene.Get ("Protagonist").transform.eulerAngles.y);

		Scene.Touch ("ExitCollider");
		Vector3 velocity = Velocity;
		Host.Frame (30);
		Swipe (600, 300);
		// The timer stopped at the exit after 60 + 2 + 2 + 60 + 2 = 126 frames, 2.10 s.
		Assert.Equal ("2.10 s", Scene.Text ("ActualTime"));
		Assert.Equal ("2.10", Scene.Text ("ActualTimerText"));
		Assert.Equal (velocity, Velocity);
		// A swipe turns even with timeScale 0, so an unchanged facing shows the exit switched the
		// walk off.
		Assert.Equal (0, Scene.Get ("Protagonist").transform.eulerAngles.y);
	}

	[Fact]
	public void NoWalkingInTheAirAndWalkingOnAfterLanding ()
	{
		Jumpcollider jump = Bonus<Jumpcollider> ();
		Host.Frame (30);
		Scene.Touch ("Bonus");
		Assert.True (Walk.IsInAir);
		Assert.True (Scene.Get ("Protagonist").GetComponent<Animation> ().IsPlaying ("Idle"));
		Vector3 velocity = Velocity;
		Host.Frame (30);
		Assert.Equal (velocity, Velocity);

		Scene.Get ("Protagonist").SendMessage ("OnCollisionEnter", new Collision ());
		Host.Frame (30);
		Assert.False (Walk.IsInAir);
		// After landing, Force is back to the walking 1000: 30 × 1000/60 = 500 more along z.
		Assert.Equal (velocity.z + 500, Velocity.z, 2);
	}

	[Fact]
	public void BonusTakenLaunchesUpOnceAndLeavesThePushToPhysics ()
	{
		Bonus<BonusTaken> ();
		Scene.Touch ("Bonus");
		// This is 50000 × 1/60 ≈ 833.33: one push scaled by a frame's deltaTime, which the stub
		// Rigidbody adds straight to velocity.
		Assert.Equal (50000f / 60, Velocity.y, 2);
		Assert.Equal (0, Walk.Force);
		Assert.True (Walk.IsInAir);
		Assert.True (Scene.Get ("Protagonist").GetComponent<Animation> ().IsPlaying ("Idle"));
		Assert.False (Scene.Get ("Bonus").activeSelf);
	}

	[Fact]
	public void FasterAndFrozenTimerBonusesEndAfterTheirDuration ()
	{
		Bonus<GoFasterBonus> ();
		Scene.Touch ("Bonus");
		Assert.Equal (2000, Walk.Force);
		Assert.False (Scene.Get ("Bonus").activeSelf);
		// 5 s is 300 frames. The extra frame lets the summed 1/60 steps reach FasterDuration even
		// if float rounding leaves 300 of them just short.
		Host.Frame ((int)(Walk.FasterDuration * 60) + 1);
		Assert.False (Walk.IsFaster);
		Assert.Equal (1000, Walk.Force);

		Bonus<FreezeTheTimerBonus> ();
		Scene.Touch ("EnterCollider");
		Host.Frame (60);
		Scene.Touch ("Bonus");
		Assert.True (Scene.Get ("FreezeTheTimeIMG").activeSelf);
		// One frame short of the 300-frame freeze, so the timer still shows the 1.00 it had when
		// the bonus was taken.
		Host.Frame ((int)(Walk.TimeFreezedDuration * 60) - 1);
		Assert.Equal ("1.00", Scene.Text ("ActualTimerText"));
		// The first of these frames ends the freeze after that Update's timer step. The other 60
		// count: 1.00 + 1.00 = 2.00.
		Host.Frame (61);
		Assert.False (Walk.IsTimeFreezed);
		Assert.Equal ("2.00", Scene.Text ("ActualTimerText"));
	}

	[Fact]
	public void FlightShowsTheLevelFromOverheadThenGivesItsViewBackAfter400Frames ()
	{
		// Scene.Level inside Bonus rebuilds the objects without calling Application.LoadLevel, so
		// the loaded level stays ThirdLevel.
		Application.LoadLevel ("ThirdLevel");
		Bonus<GoInAir> ();
		Camera camera = Scene.Get ("MainCamera").GetComponent<Camera> ();
		Scene.Touch ("Bonus");
		Host.Frame (399);
		Assert.Equal (35, camera.transform.position.y);
		Assert.Equal (70, camera.transform.eulerAngles.x);
		Assert.Equal (90, camera.fieldOfView);
		Assert.False (Scene.Get ("Bonus").GetComponent<CapsuleCollider> ().isTrigger);

		Host.Frame ();
		// The stub Vector3 has no Equals override, so the default struct equality compares all
		// three floats exactly.
		Assert.Equal (new Vector3 (0.03f, 1.62f, -1.714005f), camera.transform.localPosition);
		Assert.Equal (0, camera.transform.eulerAngles.x);
		Assert.Equal (73.2f, camera.fieldOfView);
		Assert.False (Scene.Get ("Bonus").activeSelf);
	}

	[Theory]
	[InlineData (typeof (BonusMovementForLoading))]
	[InlineData (typeof (BonusTaken))]
	[InlineData (typeof (FreezeTheTimerBonus))]
	[InlineData (typeof (GoInAir))]
	public void BonusesBobBetweenTheirStartAndMaxHeight (Type bonus)
	{
		GameObject go = Scene.Get ("Bonus");
		// Placed at -1 before its Start runs. The loaded level is FirstLevel, from the GameTest
		// constructor.
		go.transform.position = new Vector3 (0, -1, 0);
		Scene.Add<CapsuleCollider> ("Bonus");
		Scene.Add ("Bonus", bonus);
		Host.StartLevel ();
		float max = (float)bonus.GetField ("MaxHeight").GetValue (go.GetComponent (bonus));
		// step is a sixtieth of the span from -1 up to MaxHeight. The range lets the bonus dip one
		// step under -1.
		float step = (max + 1) / 60;
		float top = -1;
		for (int i = 0; i < 120; i++) {
			Host.Frame ();
			top = Math.Max (top, go.transform.position.y);
			Assert.InRange (go.transform.position.y, -1 - step, max);
		}
		// Within 120 frames the bonus must come within two steps of MaxHeight, and it must end
		// below its highest point.
		Assert.InRange (top, max - 2 * step, max);
		Assert.True (go.transform.position.y < top);
	}

	[Fact]
	public void BonusesStandStillInTheSixthAndSeventhLevels ()
	{
		foreach (string level in new[] { "SixthLevel", "SeventhLevel" }) {
			foreach (Type bonus in new[] { typeof (BonusTaken), typeof (FreezeTheTimerBonus) }) {
				// LoadLevel destroys the engine's objects but leaves Scene's list holding them.
				// Scene.New clears that list, so Add makes a new Bonus.
				Application.LoadLevel (level);
				Scene.New ();
				GameObject go = Scene.Add ("Bonus", bonus).gameObject;
				Host.StartLevel ();
				Host.Frame (10);
				Assert.Equal (0, go.transform.position.y);
			}
		}
	}

	[Theory]
	[InlineData (typeof (ExitColliderFirtsLev), "First")]
	[InlineData (typeof (ExitColliderSecondLev), "Second")]
	[InlineData (typeof (ExitColliderThirdLev), "Third")]
	[InlineData (typeof (ExitColliderFourthLevel), "Fourth")]
	[InlineData (typeof (ExitColliderFifthLevel), "Fifth")]
	[InlineData (typeof (ExitColliderSixthLevel), "Sixth")]
	[InlineData (typeof (ExitColliderSeventhLevel), "Seventh")]
	[InlineData (typeof (ExitColliderEightLev), "Eight")]
	[InlineData (typeof (ExitColliderNineLev), "Nine")]
	public void ExitShowsTheResultKeepsTheBestTimeAndMarksTheLevelCompleted (Type exit, string level)
	{
		string best = "Best" + level + "LevelTime", completed = "HasCompleted" + level + "Level";
		Scene.Level (exit);
		// The constructor emptied PlayerPrefs, so this value was stored while the level started.
		Assert.Equal (95959592f, PlayerPrefs.GetFloat (best));
		Scene.Get ("ActualTimerText").GetComponent<UnityEngine.UI.Text> ().text = "not a number";
		// SendMessage invokes with DoNotWrapExceptions, so the timer text's failed parse surfaces
		// as FormatException, and the level stays unmarked.
		Assert.Throws<FormatException> (() => Scene.Touch ("ExitCollider"));
		Assert.Equal ("", PlayerPrefs.GetString (completed));

		foreach (int frames in new[] { 120, 180 }) {
			Scene.Get ("Buttons").GetComponent<ButtonsLevelsBehaviour> ().RestartLevel (level);
			Scene.Level (exit);
			Scene.Touch ("EnterCollider");
			Host.Frame (frames);
			Scene.Touch ("ExitCollider");
			Host.Frame (30);
			Assert.Equal (0, Time.timeScale);
			Assert.True (Scene.Get ("NextLevelButton").activeSelf && Scene.Get ("BestTimeImage").activeSelf);
			Assert.False (Scene.Get ("PauseButton").activeSelf);
			Assert.Equal ((frames / 60f).ToString ("F2") + " s", Scene.Text ("ActualTime"));
			// 120 frames give 2.00 s and set the best time to 2; 180 frames give 3.00 s, and the
			// best stays 2.
			Assert.Equal ("2 s", Scene.Text ("BestTimeText"));
			Assert.Equal (2f, PlayerPrefs.GetFloat (best));
			Assert.Equal ("true", PlayerPrefs.GetString (completed));
			Assert.False (Walk.Enabled);
		}
		// One start before the loop plus one per pass gives 3 launches.
		Assert.Equal (3, PlayerPrefs.GetInt (level + "LevelLaunchesCount"));
	}

	[Fact]
	public void PauseMenuPausesOnItsButtonAndTheBackKeyAndResumes ()
	{
		PlayerPrefs.SetString ("isOn", "No");
		Scene.Level (typeof (ExitColliderFirtsLev));
		ButtonsLevelsBehaviour pause = Scene.Get ("Buttons").GetComponent<ButtonsLevelsBehaviour> ();
		Assert.True (Scene.Get ("Music").GetComponent<AudioSource> ().mute);
		Assert.False (pause.MusicONButton.activeSelf || pause.MusicOFFButton.activeSelf || pause.ResumeButton.activeSelf);

		pause.PauseTheGame ();
		Assert.Equal (0, Time.timeScale);
		// With isOn saved as No, pausing shows MusicOFFButton. After MusicOn saves Yes, the next
		// pause shows MusicONButton.
		Assert.True (pause.ResumeButton.activeSelf && pause.QuitButton.activeSelf && pause.RestartButton.activeSelf && pause.MusicOFFButton.activeSelf);
		Assert.False (pause.PauseButton.activeSelf || pause.MusicONButton.activeSelf);
		Scene.Get ("Buttons").GetComponent<MusicOnOffForLevels> ().MusicOn ();
		Assert.Equal ("Yes", PlayerPrefs.GetString ("isOn"));
		Assert.False (Scene.Get ("Music").GetComponent<AudioSource> ().mute);

		pause.ResumeTheGame ();
		Assert.Equal (1, Time.timeScale);
		Assert.True (pause.PauseButton.activeSelf);
		Assert.False (pause.ResumeButton.activeSelf || pause.MusicONButton.activeSelf || pause.MusicOFFButton.activeSelf);

		// The back key is held for three frames, yet the game ends up paused, not paused and
		// resumed.
		PressBack ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (pause.ResumeButton.activeSelf && pause.MusicONButton.activeSelf);
	}

	[Fact]
	public void NoSavedMusicChoiceKeepsTheLevelMusicOnAndShowsNoMusicButton ()
	{
		Scene.Level (typeof (ExitColliderFirtsLev));
		ButtonsLevelsBehaviour pause = Scene.Get ("Buttons").GetComponent<ButtonsLevelsBehaviour> ();
		pause.PauseTheGame ();
		// GetString gives "" for the cleared isOn key, neither Yes nor No.
		Assert.False (Scene.Get ("Music").GetComponent<AudioSource> ().mute);
		Assert.False (pause.MusicONButton.activeSelf || pause.MusicOFFButton.activeSelf);
	}

	[Fact]
	public void LeavingAFinishedLevelStartsTheNextSceneRunning ()
	{
		foreach ((Action<ButtonsLevelsBehaviour> leave, string scene, int ads) in new (Action<ButtonsLevelsBehaviour>, string, int)[] {
			(pause => pause.LoadNextLevel ("LoadSecondLevel"), "LoadSecondLevel", 1),
			(pause => pause.RestartLevel ("FirstLevel"), "FirstLevel", 0),
			(pause => pause.QuitTheGame (), "LoadMainScene", 1) }) {
			Scene.Level (typeof (ExitColliderFirtsLev));
			Scene.Touch ("EnterCollider");
			Host.Frame ();
			Scene.Touch ("ExitCollider");
			int shown = Advertisement.ShownCount;
			leave (Scene.Get ("Buttons").GetComponent<ButtonsLevelsBehaviour> ());
			// The exit had set timeScale to 0; every way out must set it back to 1.
			Assert.Equal (1, Time.timeScale);
			Assert.Equal (scene, Application.loadedLevelName);
			Assert.Equal (shown + ads, Advertisement.ShownCount);
		}
	}
}
