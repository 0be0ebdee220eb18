// Stand-in for the EasyTouch asset's EasyTouch class (the asset can't be had here): the static
// touch events the scripts subscribe to. Nothing reads a touch screen; the host raises them.
public static class EasyTouch
{
	public delegate void TouchStartHandler(Gesture gesture);
	public delegate void TouchUpHandler(Gesture gesture);

	public static event TouchStartHandler On_TouchStart;
	public static event TouchUpHandler On_TouchUp;

	// Host hook: a finger went down.
	public static void RaiseTouchStart(Gesture gesture)
	{
		TouchStartHandler handler = On_TouchStart;
		if (handler != null) handler(gesture);
	}

	// Host hook: a finger went up.
	public static void RaiseTouchUp(Gesture gesture)
	{
		TouchUpHandler handler = On_TouchUp;
		if (handler != null) handler(gesture);
	}
}
