/*
 * Turns the object 2.5 degrees about y each frame, only while the instructions canvas is enabled.
 */
using UnityEngine;
using UnityEngine.UI;


public class RotateBonusForInstructions : MonoBehaviour
{
	public Canvas InstructionsBonusCanvas;
	
	void Update ()
	{
		if (InstructionsBonusCanvas.enabled) {
			transform.Rotate(0, 2.5f, 0);
		}
	}
}
