using UnityEngine;
using System.Collections;

/// <summary>
/// Loads the third level asynchronously at start.
/// </summary>
public class LoadNextSecondLevel : MonoBehaviour
{	
	IEnumerator Start ()
	{
		
		AsyncOperation async = Application.LoadLevelAsync("ThirdLevel");
		
		yield return async;
	}
}
