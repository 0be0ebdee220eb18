/*
 * Steps the player through the on-screen buttons one click at a time: pause, camera, reset, then
 * nitrogen. Each step lowers the current group's sprite depths by DefaultDepth and raises the next
 * group's, so the highlighted buttons draw above other widgets, and it swaps the matching tip.
 * After the last step it calls StartUIHelp on the guide controller to resume play.
 */
using UnityEngine;

public class UIContiuneButton : MonoBehaviour
{
	public GameObject controller;
	public GameObject PauseButtonTips;
	public GameObject[] PausesGroup;
	public GameObject CameraButtonTips;
	public GameObject[] CameraGroup;
	public GameObject ResetButtonTips;
	public GameObject[] ResetGroup;
	public GameObject NitrogenTips;
	public GameObject[] NitrogenGroup;
	public GameObject[] GuideCutHeads;
	/// <summary>
	/// Counts clicks: values 0 to 2 advance to the next group, and 3 or more ends the walkthrough.
	/// </summary>
	private int clickTime = 0;
	/// <summary>
	/// Offset added while a group is highlighted: a sprite at depth 5 draws at 105 until its step
	/// ends.
	/// </summary>
	private int DefaultDepth = 100;

	void Start ()
	{
		// Only the first pointer bounces, moving 40 local units along x and back with a 0.5 second
		// leg.
		iTween.MoveTo (GuideCutHeads [0], iTween.Hash ("x", GuideCutHeads [0].gameObject.transform.localPosition.x + 40, "easetype", "linear", "looptype", "pingPong", "time", 0.5f, "islocal", true));
		PauseButtonTips.SetActive (true);
		for (int i = 0; i < PausesGroup.Length; i++) {
			PausesGroup [i].GetComponent<UISprite> ().depth = DefaultDepth + PausesGroup [i].GetComponent<UISprite> ().depth;
		}
	}

	void OnEnable ()
	{
		ChangeButtonVolume (GameMenuValue.effectVolume);
		VolumeController.doEffectVolume += ChangeButtonVolume;
	}

	void OnDisable ()
	{
		VolumeController.doEffectVolume -= ChangeButtonVolume;
	}

	public void ChangeButtonVolume (float volume)
	{
		this.gameObject.GetComponent<UIPlaySound> ().volume = volume;
	}

	public void OnClick ()
	{
		if (clickTime == 0) {
			for (int i = 0; i < PausesGroup.Length; i++) {
				PausesGroup [i].GetComponent<UISprite> ().depth = PausesGroup [i].GetComponent<UISprite> ().depth - DefaultDepth;
			}
			PauseButtonTips.SetActive (false);
			for (int i = 0; i < CameraGroup.Length; i++) {
				CameraGroup [i].GetComponent<UISprite> ().depth = CameraGroup [i].GetComponent<UISprite> ().depth + DefaultDepth;
			}
			CameraButtonTips.SetActive (true);
		} else if (clickTime == 1) {
			for (int i = 0; i < CameraGroup.Length; i++) {
				CameraGroup [i].GetComponent<UISprite> ().depth = CameraGroup [i].GetComponent<UISprite> ().depth - DefaultDepth;
			}
			CameraButtonTips.SetActive (false);
			for (int i = 0; i < ResetGroup.Length; i++) {
				ResetGroup [i].GetComponent<UISprite> ().depth = ResetGroup [i].GetComponent<UISprite> ().depth + DefaultDepth;
			}
			ResetButtonTips.SetActive (true);
			// isShowReset is set only while the reset tip is on screen, and the next click clears
			// it.
			GameMenuValue.isShowReset = true;
		} else if (clickTime == 2) {
			GameMenuValue.isShowReset = false;
			for (int i = 0; i < ResetGroup.Length; i++) {
				ResetGroup [i].GetComponent<UISprite> ().depth = ResetGroup [i].GetComponent<UISprite> ().depth - DefaultDepth;
			}
			ResetButtonTips.SetActive (false);
			for (int i = 0; i < NitrogenGroup.Length; i++) {
				NitrogenGroup [i].GetComponent<UISprite> ().depth = NitrogenGroup [i].GetComponent<UISprite> ().depth + DefaultDepth;
			}
			NitrogenTips.SetActive (true);
		} else {
			for (int i = 0; i < NitrogenGroup.Length; i++) {
				NitrogenGroup [i].GetComponent<UISprite> ().depth = NitrogenGroup [i].GetComponent<UISprite> ().depth - DefaultDepth;
			}
			NitrogenTips.SetActive (false);
			controller.GetComponent<HelpGuideController> ().StartUIHelp ();
		}
		clickTime++;
	}
}
