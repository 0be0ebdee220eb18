// Stand-in for NGUI's UILabel (the NGUI asset can't be had here): a text widget with a colour;
// alpha is the colour's alpha. Nothing is drawn; the host shows `text`.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;

	public float alpha
	{
		get { return color.a; }
		set { Color c = color; c.a = value; color = c; }
	}
}
