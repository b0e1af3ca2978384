/*
 * Spins the object and bobs it between its start height and MaxHeight, except in scenes named
 * SixthLevel and SeventhLevel, where it stays still. When the collider named Protagonist enters
 * the trigger, it pushes that body up, zeroes WalkAndSwipe.Force, marks the player airborne, plays
 * Idle and destroys Bonus.
 */
using UnityEngine;

public class BonusTaken : MonoBehaviour {

	public GameObject Protagonist;
	public GameObject Bonus;

	private float Ping;
	private bool IsAtMax = false;
	private float MinHeight = -2.5f;
	public float MaxHeight = -0.15f;
	public float FPS = 60f;

	void Start () {
		Ping = (MaxHeight - transform.position.y) / FPS;
		MinHeight = transform.position.y;
	}

	void Update () {
		if (Application.loadedLevelName != "SixthLevel" && Application.loadedLevelName != "SeventhLevel") {
			transform.position = new Vector3 (transform.position.x, Pong (transform.position.y), transform.position.z);
			transform.Rotate (0f, 2.5f, 0f);
		}
	}

	private float Pong (float LocY) {
		float NewLocY = LocY + Ping;

		if (NewLocY > MaxHeight) {
			IsAtMax = true;
		} else if (NewLocY < MinHeight) {
			IsAtMax = false;
		}

		if (IsAtMax) {
			return LocY - Ping;
		} else {
			return NewLocY;
		}
	}

	void OnTriggerEnter (Collider coll) {
		if (coll.name == "Protagonist") {
			// The force is scaled by the frame time: at 1/60 s it comes to about 833 upward, so
			// the push changes with the frame rate.
			coll.GetComponent<Rigidbody>().AddForce (Vector2.up * 50000f * Time.deltaTime);
			Protagonist.GetComponent<WalkAndSwipe> ().Force = 0f;
			Protagonist.GetComponent<WalkAndSwipe> ().IsInAir = true;
			Protagonist.GetComponent<Animation> ().Play ("Idle");
			Destroy (Bonus);
		}
	}
}
