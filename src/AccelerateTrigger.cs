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
		// Using the root lets any child collider of the bike set off the trigger.
		MotorControl component = other.gameObject.transform.root.GetComponent<MotorControl>();
		if ((bool)component && !component.crash)
		{
			// Leaving an earlier zone schedules StopForceShift. Cancelling it keeps the boost on
			// while inside this zone.
			if (component.IsInvoking("StopForceShift"))
			{
				component.CancelInvoke("StopForceShift");
			}
			component.forceShift = true;
		}
	}

	private void OnTriggerExit(Collider other)
	{
		MotorControl component = other.gameObject.transform.root.GetComponent<MotorControl>();
		if ((bool)component)
		{
			// The boost lasts 1 second after the bike leaves. The crash state is not checked here.
			component.Invoke("StopForceShift", 1f);
		}
	}
}
