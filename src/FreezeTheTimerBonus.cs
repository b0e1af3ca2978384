/*
 * Makes a bonus bob up and down, except in SixthLevel and SeventhLevel. When the protagonist
 * touches it, the bonus stops the WalkAndSwipe timer, sets IsTimeFreezed, shows the freeze image
 * and destroys the bonus object.
 */
using UnityEngine;

public class FreezeTheTimerBonus : MonoBehaviour
{
	public GameObject Protagonist;
	public GameObject Bonus;
	public GameObject FreezeTheTimeIMG;

	private float Ping;
	private bool IsAtMax;
	
	private float MinHeight = -1.5f;
	public float MaxHeight = -0.15f;
	public float FPS = 60;

	void Start ()
	{
		FreezeTheTimeIMG.SetActive(false);
		// The step per frame is the start-to-top distance divided by FPS. For example, starting at
		// -1.5 with a top of -0.15 and FPS 60 gives 0.0225 per Update call, not scaled by
		// deltaTime.
		Ping = (MaxHeight - transform.position.y) / FPS;
		MinHeight = transform.position.y;
	}

	void Update()
	{
		if(Application.loadedLevelName != "SixthLevel" && Application.loadedLevelName != "SeventhLevel") {
			transform.position = new Vector3(transform.position.x, Pong(transform.position.y), transform.position.z);
		}
	}

	/// <summary>
	/// Moves up by Ping until the next step would pass MaxHeight, then moves down until it would
	/// drop below the starting height.
	/// </summary>
	float Pong(float LocY)
	{
		float NewLocY = LocY + Ping;
		if (NewLocY > MaxHeight)
			IsAtMax = true;
		else if (NewLocY < MinHeight)
			IsAtMax = false;
		return IsAtMax ? LocY - Ping : NewLocY;
	}

	void OnTriggerEnter (Collider coll)
	{
		if (coll.name == "Protagonist") {
			Protagonist.GetComponent<WalkAndSwipe>().EnableTimer = false;
			Protagonist.GetComponent<WalkAndSwipe>().IsTimeFreezed = true;
			FreezeTheTimeIMG.SetActive(true);
			Destroy(Bonus);
		}
	}
}
