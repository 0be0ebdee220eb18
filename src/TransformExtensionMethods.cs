using UnityEngine;

/// <summary>
/// Changes one coordinate of a transform and keeps the other two.
/// </summary>
public static class TransformExtensionMethods {

	public static void SetPositionY(this Transform transform, float y) {
		Vector3 position = transform.position;
		transform.position = new Vector3(position.x, y, position.z);
	}

	public static void SetLocalPositionX(this Transform transform, float x) {
		Vector3 localPosition = transform.localPosition;
		transform.localPosition = new Vector3(x, localPosition.y, localPosition.z);
	}
}
