/*
 * Replays the showIcon rotation tween from its start whenever this object is enabled.
 */
using UnityEngine;

public class GameHelpMenuController : MonoBehaviour {

	public GameObject showIcon;

	void OnEnable(){
		showIcon.GetComponent<TweenRotation>().Reset();
		showIcon.GetComponent<TweenRotation>().PlayForward();
	}
}
