/*
 * When the protagonist enters this trigger, its WalkAndSwipe force is zeroed, IsInAir is set and
 * the "Idle" animation plays.
 */
using UnityEngine;

public class Jumpcollider : MonoBehaviour
{
	public GameObject Protagonist;
	
	void OnTriggerEnter (Collider coll)
	{
		if (coll.name == "Protagonist") {
			Protagonist.GetComponent<WalkAndSwipe>().Force = 0;
			Protagonist.GetComponent<WalkAndSwipe>().IsInAir = true;
			Protagonist.GetComponent<Animation>().Play("Idle");
		}
	}
}
