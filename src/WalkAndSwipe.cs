using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Protagonist's controller: walks forward on its own, turns 90 degrees on a horizontal swipe
/// and times the run into ActualTimerText, which the exits read back.
/// </summary>
public class WalkAndSwipe : MonoBehaviour
{
	public Text ActualTimerText;

	public float Force = 1000;
	public bool Enabled = true;
	public bool EnableTimer;

	public bool IsInAir;
	public bool IsFaster;
	public bool IsTimeFreezed;

	public float FasterDuration = 5;
	public float TimeFreezedDuration = 5;

	private float WalkForce;
	private float RunTime;
	private float FasterTime;
	private float TimeFreezedTime;
	private Vector3 SwipeStart;

	void Start ()
	{
		WalkForce = Force;
	}

	void Update ()
	{
		// Scaled time, so a timeScale of 0 (the pause menu, the exits) stops the timer.
		if (EnableTimer) {
			RunTime += Time.deltaTime;
			ActualTimerText.text = RunTime.ToString("F2");
		}

		// The bonuses only set the flags; their ends are counted here.
		if (IsFaster && HasEnded(ref FasterTime, FasterDuration)) {
			IsFaster = false;
			Force = WalkForce;
		}
		if (IsTimeFreezed && HasEnded(ref TimeFreezedTime, TimeFreezedDuration)) {
			IsTimeFreezed = false;
			EnableTimer = true;
		}

		if (!Enabled) {
			return;
		}
		if (!IsInAir) {
			GetComponent<Rigidbody>().AddForce(transform.forward * Force * Time.deltaTime);
		}

		if (Input.GetMouseButtonDown(0)) {
			SwipeStart = Input.mousePosition;
		}
		if (Input.GetMouseButtonUp(0)) {
			float SwipeX = Input.mousePosition.x - SwipeStart.x;
			if (Mathf.Abs(SwipeX) > Mathf.Abs(Input.mousePosition.y - SwipeStart.y)) {
				transform.Rotate(0, SwipeX > 0 ? 90 : -90, 0);
			}
		}
	}

	/// <summary>
	/// Counts a bonus's time; once its duration is over, the count starts again for the next one.
	/// </summary>
	bool HasEnded(ref float BonusTime, float Duration)
	{
		BonusTime += Time.deltaTime;
		if (BonusTime < Duration) {
			return false;
		}
		BonusTime = 0;
		return true;
	}

	/// <summary>
	/// Landing ends a jump, and the walk goes on with the walking force.
	/// </summary>
	void OnCollisionEnter (Collision coll)
	{
		if (IsInAir) {
			IsInAir = false;
			Force = WalkForce;
		}
	}
}
