/*
 * Runs the in-level pause menu. Pausing sets Time.timeScale to 0 and swaps the pause button for
 * resume, quit, restart and the music button matching the saved isOn setting. Resuming undoes
 * this, and the load methods reset the time scale before changing scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ButtonsLevelsBehaviour : MonoBehaviour {

	public GameObject ResumeButton;
	public GameObject QuitButton;
	public GameObject PauseButton;
	public GameObject RestartButton;
	public GameObject NextLevelButton;
	public GameObject MusicONButton;
	public GameObject MusicOFFButton;

	// Use this for initialization
	void Start () {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		ResumeButton.SetActive (false);
		QuitButton.SetActive (false);
		RestartButton.SetActive (false);
		NextLevelButton.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// GetKey stays true while the key is held, so these pause steps rerun every frame Escape
		// is down; they set the same values each time.
		if (Input.GetKey (KeyCode.Escape)) {
			Time.timeScale = 0;
			ResumeButton.SetActive (true);
			QuitButton.SetActive (true);
			RestartButton.SetActive (true);
			PauseButton.SetActive (false);
			// isOn is compared with Yes and No; any other stored value, or a missing key, shows
			// neither music button.
			if (PlayerPrefs.GetString ("isOn") == "Yes") {
				MusicONButton.SetActive (true);
			} else if (PlayerPrefs.GetString ("isOn") == "No") {
				MusicOFFButton.SetActive (true);
			}
		}
	}

	public void LoadNextLevel (string NextLevel) {
		if (Advertisement.IsReady (null)) {
			Advertisement.Show (null, null);
		}
		// timeScale is global and survives a scene load, so it is reset to 1 here or the next
		// scene would start frozen.
		Time.timeScale = 1;
		Application.LoadLevel (NextLevel);
	}

	public void RestartLevel (string Level) {
		Time.timeScale = 1;
		if (Application.GetStreamProgressForLevel (Level) == 1) {
			Application.LoadLevel (Level);
		}
	}

	public void PauseTheGame () {
		Time.timeScale = 0;
		ResumeButton.SetActive (true);
		QuitButton.SetActive (true);
		RestartButton.SetActive (true);
		PauseButton.SetActive (false);
		if (PlayerPrefs.GetString ("isOn") == "Yes") {
			MusicONButton.SetActive (true);
		} else if (PlayerPrefs.GetString ("isOn") == "No") {
			MusicOFFButton.SetActive (true);
		}
	}

	public void ResumeTheGame () {
		Time.timeScale = 1;
		ResumeButton.SetActive (false);
		QuitButton.SetActive (false);
		RestartButton.SetActive (false);
		PauseButton.SetActive (true);
		MusicONButton.SetActive (false);
		MusicOFFButton.SetActive (false);
	}

	public void QuitTheGame () {
		if (Advertisement.IsReady (null)) {
			Advertisement.Show (null, null);
		}
		Time.timeScale = 1;
		// Quitting goes back to the LoadMainScene scene instead of closing the app, and only when
		// that scene is fully streamed.
		if (Application.GetStreamProgressForLevel ("LoadMainScene") == 1) {
			Application.LoadLevel ("LoadMainScene");
		}
	}
}
