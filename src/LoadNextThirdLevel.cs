/*
 * Starts an asynchronous load of FourthLevel when this object starts.
 */
using UnityEngine;
using System.Collections;

public class LoadNextThirdLevel : MonoBehaviour
{	
	IEnumerator Start () {
		// The coroutine waits until the async operation finishes.
		yield return Application.LoadLevelAsync("FourthLevel");
	}
}
