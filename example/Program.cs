/*
 * Plays one pass of the game on the stubbed engine, printing state as it goes. It loads the main
 * scene, opens the menu and its level screen, and picks the first level. Then it starts the run at
 * the start trigger, turns left with a swipe, reaches the exit and quits back to the menu. Scene
 * builds and wires each scene's objects, and Host steps frames of 1/60 s, so the printed numbers
 * follow from the frame counts here.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The start: Unity would load the first scene and send each script its messages. This does the
/// engine's part for one play through the first level and prints what the game did.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		// Application.LoadLevel only sets the level name; Scene.Loader builds that scene's objects
		// and gives its script one frame.
		Application.LoadLevel ("LoadMainScene");
		Scene.Loader<LoadMainScene> ();
		Console.WriteLine ("LoadMainScene loaded " + Application.loadedLevelName);

		ButtonsBehaviour menu = Scene.MainMenu ();
		Console.WriteLine ("Main menu open, level buttons unlocked besides the first: " + Scene.Unlocked ());
		menu.ShowLevels ();
		Console.WriteLine ("Levels screen shown: " + menu.LevelsCanvas.enabled);

		menu.LoadLevel ("LoadFirstLevel");
		Console.WriteLine ("Ads shown: " + Advertisement.ShownCount + "; loading scene " + Application.loadedLevelName);
		Scene.Loader<LoadLevelsLoading> ();
		Console.WriteLine ("Loaded " + Application.loadedLevelName);

		Scene.Level (typeof (ExitColliderFirtsLev));
		Transform protagonist = Scene.Get ("Protagonist").transform;
		Scene.Touch ("EnterCollider");
		// 90 frames facing 0 degrees push 90 × 1000/60 = 1500 along z.
		Host.Frame (90);
		Console.WriteLine ("Run started; facing " + protagonist.eulerAngles.y + " degrees, velocity " + protagonist.GetComponent<Rigidbody> ().velocity + ", timer " + Scene.Text ("ActualTimerText") + " s");
		// 300 pixels left against 20 up counts as horizontal, so the release frame turns the
		// Protagonist -90 degrees.
		Input.PressMouse (new Vector3 (500, 300, 0));
		Host.Frame ();
		Input.ReleaseMouse (new Vector3 (200, 320, 0));
		Host.Frame ();
		// The press and release frames still push along z, since Update pushes before it turns.
		// These 88 frames, with forward about (-1, 0, 0), add 88 × 1000/60 ≈ 1466.67 along -x.
		Host.Frame (88);
		Console.WriteLine ("Swiped left; facing " + protagonist.eulerAngles.y + " degrees, velocity " + protagonist.GetComponent<Rigidbody> ().velocity);

		Scene.Touch ("ExitCollider");
		Console.WriteLine ("Exit reached: time " + Scene.Text ("ActualTime") + ", best time " + Scene.Text ("BestTimeText"));

		Scene.Get ("Buttons").GetComponent<ButtonsLevelsBehaviour> ().QuitTheGame ();
		Scene.Loader<LoadMainScene> ();
		Scene.MainMenu ();
		Console.WriteLine ("Back in the menu, level buttons unlocked besides the first: " + Scene.Unlocked ());
	}
}
