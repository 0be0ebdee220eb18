/*
 * Turns on a vehicle's forceShift while one of its colliders is inside this trigger, and schedules
 * StopForceShift for one second after the collider leaves.
 */
using UnityEngine;

public class AccelerateTrigger : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		MotorControl motor = other.gameObject.transform.root.GetComponent<MotorControl>();
		if (motor && !motor.crash)
		{
			// Cancelling a pending StopForceShift means re-entering within that second keeps
			// forceShift on.
			if (motor.IsInvoking("StopForceShift"))
			{
				motor.CancelInvoke("StopForceShift");
			}
			motor.forceShift = true;
		}
	}

	private void OnTriggerExit(Collider other)
	{
		MotorControl motor = other.gameObject.transform.root.GetComponent<MotorControl>();
		if (motor)
		{
			motor.Invoke("StopForceShift", 1f);
		}
	}
}
