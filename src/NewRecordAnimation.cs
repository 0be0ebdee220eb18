/*
 * Punches this object's scale over 2 seconds while the background and inner objects spin endlessly
 * in opposite directions about z, with a 5-second loop.
 */
using UnityEngine;

public class NewRecordAnimation : MonoBehaviour
{
	public GameObject backGround;

	public GameObject inSide;

	public void ShowNewRecord()
	{
		iTween.PunchScale(gameObject, iTween.Hash("x", 4f, "y", 4f, "time", 2f));
		iTween.RotateBy(backGround, iTween.Hash("z", -1, "time", 5, "easeType", "linear", "loopType", "loop"));
		iTween.RotateBy(inSide, iTween.Hash("z", 1, "time", 5, "easeType", "linear", "loopType", "loop"));
	}
}
