/*
 * Starts an asynchronous load of EightLevel when this object starts.
 */
using UnityEngine;
using System.Collections;

public class LoadNextSeventhLevel : MonoBehaviour
{	
	IEnumerator Start ()
	{
		// The coroutine waits until the async operation finishes.
		yield return Application.LoadLevelAsync("EightLevel");
	}
}
