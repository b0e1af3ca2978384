/*
 * Bobs and spins an in-air bonus. On contact with the protagonist, the camera is lifted to y 35,
 * pitched 70 degrees and widened to 90 FOV, and IsInTheAir is set. While IsInTheAir is set, Update
 * counts Timer down once per frame. At -400 it restores a per-scene camera position, FOV 73.2 and
 * the pitch, then destroys the bonus.
 */
using UnityEngine;

public class GoInAir : MonoBehaviour
{
	public Camera MainCamera;
	
	public GameObject Bonus;

	private float Ping;
	private bool IsAtMax;

	public bool IsInTheAir;
	public float Timer;

	private float MinHeight = -1.5f;
	public float MaxHeight = -0.5f;
	public float FPS = 60;

	void Start ()
	{
		Ping = (MaxHeight - transform.position.y) / FPS;
		MinHeight = transform.position.y;
	}

	void Update()
	{	
		transform.position = new Vector3(transform.position.x, Pong(transform.position.y), transform.position.z);
		transform.Rotate(0, 2.5f, 0);
		
		if(IsInTheAir) {
			// The bonus collider stops being a trigger once flight begins, so it cannot fire
			// OnTriggerEnter again.
			Bonus.GetComponent<CapsuleCollider>().isTrigger = false;
			Timer--;
		}
		
		// Exact equality is required. From a start of 0, it is reached after 400 flying frames.
		if(Timer == -400) {
			
			// Scenes not listed here keep the raised camera position set on entry.
			if(Application.loadedLevelName == "SecondLevel" || Application.loadedLevelName == "EightLevel" || Application.loadedLevelName == "NineLevel") {	
				MainCamera.transform.localPosition = new Vector3(0.03f, 1.6f, -1.23f);
			}
			else if(Application.loadedLevelName == "ThirdLevel" || Application.loadedLevelName == "FifthLevel") {
				MainCamera.transform.localPosition = new Vector3(0.03f, 1.62f, -1.714005f);
			}
			else if(Application.loadedLevelName == "FourthLevel") {
				MainCamera.transform.localPosition = new Vector3(0, 1.7f, -1.7f);
			}
			
			MainCamera.fieldOfView = 73.2f;
			
			// Undoes the +70 pitch applied in OnTriggerEnter.
			MainCamera.transform.Rotate(-70, 0, 0);
			
			Destroy(Bonus);
		}
	}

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
			MainCamera.transform.position = new Vector3(MainCamera.transform.position.x, 35, MainCamera.transform.position.z);
			MainCamera.transform.Rotate(70, 0, 0);
			MainCamera.fieldOfView = 90;
			IsInTheAir = true;
		}
	}
}
