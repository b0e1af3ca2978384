/*
 * Spins the object 2.5 degrees about Y every frame and bobs it between its starting height and
 * MaxHeight, moving a fixed distance per frame.
 */
using UnityEngine;

public class BonusMovementForLoading : MonoBehaviour {
	private float Ping;
	private bool IsAtMax = false;
	private float MinHeight = -1.5f;
	public float MaxHeight = -0.5f;
	public float FPS = 60f;

	public float Timer;

	void Start () {
		// Step per frame: a start of -1.5 with MaxHeight -0.5 and FPS 60 gives 1/60, so a rise
		// takes 60 frames whatever the real frame rate is.
		Ping = (MaxHeight - transform.position.y) / FPS;
		MinHeight = transform.position.y;
	}

	void Update () {
		transform.Rotate (0f, 2.5f, 0f);
		transform.position = new Vector3(transform.position.x, Pong(transform.position.y), transform.position.z);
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

}
