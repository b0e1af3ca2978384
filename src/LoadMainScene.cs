/*
 * Starts loading the "Main" scene asynchronously as soon as this object starts.
 */
using UnityEngine;
using System.Collections;

public class LoadMainScene : MonoBehaviour
{	
	IEnumerator Start ()
	{
		// Unity runs an IEnumerator Start as a coroutine that waits on the load.
		yield return Application.LoadLevelAsync("Main");
	}
}
