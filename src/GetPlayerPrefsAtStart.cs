/*
 * Builds the level menu's lock state from PlayerPrefs. Awake increments and saves a launch counter
 * before Start runs. Start makes every level button from the second to the ninth non-interactable,
 * then re-enables each one whose preceding level's completion flag reads "true".
 */
using UnityEngine;
using UnityEngine.UI;

public class GetPlayerPrefsAtStart : MonoBehaviour
{
	public Button SecondLevelBTN;
	public Button ThirdLevelBTN;
	public Button FourthLevelBTN;
	public Button FifthLevelBTN;
	public Button SixthLevelBTN;
	public Button SeventhLevelBTN;
	public Button EightLevelBTN;
	public Button NineLevelBTN;

	private int LaunchesCount;

	void Awake()
	{
		LaunchesCount = PlayerPrefs.GetInt ("LaunchesCount", 0);
		LaunchesCount++;
		PlayerPrefs.SetInt ("LaunchesCount", LaunchesCount);
		PlayerPrefs.Save ();

		Debug.Log (LaunchesCount);
	}

	void Start ()
	{
		// All buttons are locked first, so a button is only enabled when its flag is explicitly
		// set.
		SecondLevelBTN.interactable = false;
		ThirdLevelBTN.interactable = false;
		FourthLevelBTN.interactable = false;
		FifthLevelBTN.interactable = false;
		SixthLevelBTN.interactable = false;
		SeventhLevelBTN.interactable = false;
		EightLevelBTN.interactable = false;
		NineLevelBTN.interactable = false;

		// An unset key returns an empty string, not "true", so the button stays locked. Each
		// button depends only on the level right before it.
		if (PlayerPrefs.GetString ("HasCompletedFirstLevel") == "true") {
			SecondLevelBTN.interactable = true;
		}
		if (PlayerPrefs.GetString ("HasCompletedSecondLevel") == "true") {
			ThirdLevelBTN.interactable = true;
		}
		if (PlayerPrefs.GetString ("HasCompletedThirdLevel") == "true") {
			FourthLevelBTN.interactable = true;
		}
		if (PlayerPrefs.GetString ("HasCompletedFourthLevel") == "true") {
			FifthLevelBTN.interactable = true;
		}
		if (PlayerPrefs.GetString ("HasCompletedFifthLevel") == "true") {
			SixthLevelBTN.interactable = true;
		}
		if (PlayerPrefs.GetString ("HasCompletedSixthLevel") == "true") {
			SeventhLevelBTN.interactable = true;
		}
		if (PlayerPrefs.GetString ("HasCompletedSeventhLevel") == "true") {
			EightLevelBTN.interactable = true;
		}
		if (PlayerPrefs.GetString ("HasCompletedEightLevel") == "true") {
			NineLevelBTN.interactable = true;
		}
	}
}
