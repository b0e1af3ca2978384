/*
 * Starts an asynchronous load of SeventhLevel when this object starts.
 */
using UnityEngine;
using System.Collections;

public class LoadNextSixthLevel : MonoBehaviour
{	
	IEnumerator Start ()
	{
		// The coroutine waits until the async operation finishes.
		yield return Application.LoadLevelAsync("SeventhLevel");
	}
}
