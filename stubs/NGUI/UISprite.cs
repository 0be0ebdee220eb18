// Stand-in for NGUI's UISprite (the NGUI asset can't be had here): a sprite widget known by its
// sprite name, tint colour and draw depth. Nothing is drawn; the host shows `spriteName`.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public Color color = Color.white;
	public string spriteName = "";
	public int depth;
}
