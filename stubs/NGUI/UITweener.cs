// Stand-in for NGUI's UITweener, the base of its tweens (the NGUI asset can't be had here): once
// played, runs from 0 to 1 over `duration` seconds while enabled and hands each step to the tween.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;

	float elapsed;
	bool playing;

	// Back to the start (the value is applied on the next frame played).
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
		OnUpdate(f);
		if (f >= 1f) playing = false;
	}

	protected abstract void OnUpdate(float factor);
}
