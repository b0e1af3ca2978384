/*
 * Spins a speed bonus in place. When the protagonist touches it, the bonus sets the WalkAndSwipe
 * force to 2000, sets IsFaster, then destroys the bonus object.
 */
using UnityEngine;

public class GoFasterBonus : MonoBehaviour
{
	public GameObject Protagonist;

	public GameObject Bonus;

	void Update () {
		transform.Rotate(0, 2.5f, 0);
	}

	void OnTriggerEnter (Collider coll)
	{
		if (coll.name == "Protagonist") {
			Protagonist.GetComponent<WalkAndSwipe>().Force = 2000;
			Protagonist.GetComponent<WalkAndSwipe>().IsFaster = true;
			Destroy(Bonus);
		}
	}
}
