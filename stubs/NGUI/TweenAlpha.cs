// Stand-in for NGUI's TweenAlpha (the NGUI asset can't be had here): once played, fades the
// UILabel on its object from `from` to `to` over `duration` seconds while enabled.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float factor)
	{
		UILabel label = GetComponent<UILabel>();
		if (label != null) label.alpha = Mathf.Lerp(from, to, factor);
	}
}
