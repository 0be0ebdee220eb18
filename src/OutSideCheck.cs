/*
 * Resets any bike that collides with this object, found through the collider's root MotorInput,
 * unless that bike's MotorControl reports a crash.
 */
using UnityEngine;

public class OutSideCheck : MonoBehaviour {

	void OnCollisionEnter(Collision other)
	{
		MotorInput motorInput = other.transform.root.gameObject.GetComponent<MotorInput>();
		if(motorInput)
		{
			if(!motorInput.GetComponent<MotorControl>().crash)
				motorInput.Reset();
		}
	}
}
