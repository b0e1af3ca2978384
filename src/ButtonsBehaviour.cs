/*
 * Drives the main menu by enabling one canvas at a time and toggling the images that belong to it.
 * Start shows only the main canvas, and the public methods step between main, levels, the second
 * levels page, instructions and bonus instructions, while Escape walks back one screen. LoadLevel
 * shows an ad when one is ready and then loads the named scene. The Escape branches repeat the
 * matching Back methods, so changing what a screen shows means keeping both places in step.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ButtonsBehaviour : MonoBehaviour {

	public Canvas MainCanvas;
	public Canvas LevelsCanvas;
	public Canvas Levels_2Canvas;
	public Canvas InstructionsCanvas;
	public Canvas InstructionsBonusCanvas;

	public GameObject LevelsImage;
	public GameObject Hand_1Image;
	public GameObject Hand_2Image;
	public GameObject Hand_3Image;
	public GameObject Bonus_1;
	public GameObject Bonus_2;
	public GameObject Bonus_3;
	public GameObject Bonus_4;
	public GameObject LogoImge;

	public float Timer = 400f;

	// Use this for initialization
	void Start () {
		// Ads are set up here so a later LoadLevel call can show one; the second argument leaves
		// test mode off.
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		// Only the main canvas starts enabled; the images of the other screens are hidden here,
		// whatever their state in the scene.
		MainCanvas.enabled = true;
		LevelsCanvas.enabled = false;
		Levels_2Canvas.enabled = false;
		InstructionsCanvas.enabled = false;
		InstructionsBonusCanvas.enabled = false;
		LevelsImage.gameObject.SetActive (false);
		Hand_1Image.gameObject.SetActive (false);
		Hand_2Image.gameObject.SetActive (false);
		Hand_3Image.gameObject.SetActive (false);
		Bonus_1.gameObject.SetActive (false);
		Bonus_2.gameObject.SetActive (false);
		Bonus_3.gameObject.SetActive (false);
		Bonus_4.gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// GetKeyDown is true only on the frame the key goes down, so one press steps back one
		// screen, and quits only from the main canvas.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Branches are checked in order, so if two canvases were enabled at once, the earlier
			// one decides what Escape does.
			if (MainCanvas.enabled == true) {
				Application.Quit ();
			} else if (LevelsCanvas.enabled == true) {
				MainCanvas.enabled = true;
				LevelsCanvas.enabled = false;
				LevelsImage.gameObject.SetActive (false);
				LogoImge.gameObject.SetActive (true);
			} else if (InstructionsCanvas.enabled == true) {
				MainCanvas.enabled = true;
				InstructionsCanvas.enabled = false;
				LogoImge.gameObject.SetActive (true);
				Hand_1Image.gameObject.SetActive (false);
				Hand_2Image.gameObject.SetActive (false);
				Hand_3Image.gameObject.SetActive (false);
			} else if (InstructionsBonusCanvas.enabled == true) {
				InstructionsCanvas.enabled = true;
				Hand_1Image.gameObject.SetActive (true);
				Hand_2Image.gameObject.SetActive (true);
				Hand_3Image.gameObject.SetActive (true);
				InstructionsBonusCanvas.enabled = false;
				Bonus_1.gameObject.SetActive (false);
				Bonus_2.gameObject.SetActive (false);
				Bonus_3.gameObject.SetActive (false);
				Bonus_4.gameObject.SetActive (false);
			}
		}
	}

	public void ShowLevels () {
		MainCanvas.enabled = false;
		LevelsCanvas.enabled = true;
		LevelsImage.gameObject.SetActive (true);
		LogoImge.gameObject.SetActive (false);
	}

	public void ShowInstructionsCanvas () {
		MainCanvas.enabled = false;
		InstructionsCanvas.enabled = true;
		LogoImge.gameObject.SetActive (false);
		Hand_1Image.gameObject.SetActive (true);
		Hand_2Image.gameObject.SetActive (true);
		Hand_3Image.gameObject.SetActive (true);
	}

	public void ShowInstructionsBonusCanvas () {
		InstructionsCanvas.enabled = false;
		InstructionsBonusCanvas.enabled = true;
		Hand_1Image.gameObject.SetActive (false);
		Hand_2Image.gameObject.SetActive (false);
		Hand_3Image.gameObject.SetActive (false);
		Bonus_1.gameObject.SetActive (true);
		Bonus_2.gameObject.SetActive (true);
		Bonus_3.gameObject.SetActive (true);
		Bonus_4.gameObject.SetActive (true);
	}

	public void Back () {
		MainCanvas.enabled = true;
		LevelsCanvas.enabled = false;
		LevelsImage.gameObject.SetActive (false);
		LogoImge.gameObject.SetActive (true);
	}

	/// <summary>
	/// Only the canvases swap here; LevelsImage and the logo stay as ShowLevels left them.
	/// </summary>
	public void BackFromLevel2_Canvas () {
		LevelsCanvas.enabled = true;
		Levels_2Canvas.enabled = false;
	}

	public void ShowLevel_2Canvas () {
		LevelsCanvas.enabled = false;
		Levels_2Canvas.enabled = true;
	}

	public void BackFromInstructions () {
		MainCanvas.enabled = true;
		InstructionsCanvas.enabled = false;
		LogoImge.gameObject.SetActive (true);
		Hand_1Image.gameObject.SetActive (false);
		Hand_2Image.gameObject.SetActive (false);
		Hand_3Image.gameObject.SetActive (false);
	}

	public void BackFromInstructionsBonus () {
		InstructionsCanvas.enabled = true;
		Hand_1Image.gameObject.SetActive (true);
		Hand_2Image.gameObject.SetActive (true);
		Hand_3Image.gameObject.SetActive (true);
		InstructionsBonusCanvas.enabled = false;
		Bonus_1.gameObject.SetActive (false);
		Bonus_2.gameObject.SetActive (false);
		Bonus_3.gameObject.SetActive (false);
		Bonus_4.gameObject.SetActive (false);
	}
	
	public void QuitTheGame () {
		Application.Quit ();
	}

	public void RateTheGame () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.TelteRen.Maze3D");
	}

	public void LoadLevel (string Level) {
		// The ad is requested before the load check, so it can show even when the scene is not
		// ready and nothing loads.
		if (Advertisement.IsReady (null)) {
			Advertisement.Show (null, null);
		}
		// Loads only once the scene is fully streamed (progress 1); at any lower progress this
		// call loads nothing.
		if (Application.GetStreamProgressForLevel (Level) == 1) {
			Application.LoadLevel (Level);
		}
	}
}
