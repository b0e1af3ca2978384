using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a new phone: no PlayerPrefs, time running, no key held, the first level
/// loaded.
/// </summary>
public abstract class GameTest
{
	protected GameTest ()
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Application.HasQuit = false;
		Input.Release (KeyCode.Escape);
		Application.LoadLevel ("FirstLevel");
		Scene.New ();
	}

	/// <summary>
	/// One press of the back key, held for a few frames as a finger does.
	/// </summary>
	protected static void PressBack ()
	{
		Input.Hold (KeyCode.Escape);
		Host.Frame (3);
		Input.Release (KeyCode.Escape);
		Host.Frame ();
	}
}
