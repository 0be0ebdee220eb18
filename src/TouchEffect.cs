/*
 * Starts an endless linear spin about z and a pingPong scale pulse by 0.8 on this object.
 */
using UnityEngine;

public class TouchEffect : MonoBehaviour {
	
	private float scale = 0.8f;

	void Start () {
		iTween.RotateBy(gameObject, iTween.Hash("z", -1, "time", 1, "easeType", "linear", "loopType", "loop"));
		iTween.ScaleBy(gameObject, iTween.Hash("y", scale, "x", scale, "time", 0.3f, "easeType", "easeOutQuad", "loopType", "pingPong"));
	}
}
