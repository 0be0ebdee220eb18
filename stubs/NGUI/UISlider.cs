// Stand-in for NGUI's UISlider (the NGUI asset can't be had here): a progress bar holding its
// fill value (0..1). Nothing is drawn; the host shows `value`.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public float value;
}
