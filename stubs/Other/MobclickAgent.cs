// Stand-in for Umeng's MobclickAgent analytics (an outside service that can't be had here): an
// event is printed instead of sent.
using UnityEngine;

public static class MobclickAgent
{
	public static void onEvent(string id)
	{
		Engine.Print("event: " + id);
	}
}
