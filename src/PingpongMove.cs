/*
 * Slides the object along local x between its start position and 20 units to the right.
 */
using UnityEngine;

public class PingpongMove : MonoBehaviour
{
	private float localPosX;

	private void Start()
	{
		localPosX = transform.localPosition.x;
	}

	private void Update()
	{
		// PingPong(t·40, 20) takes 0.5 s each way.
		transform.SetLocalPositionX(localPosX + Mathf.PingPong(Time.time * 40f, 20f));
	}
}
