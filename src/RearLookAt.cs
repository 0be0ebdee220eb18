using UnityEngine;

public class RearLookAt : MonoBehaviour {

	public Transform target;

	// Update is called once per frame
	void Update ()
	{
		Vector3 relativePos = transform.localPosition - target.localPosition;
		// Forward points from the target toward this object, away from the target.
		Quaternion rotation = Quaternion.LookRotation(relativePos);
		transform.localRotation = rotation;
	}
}
