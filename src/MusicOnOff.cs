/*
 * Shows the music toggle on the main menu and applies the saved choice. The "isOn" PlayerPrefs key
 * holds "Yes" or "No". MusicOn and MusicOff update the buttons, the mute state and the saved
 * value.
 */
using UnityEngine;

public class MusicOnOff : MonoBehaviour	
{	
	public GameObject MusicOnButton;
	public GameObject MusicOffButton;
	
	public AudioSource Music;
	
	private string isMusicOn = "isOn";
	
	void Start ()
	{
		// When the key is unset, neither branch runs. The off button stays hidden and the on
		// button and mute keep their scene settings.
		MusicOffButton.SetActive (false);
		
		if (PlayerPrefs.GetString (isMusicOn) == "Yes") {
			MusicOnButton.SetActive (true);
			MusicOffButton.SetActive (false);
			Music.mute = false;
		}
		else if (PlayerPrefs.GetString (isMusicOn) == "No") {
			MusicOnButton.SetActive (false);
			MusicOffButton.SetActive (true);
			Music.mute = true;
		}
	}
		
	/// <summary>
	/// Public so they can be called from outside, for example by UI events.
	/// </summary>
	public void MusicOff ()
	{
		MusicOnButton.SetActive (false);
		MusicOffButton.SetActive (true);
		Music.mute = true;
		PlayerPrefs.SetString (isMusicOn, "No");
		PlayerPrefs.Save ();
	}
	
	public void MusicOn ()
	{
		MusicOnButton.SetActive (true);
		MusicOffButton.SetActive (false);
		Music.mute = false;
		PlayerPrefs.SetString (isMusicOn, "Yes");
		PlayerPrefs.Save ();
	}
}
