// Stand-in for NGUI's TweenAlpha (the NGUI asset can't be had here): once played, fades the
// UILabel on its object from `from` to `to` over `duration` seconds while enabled.
using UnityEngine;

public class TweenAlpha : MonoBehaviour
{
	public float from = 1f;
	public float to = 1f;
	public float duration = 1f;

	float elapsed;
	bool playing;

	// Back to the start of the fade (the value is applied on the next frame played).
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
		UILabel label = GetComponent<UILabel>();
		if (label != null) label.alpha = Mathf.Lerp(from, to, f);
		if (f >= 1f) playing = false;
	}
}
