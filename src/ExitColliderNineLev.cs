/*
 * Finishes the ninth level and keeps its best time in PlayerPrefs. Start increments
 * NineLevelLaunchesCount, saving it at once, and seeds the best time on the first count. When the
 * collider named Protagonist enters the trigger, the code shows the end-of-level buttons and
 * times, pauses time, replaces the best time if the run is lower, stops WalkAndSwipe and saves the
 * completed flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitColliderNineLev : MonoBehaviour {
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

	private int NineLevelLaunchesCount;

	private string HasCompletedNineLevel = "HasCompletedNineLevel";
	private string BestNineLevelTimeKey = "BestNineLevelTime";

	void Start () {
		NineLevelLaunchesCount = PlayerPrefs.GetInt("NineLevelLaunchesCount", 0);
		NineLevelLaunchesCount++;
		PlayerPrefs.SetInt("NineLevelLaunchesCount", NineLevelLaunchesCount);
		PlayerPrefs.Save ();

		// The count is 1 only when nothing was saved before, so the starting best is written once.
		if (NineLevelLaunchesCount == 1) {
			PlayerPrefs.SetFloat (BestNineLevelTimeKey , 95959592f);
			PlayerPrefs.Save();
		}

		PlayerPrefs.GetString (HasCompletedNineLevel, "false");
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

			// Comparison is strict: stored 55 with a 54.9 run saves 54.9, while a 55 run leaves
			// the stored value and shows it.
			if (ResultOfPlayerPlayTime < PlayerPrefs.GetFloat (BestNineLevelTimeKey)) {
				PlayerPrefs.SetFloat (BestNineLevelTimeKey, ResultOfPlayerPlayTime);
				PlayerPrefs.Save ();
				BestTimeText.text = ResultOfPlayerPlayTime.ToString () + " s";
			} else {
				BestTimeText.text = PlayerPrefs.GetFloat(BestNineLevelTimeKey).ToString() + " s";
			}
			Protagonist.GetComponent<WalkAndSwipe>().EnableTimer = false;
			Protagonist.GetComponent<WalkAndSwipe>().Enabled = false;
			Protagonist.GetComponent<WalkAndSwipe>().Force = 0f;
			PlayerPrefs.SetString (HasCompletedNineLevel, "true");
			PlayerPrefs.Save ();
		}
	}
}
