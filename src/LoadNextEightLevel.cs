using UnityEngine;
using System.Collections;

/// <summary>
/// Loads the ninth level asynchronously at start.
/// </summary>
public class LoadNextEightLevel : MonoBehaviour
{	
	IEnumerator Start ()
	{
		
		AsyncOperation async = Application.LoadLevelAsync("NineLevel");
		
		yield return async;
	}
}
