using UnityEngine;
using System.Collections;

/// <summary>
/// Loads the fourth level asynchronously at start.
/// </summary>
public class LoadNextThirdLevel : MonoBehaviour
{	
	IEnumerator Start () {
		AsyncOperation async = Application.LoadLevelAsync("FourthLevel");
		yield return async;
	}
}
