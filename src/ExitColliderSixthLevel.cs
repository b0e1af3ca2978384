/*
 * Ends the sixth level when an object named "Protagonist" enters the trigger. The launch count and
 * first-start best time are kept in PlayerPrefs by Start. Entry shows the restart, quit and
 * next-level buttons with the run and best times, sets Time.timeScale to 0 and stops WalkAndSwipe.
 * A faster run overwrites the saved best, and the completed flag is set to "true" for the level
 * menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitColliderSixthLevel : MonoBehaviour
{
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

	private int SixthLevelLaunchesCount;

	private string HasCompletedSixthLevel = "HasCompletedSixthLevel";

	private string BestSixthLevelTimeKey = "BestSixthLevelTime";

	void Start ()
	{
		SixthLevelLaunchesCount = PlayerPrefs.GetInt ("SixthLevelLaunchesCount", 0);
		SixthLevelLaunchesCount++;
		PlayerPrefs.SetInt ("SixthLevelLaunchesCount", SixthLevelLaunchesCount);
		PlayerPrefs.Save ();
		
		// Seeding happens once, when the counter first reaches 1.
		if(SixthLevelLaunchesCount == 1) {
			PlayerPrefs.SetFloat (BestSixthLevelTimeKey, 95959592f);
			PlayerPrefs.Save ();
		}

		PlayerPrefs.GetString(HasCompletedSixthLevel, "false");

	}

	void OnTriggerEnter(Collider coll)
	{
		if (coll.name == "Protagonist")
		{
			PauseButton.SetActive(false);
			RestartButton.SetActive(true);
			QuitButton.SetActive(true);
			NextLevelButton.SetActive(true);

			ActualTimeImage.SetActive(true);
			BestTimeImage.SetActive(true);
			ActualTime.enabled = true;
			BestTimeText.enabled = true;
			
			ActualTime.text = ActualTimerText.text + " s";
			
			// The UI switch happens before parsing, so a parse failure leaves the finish screen up
			// with time stopped.
			Time.timeScale = 0;
			
			float ResultOfPlayerPlayTime = float.Parse(ActualTimerText.text);

			// Compares against the stored best, seeded at first start. A run of 30 beats a stored
			// 35 and becomes the new best.
			if(ResultOfPlayerPlayTime < PlayerPrefs.GetFloat (BestSixthLevelTimeKey)) {
				PlayerPrefs.SetFloat (BestSixthLevelTimeKey, ResultOfPlayerPlayTime);
				PlayerPrefs.Save ();

				BestTimeText.text = ResultOfPlayerPlayTime.ToString() + " s";
			}
			else {
				BestTimeText.text = PlayerPrefs.GetFloat (BestSixthLevelTimeKey).ToString() + " s";
			}
			
			Protagonist.GetComponent<WalkAndSwipe>().EnableTimer = false;
			Protagonist.GetComponent<WalkAndSwipe>().Enabled = false;
			Protagonist.GetComponent<WalkAndSwipe>().Force = 0;

			// This flag unlocks the seventh level button in the menu.
			PlayerPrefs.SetString(HasCompletedSixthLevel, "true");
			PlayerPrefs.Save ();
		}
	}
}
