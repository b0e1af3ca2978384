/*
 * Records completion and the best time for this level through PlayerPrefs. Each Start bumps
 * FifthLevelLaunchesCount and seeds the best-time key when the count first reaches 1. Reaching the
 * trigger as the collider named Protagonist ends the run: the code swaps pause for the end
 * buttons, shows the run and best times, freezes time, saves a faster run, halts WalkAndSwipe and
 * sets the completed flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitColliderFifthLevel : MonoBehaviour {
	public GameObject Protagonist;
	public GameObject PauseButton;
	public GameObject RestartButton;
	public GameObject QuitButton;
	public GameObject NextLevelButton;
	public Text ActualTime;
	public Text ActualTimerText;
	public Text BestTimeText;
	public GameObject ActualTimeImage;
	public GameObject BestTimeImage;

	private int FifthLevelLaunchesCount;

	private string HasCompletedFifthLevel = "HasCompletedFifthLevel";
	private string BestFifthLevelTimeKey = "BestFifthLevelTime";

	void Start () {
		FifthLevelLaunchesCount = PlayerPrefs.GetInt("FifthLevelLaunchesCount", 0);
		FifthLevelLaunchesCount++;
		PlayerPrefs.SetInt("FifthLevelLaunchesCount", FifthLevelLaunchesCount);
		PlayerPrefs.Save ();

		// Only the very first start finds no saved counter and gets 1, so only then is the fixed
		// starting best written.
		if (FifthLevelLaunchesCount == 1) {
			PlayerPrefs.SetFloat (BestFifthLevelTimeKey , 95959592f);
			PlayerPrefs.Save();
		}

		PlayerPrefs.GetString (HasCompletedFifthLevel, "false");
	}

	void OnTriggerEnter (Collider coll) {
		if (coll.name == "Protagonist") {
			PauseButton.SetActive (false);
			RestartButton.SetActive (true);
			QuitButton.SetActive (true);
			NextLevelButton.SetActive (true);
			ActualTimeImage.SetActive (true);
			BestTimeImage.SetActive (true);
			ActualTime.enabled = true;
			BestTimeText.enabled = true;
			ActualTime.text = ActualTimerText.text + " s";
			// Setting timeScale to 0 freezes time-scaled motion until something sets it back to 1.
			Time.timeScale = 0;

			// The run time is read back from the timer's text; float.Parse uses the current
			// culture and throws on text it cannot read, so the steps after it would not run.
			float ResultOfPlayerPlayTime = float.Parse (ActualTimerText.text);

			if (ResultOfPlayerPlayTime < PlayerPrefs.GetFloat (BestFifthLevelTimeKey)) {
				PlayerPrefs.SetFloat (BestFifthLevelTimeKey, ResultOfPlayerPlayTime);
				PlayerPrefs.Save ();
				BestTimeText.text = ResultOfPlayerPlayTime.ToString () + " s";
			} else {
				BestTimeText.text = PlayerPrefs.GetFloat(BestFifthLevelTimeKey).ToString() + " s";
			}
	
			Protagonist.GetComponent<WalkAndSwipe>().EnableTimer = false;
			Protagonist.GetComponent<WalkAndSwipe>().Enabled = false;
			Protagonist.GetComponent<WalkAndSwipe>().Force = 0f;
			PlayerPrefs.SetString (HasCompletedFifthLevel, "true");
			PlayerPrefs.Save ();
		}
	}
}
