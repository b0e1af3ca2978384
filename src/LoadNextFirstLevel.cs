/*
 * Starts an asynchronous load of SecondLevel when this object starts.
 */
using UnityEngine;
using System.Collections;

public class LoadNextFirstLevel : MonoBehaviour
{	
	IEnumerator Start ()
	{
		// The coroutine waits until the async operation finishes.
		yield return Application.LoadLevelAsync("SecondLevel");
	}
}
