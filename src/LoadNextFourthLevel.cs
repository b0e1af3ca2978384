/*
 * Starts an asynchronous load of FifthLevel when this object starts.
 */
using UnityEngine;
using System.Collections;

public class LoadNextFourthLevel : MonoBehaviour
{	
	IEnumerator Start ()
	{
		// The coroutine waits until the async operation finishes.
		yield return Application.LoadLevelAsync("FifthLevel");
	}
}
