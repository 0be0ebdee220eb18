// Stand-in for NGUI's NGUITools (the NGUI asset can't be had here): only PlaySound, which prints
// the sound played.
using UnityEngine;

public static class NGUITools
{
	public static void PlaySound(AudioClip clip, float volume)
	{
		if (clip == null) return;
		Engine.Print("sound: " + clip.name);
	}
}
