/*
 * Starts an asynchronous load of SixthLevel when this object starts.
 */
using UnityEngine;
using System.Collections;

public class LoadNextFifthLevel : MonoBehaviour
{	
	IEnumerator Start ()
	{
		// The coroutine waits until the async operation finishes.
		yield return Application.LoadLevelAsync("SixthLevel");
	}
}
