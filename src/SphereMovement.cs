/*
 * Moves the object's y up and down between 0 and 2.5 using Mathf.PingPong on Time.time, one full
 * cycle every 5 seconds.
 */
using UnityEngine;

public class SphereMovement : MonoBehaviour
{
	public bool DoIt = true;

	void Update ()
	{
		if(DoIt) {
			transform.position = new Vector3(transform.position.x, Mathf.PingPong(Time.time, 2.5f), transform.position.z);
		}
		
		else if(!DoIt) {
			// Removes only this component, leaving the object at its last position.
			Destroy(this);
		}
	}
}
