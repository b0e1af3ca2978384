/*
 * Starts the run the first time the collider named Protagonist enters: it stops the particles,
 * enables the WalkAndSwipe timer, clears SphereMovement.DoIt and removes StartIMG.
 */
using UnityEngine;

public class EnterCollider : MonoBehaviour {
	public GameObject Protagonist;
	public GameObject Sphere;
	public GameObject StartIMG;
	public ParticleSystem StartParticle;

	void Start () {
		StartParticle.Play ();
	}
	
	void OnTriggerEnter (Collider coll) {
		if (coll.name == "Protagonist") {
			StartParticle.Stop ();
			Protagonist.GetComponent<WalkAndSwipe>().EnableTimer = true;
			Sphere.GetComponent<SphereMovement>().DoIt = false;
			Destroy (StartIMG);
			// Removing only this component stops any further triggers.
			Destroy (this);
		}
	}
}
