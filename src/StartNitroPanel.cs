/*
 * Shows a start-nitro panel with one button for each nitro type the player still owns, using
 * counts from GameMenuValue. The buttons are placed according to how many are available. If none
 * are available, the panel hides at once; otherwise it hides itself after hideTime seconds.
 */
using System.Collections.Generic;
using UnityEngine;

public class StartNitroPanel : MonoBehaviour
{
	public GameObject startNitro10SecButton;
	public GameObject startNitro15SecButton;
	public GameObject startNitro20SecButton;

	private  List<GameObject> availableButtons;

	public float hideTime;

	public UILabel startNitro10SecCount;
	public UILabel startNitro15SecCount;
	public UILabel startNitro20SecCount;

	// Use this for initialization
	void Start () {

		startNitro10SecCount.text = "X" +  GameMenuValue.startNitro10SecNum;
		startNitro15SecCount.text = "X" +  GameMenuValue.startNitro15SecNum;
		startNitro20SecCount.text = "X"  + GameMenuValue.startNitro20SecNum;

		availableButtons = new List<GameObject>();

		if (GameMenuValue.startNitro10SecNum > 0) {
			availableButtons.Add(startNitro10SecButton);
		}

		if (GameMenuValue.startNitro15SecNum > 0) {
			availableButtons.Add(startNitro15SecButton);
		}

		if (GameMenuValue.startNitro20SecNum > 0) {
			availableButtons.Add(startNitro20SecButton);
		}

		// One button is centred at x 0, two sit at -100 and 100, and three keep their existing
		// positions. Zero buttons reach default, which disables the panel and skips the timer.
		switch (availableButtons.Count) {
			case 1:
				availableButtons[0].transform.SetLocalPositionX(0);
				break;
			case 2:
			    availableButtons[0].transform.SetLocalPositionX(-100);
			    availableButtons[1].transform.SetLocalPositionX(100);
				break;
			case 3:
				break;
			default:
				gameObject.SetActive(false);
				return;
		}

		for (int i = 0; i < availableButtons.Count; i++) {
			availableButtons[i].SetActive(true);
		}

		Invoke("DisableThisAfterTime",hideTime);

	}
	
	private void DisableThisAfterTime () {
	    gameObject.SetActive(false);
	}
}
