/*
 * Starts an asynchronous load of NineLevel when this object starts.
 */
using UnityEngine;
using System.Collections;

public class LoadNextEightLevel : MonoBehaviour
{	
	IEnumerator Start ()
	{
		// The coroutine waits until the async operation finishes.
		yield return Application.LoadLevelAsync("NineLevel");
	}
}
