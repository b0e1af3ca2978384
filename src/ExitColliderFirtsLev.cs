/*
 * Stores the first level's best time and completion flag in PlayerPrefs. Start raises
 * FirstLevelLaunchesCount on every scene start and writes a fixed starting best on the first. When
 * the collider named Protagonist enters, the code shows restart, quit and next-level buttons with
 * both times, stops time, keeps the lower of the run and the stored best, and stops WalkAndSwipe.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitColliderFirtsLev : MonoBehaviour {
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

	private int FirstLevelLaunchesCount;

	private string HasCompletedFirstLevel = "HasCompletedFirstLevel";
	private string BestFirstLevelTimeKey = "BestFirstLevelTime";

	void Start () {
		FirstLevelLaunchesCount = PlayerPrefs.GetInt("FirstLevelLaunchesCount", 0);
		FirstLevelLaunchesCount++;
		PlayerPrefs.SetInt("FirstLevelLaunchesCount", FirstLevelLaunchesCount);
		PlayerPrefs.Save ();

		// A missing counter reads as 0 and becomes 1, so the starting best is written once and
		// never reset by later starts.
		if (FirstLevelLaunchesCount == 1) {
			PlayerPrefs.SetFloat (BestFirstLevelTimeKey , 95959592f);
			PlayerPrefs.Save();
		}

		PlayerPrefs.GetString (HasCompletedFirstLevel, "false");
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

			// Example: a stored best of 30 and a 28.4 run saves 28.4 and shows "28.4 s"; a 31 run
			// shows the stored "30 s".
			if (ResultOfPlayerPlayTime < PlayerPrefs.GetFloat (BestFirstLevelTimeKey)) {
				PlayerPrefs.SetFloat (BestFirstLevelTimeKey, ResultOfPlayerPlayTime);
				PlayerPrefs.Save ();
				BestTimeText.text = ResultOfPlayerPlayTime.ToString () + " s";
			} else {
				BestTimeText.text = PlayerPrefs.GetFloat(BestFirstLevelTimeKey).ToString() + " s";
			}
			Protagonist.GetComponent<WalkAndSwipe>().EnableTimer = false;
			Protagonist.GetComponent<WalkAndSwipe>().Enabled = false;
			Protagonist.GetComponent<WalkAndSwipe>().Force = 0f;
			PlayerPrefs.SetString (HasCompletedFirstLevel, "true");
			PlayerPrefs.Save ();
		}
	}
}
