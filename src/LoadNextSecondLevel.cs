/*
 * Starts an asynchronous load of ThirdLevel when this object starts.
 */
using UnityEngine;
using System.Collections;

public class LoadNextSecondLevel : MonoBehaviour
{	
	IEnumerator Start ()
	{
		// The coroutine waits until the async operation finishes.
		yield return Application.LoadLevelAsync("ThirdLevel");
	}
}
