/*
 * Keeps the best finishing time for this level in PlayerPrefs. Start counts scene starts under
 * EightLevelLaunchesCount and seeds the best time on the first one. When the collider named
 * Protagonist enters the trigger, the code freezes time, shows the end buttons and times, stores
 * the run if it is faster, stops WalkAndSwipe and marks the level completed.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitColliderEightLev : MonoBehaviour {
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

	private int EightLevelLaunchesCount;

	private string HasCompletedEightLevel = "HasCompletedEightLevel";
	private string BestEightLevelTimeKey = "BestEightLevelTime";

	void Start () {
		EightLevelLaunchesCount = PlayerPrefs.GetInt("EightLevelLaunchesCount", 0);
		EightLevelLaunchesCount++;
		PlayerPrefs.SetInt("EightLevelLaunchesCount", EightLevelLaunchesCount);
		PlayerPrefs.Save ();

		// Seeding happens only when no counter was saved (0 + 1 = 1), so later starts keep the
		// stored best.
		if (EightLevelLaunchesCount == 1) {
			PlayerPrefs.SetFloat (BestEightLevelTimeKey , 95959592f);
			PlayerPrefs.Save();
		}

		PlayerPrefs.GetString (HasCompletedEightLevel, "false");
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

			float ResultOfPlayerPlayTime = float.Parse (ActualTimerText.text);

			// A strictly lower time wins: with 42.5 stored, a 40.1 run saves 40.1, while an equal
			// 42.5 keeps the stored value.
			if (ResultOfPlayerPlayTime < PlayerPrefs.GetFloat (BestEightLevelTimeKey)) {
				PlayerPrefs.SetFloat (BestEightLevelTimeKey, ResultOfPlayerPlayTime);
				PlayerPrefs.Save ();
				BestTimeText.text = ResultOfPlayerPlayTime.ToString () + " s";
			} else {
				BestTimeText.text = PlayerPrefs.GetFloat(BestEightLevelTimeKey).ToString() + " s";
			}
			Protagonist.GetComponent<WalkAndSwipe>().EnableTimer = false;
			Protagonist.GetComponent<WalkAndSwipe>().Enabled = false;
			Protagonist.GetComponent<WalkAndSwipe>().Force = 0f;
			PlayerPrefs.SetString (HasCompletedEightLevel, "true");
			PlayerPrefs.Save ();
		}
	}
}
