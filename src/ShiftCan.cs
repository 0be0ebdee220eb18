/*
 * A pickup that adds shiftVolume to a touching bike's powerShift, clamped to 0..100, spawns
 * particle and hides itself for one second.
 */
using UnityEngine;

public class ShiftCan : MonoBehaviour {

	public float shiftVolume;
	public GameObject particle;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter(Collider other)
	{
		MotorControl motorControl = other.gameObject.transform.root.GetComponent<MotorControl>();

		if(motorControl)
		{
			motorControl.powerShift = Mathf.Clamp(motorControl.powerShift + shiftVolume, 0, 100);
			Instantiate(particle, transform.position, transform.rotation);
			gameObject.SetActive(false);
			// Invoke still fires after the object is deactivated, which is what brings the pickup
			// back.
			Invoke("Reborn", 1);
		}
	}
	void Reborn()
	{
		gameObject.SetActive(true);
	}
}
