/*
 * Ends the third level once an object named "Protagonist" touches this trigger. Start increments a
 * PlayerPrefs launch counter and seeds the best-time key the first time the level starts. The
 * trigger handler shows the finish buttons and times, freezes time, keeps the smaller of the run
 * time and the stored best, and sets the completion flag. Here only WalkAndSwipe's Enabled and
 * Force are changed; EnableTimer is left as it is.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitColliderThirdLev : MonoBehaviour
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

	private int ThirdLevelLaunchesCount;

	private string HasCompletedThirdLevel = "HasCompletedThirdLevel";
	
	private string BestThirdLevelTimeKey = "BestThirdLevelTime";

	void Start ()
	{
		ThirdLevelLaunchesCount = PlayerPrefs.GetInt ("ThirdLevelLaunchesCount", 0);
		ThirdLevelLaunchesCount++;
		PlayerPrefs.SetInt ("ThirdLevelLaunchesCount", ThirdLevelLaunchesCount);
		PlayerPrefs.Save ();
		
		// A counter of 1 means this is the first start, so the best-time key is written then and
		// never again here.
		if(ThirdLevelLaunchesCount == 1) {
			PlayerPrefs.SetFloat (BestThirdLevelTimeKey, 95959592f);
			PlayerPrefs.Save ();
		}

		PlayerPrefs.GetString(HasCompletedThirdLevel, "false");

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

			// float.Parse throws on text that is not numeric, after the screen change and the
			// timeScale change.
			float ResultOfPlayerPlayTime = float.Parse(ActualTimerText.text);

			// A time equal to the stored best does not replace it; the stored value is displayed
			// instead.
			if(ResultOfPlayerPlayTime < PlayerPrefs.GetFloat (BestThirdLevelTimeKey)) {
				PlayerPrefs.SetFloat (BestThirdLevelTimeKey, ResultOfPlayerPlayTime);
				PlayerPrefs.Save ();

				BestTimeText.text = ResultOfPlayerPlayTime.ToString() + " s";
			}
			else {
				BestTimeText.text = PlayerPrefs.GetFloat (BestThirdLevelTimeKey).ToString() + " s";
			}

			Protagonist.GetComponent<WalkAndSwipe>().Enabled = false;
			Protagonist.GetComponent<WalkAndSwipe>().Force = 0;

			// Setting this to "true" makes the fourth level button interactable in the menu.
			PlayerPrefs.SetString(HasCompletedThirdLevel, "true");
			PlayerPrefs.Save ();
		}
	}
}
