/*
 * Handles the fourth level's finish and keeps its best time in PlayerPrefs. Start counts launches
 * under FourthLevelLaunchesCount and seeds the best time on the first. When the collider named
 * Protagonist enters, the code hides pause, shows the end buttons and both times, freezes time,
 * saves a faster run, then sets WalkAndSwipe.Enabled false and Force to 0 and marks completion.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitColliderFourthLevel : MonoBehaviour {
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

	private int FourthLevelLaunchesCount;

	private string HasCompletedFourthLevel = "HasCompletedFourthLevel";
	private string BestFourthLevelTimeKey = "BestFourthLevelTime";

	void Start () {
		FourthLevelLaunchesCount = PlayerPrefs.GetInt("FourthLevelLaunchesCount", 0);
		FourthLevelLaunchesCount++;
		PlayerPrefs.SetInt("FourthLevelLaunchesCount", FourthLevelLaunchesCount);
		PlayerPrefs.Save ();

		// Because the counter is saved before this check, only a first launch (stored 0, now 1)
		// writes the starting best.
		if (FourthLevelLaunchesCount == 1) {
			PlayerPrefs.SetFloat (BestFourthLevelTimeKey , 95959592f);
			PlayerPrefs.Save();
		}

		PlayerPrefs.GetString (HasCompletedFourthLevel, "false");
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
			Time.timeScale = 0;

			// Parsing the timer's displayed text goes through the current culture; text it cannot
			// read makes float.Parse throw before the best time and the player state are updated.
			float ResultOfPlayerPlayTime = float.Parse (ActualTimerText.text);

			if (ResultOfPlayerPlayTime < PlayerPrefs.GetFloat (BestFourthLevelTimeKey)) {
				PlayerPrefs.SetFloat (BestFourthLevelTimeKey, ResultOfPlayerPlayTime);
				PlayerPrefs.Save ();
				BestTimeText.text = ResultOfPlayerPlayTime.ToString () + " s";
			} else {
				BestTimeText.text = PlayerPrefs.GetFloat(BestFourthLevelTimeKey).ToString() + " s";
			}

			Protagonist.GetComponent<WalkAndSwipe>().Enabled = false;
			Protagonist.GetComponent<WalkAndSwipe>().Force = 0f;
			PlayerPrefs.SetString (HasCompletedFourthLevel, "true");
			PlayerPrefs.Save ();
		}
	}
}
