/*
 * Applies the saved music setting inside a level. Both toggle buttons are hidden at start, and
 * only a saved "No" mutes the music. MusicOn and MusicOff show a button, set mute and save "Yes"
 * or "No" under the shared "isOn" key.
 */
using UnityEngine;

public class MusicOnOffForLevels : MonoBehaviour
{
	public GameObject MusicOnButton;
	public GameObject MusicOffButton;
	
	public AudioSource Music;
	
	private string isMusicOn = "isOn";
	
	void Start ()
	{
		MusicOffButton.SetActive (false);
		MusicOnButton.SetActive (false);
		
		// "Yes" or an unset key leaves the music's scene mute state unchanged.
		if (PlayerPrefs.GetString (isMusicOn) == "No") {
			Music.mute = true;
		}
	}
		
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
