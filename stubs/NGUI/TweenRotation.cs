// Stand-in for NGUI's TweenRotation (the NGUI asset can't be had here): once played, turns its
// object's local euler angles from `from` to `to` over `duration` seconds while enabled.
using UnityEngine;

public class TweenRotation : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;
	public float duration = 1f;

	float elapsed;
	bool playing;

	// Back to the start of the turn (the value is applied on the next frame played).
	public void Reset()
	{
		elapsed = 0f;
	}

	public void PlayForward()
	{
		enabled = true;
		playing = true;
	}

	void Update()
	{
		if (!playing) return;
		elapsed += Time.deltaTime;
		float f = duration <= 0f ? 1f : Mathf.Clamp01(elapsed / duration);
		transform.localEulerAngles = Vector3.Lerp(from, to, f);
		if (f >= 1f) playing = false;
	}
}
