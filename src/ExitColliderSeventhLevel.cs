/*
 * Ends the seventh level when an object named "Protagonist" enters this trigger. Start runs first
 * and counts level starts in PlayerPrefs, writing the initial best time on the first start. On
 * entry the pause button gives way to the end-of-level buttons, time is frozen and WalkAndSwipe is
 * halted. The timer text is then compared with the stored best, and the level is marked completed
 * so the menu can unlock the next one.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitColliderSeventhLevel : MonoBehaviour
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

	private int SeventhLevelLaunchesCount;

	private string HasCompletedSeventhLevel = "HasCompletedSeventhLevel";

	private string BestSeventhLevelTimeKey = "BestSeventhLevelTime";

	void Start ()
	{
		SeventhLevelLaunchesCount = PlayerPrefs.GetInt ("SeventhLevelLaunchesCount", 0);
		SeventhLevelLaunchesCount++;
		PlayerPrefs.SetInt ("SeventhLevelLaunchesCount", SeventhLevelLaunchesCount);
		PlayerPrefs.Save ();
		
		// The best-time key is written only on the first start, so later starts keep the saved
		// best.
		if(SeventhLevelLaunchesCount == 1) {
			PlayerPrefs.SetFloat (BestSeventhLevelTimeKey, 95959592f);
			PlayerPrefs.Save ();
		}

		PlayerPrefs.GetString(HasCompletedSeventhLevel, "false");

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
			
			Time.timeScale = 0;
			
			// float.Parse throws if the label is not a number, and by then the buttons are already
			// switched and time is frozen.
			float ResultOfPlayerPlayTime = float.Parse(ActualTimerText.text);

			// Only a strictly smaller time replaces the best. For example, 42.5 against a stored
			// 50 saves and shows "42.5 s", while a tie keeps the stored value.
			if(ResultOfPlayerPlayTime < PlayerPrefs.GetFloat (BestSeventhLevelTimeKey)) {
				PlayerPrefs.SetFloat (BestSeventhLevelTimeKey, ResultOfPlayerPlayTime);
				PlayerPrefs.Save ();

				BestTimeText.text = ResultOfPlayerPlayTime.ToString() + " s";
			}
			else {
				BestTimeText.text = PlayerPrefs.GetFloat (BestSeventhLevelTimeKey).ToString() + " s";
			}
			
			Protagonist.GetComponent<WalkAndSwipe>().EnableTimer = false;
			Protagonist.GetComponent<WalkAndSwipe>().Enabled = false;
			Protagonist.GetComponent<WalkAndSwipe>().Force = 0;

			// The level menu reads this flag to make the eighth level button interactable.
			PlayerPrefs.SetString(HasCompletedSeventhLevel, "true");
			PlayerPrefs.Save ();
		}
	}
}
