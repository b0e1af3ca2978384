/*
 * Saves the second level's best time and completion in PlayerPrefs. Start increments
 * SecondLevelLaunchesCount and seeds the best-time key on the first launch. On the collider named
 * Protagonist entering, the code replaces the pause button with restart, quit and next-level,
 * shows the run and best times, freezes time, keeps the lower time, and stops WalkAndSwipe's timer
 * and movement.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitColliderSecondLev : MonoBehaviour {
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

	private int SecondLevelLaunchesCount;

	private string HasCompletedSecondLevel = "HasCompletedSecondLevel";
	private string BestSecondLevelTimeKey = "BestSecondLevelTime";

	void Start () {
		SecondLevelLaunchesCount = PlayerPrefs.GetInt("SecondLevelLaunchesCount", 0);
		SecondLevelLaunchesCount++;
		PlayerPrefs.SetInt("SecondLevelLaunchesCount", SecondLevelLaunchesCount);
		PlayerPrefs.Save ();

		// The counter starts at 0 when unsaved, so only the first launch sees 1 and writes the
		// starting best.
		if (SecondLevelLaunchesCount == 1) {
			PlayerPrefs.SetFloat (BestSecondLevelTimeKey , 95959592f);
			PlayerPrefs.Save();
		}

		PlayerPrefs.GetString (HasCompletedSecondLevel, "false");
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
			// timeScale 0 halts time-scaled updates, so the values shown here stay put until it is
			// set back to 1.
			Time.timeScale = 0;

			// The displayed timer text is parsed with the current culture; unreadable text makes
			// float.Parse throw, leaving the best time and the player state unchanged.
			float ResultOfPlayerPlayTime = float.Parse (ActualTimerText.text);

			if (ResultOfPlayerPlayTime < PlayerPrefs.GetFloat (BestSecondLevelTimeKey)) {
				PlayerPrefs.SetFloat (BestSecondLevelTimeKey, ResultOfPlayerPlayTime);
				PlayerPrefs.Save ();
				BestTimeText.text = ResultOfPlayerPlayTime.ToString () + " s";
			} else {
				BestTimeText.text = PlayerPrefs.GetFloat(BestSecondLevelTimeKey).ToString() + " s";
			}
			Protagonist.GetComponent<WalkAndSwipe>().EnableTimer = false;
			Protagonist.GetComponent<WalkAndSwipe>().Enabled = false;
			Protagonist.GetComponent<WalkAndSwipe>().Force = 0f;
			PlayerPrefs.SetString (HasCompletedSecondLevel, "true");
			PlayerPrefs.Save ();
		}
	}
}
