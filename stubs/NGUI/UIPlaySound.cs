// Stand-in for NGUI's UIPlaySound (the NGUI asset can't be had here): plays its clip at its
// volume when its object is clicked (the click arrives as the OnClick message).
using UnityEngine;

public class UIPlaySound : MonoBehaviour
{
	public AudioClip clip;
	public float volume = 1f;

	void OnClick()
	{
		NGUITools.PlaySound(clip, volume);
	}
}
