/*
 * Runs in the loading scenes. Each frame it checks which loader scene is open and whether its
 * target level has fully streamed, then loads that level. Because loadedLevelName holds a single
 * name, at most one branch can match in a frame.
 */
using UnityEngine;

public class LoadLevelsLoading : MonoBehaviour
{
	void Update ()
	{
		// GetStreamProgressForLevel returns 1 once the level's data is available, so loading waits
		// until then.
		if(Application.loadedLevelName == "LoadFirstLevel" && Application.GetStreamProgressForLevel("FirstLevel") == 1f) {
			Application.LoadLevel("FirstLevel");
		}
		
		if(Application.loadedLevelName == "LoadSecondLevel" && Application.GetStreamProgressForLevel("SecondLevel") == 1f) {
			Application.LoadLevel("SecondLevel");
		}
		
		if(Application.loadedLevelName == "LoadThirdLevel" && Application.GetStreamProgressForLevel("ThirdLevel") == 1f) {
			Application.LoadLevel("ThirdLevel");
		}
		
		if(Application.loadedLevelName == "LoadFourthLevel" && Application.GetStreamProgressForLevel("FourthLevel") == 1f) {
			Application.LoadLevel("FourthLevel");
		}
		
		// Branch order does not matter, since the scene-name checks are mutually exclusive.
		if(Application.loadedLevelName == "LoadEightLevel" && Application.GetStreamProgressForLevel("EightLevel") == 1f) {
			Application.LoadLevel("EightLevel");
		}
		
		if(Application.loadedLevelName == "LoadFifthLevel" && Application.GetStreamProgressForLevel("FifthLevel") == 1f) {
			Application.LoadLevel("FifthLevel");
		}
		
		if(Application.loadedLevelName == "LoadSixthLevel" && Application.GetStreamProgressForLevel("SixthLevel") == 1f) {
			Application.LoadLevel("SixthLevel");
		}
		
		if(Application.loadedLevelName == "LoadSeventhLevel" && Application.GetStreamProgressForLevel("SeventhLevel") == 1f) {
			Application.LoadLevel("SeventhLevel");
		}

		if(Application.loadedLevelName == "LoadNineLevel" && Application.GetStreamProgressForLevel("NineLevel") == 1f) {
			Application.LoadLevel("NineLevel");
		}
	}
}
