// Stand-in for NGUI's TweenRotation (the NGUI asset can't be had here): once played, turns its
// object's local euler angles from `from` to `to` over `duration` seconds while enabled.
using UnityEngine;

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor)
	{
		transform.localEulerAngles = Vector3.Lerp(from, to, factor);
	}
}
