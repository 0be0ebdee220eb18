// Stand-in for the EasyTouch asset's Gesture (the asset can't be had here): one touch, in screen
// pixels, with the object under it (null when none).
using UnityEngine;

public class Gesture
{
	public Vector2 position;
	public Vector2 startPosition;
	public GameObject pickObject;
}
