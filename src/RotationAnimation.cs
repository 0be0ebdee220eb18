/*
 * Spins the object by animationSpeed degrees every frame about the chosen axis, so the turn rate
 * depends on the frame rate.
 */
using UnityEngine;

public class RotationAnimation : MonoBehaviour
{
	public AxisnType axisnType;

	public float animationSpeed = 1f;

	private void Update()
	{
		switch (axisnType)
		{
		case AxisnType.x:
			// Rotate turns about the local x axis; the y and z cases add to the world Euler
			// angles.
			transform.Rotate(animationSpeed, 0f, 0f);
			break;
		case AxisnType.y:
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + animationSpeed, transform.eulerAngles.z);
			break;
		case AxisnType.z:
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z + animationSpeed);
			break;
		}
	}
}
