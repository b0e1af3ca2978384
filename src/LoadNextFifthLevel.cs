using UnityEngine;
using System.Collections;

/// <summary>
/// Loads the sixth level asynchronously at start.
/// </summary>
public class LoadNextFifthLevel : MonoBehaviour
{	
	IEnumerator Start ()
	{
		
		AsyncOperation async = Application.LoadLevelAsync("SixthLevel");
		
		yield return async;
	}
}
