/*
 * Handles the welcome tip's continue button. It shows the award note while isFirstInGuide reads 0,
 * keeps its click sound at the effect volume, and starts the guide when clicked.
 */
using UnityEngine;

public class WelcomeContiuneButton : MonoBehaviour
{
	public GameObject controller;
	public GameObject AwardInfo;

	void Start ()
	{
		if (PlayerPrefs.GetInt ("isFirstInGuide", 0) == 0) {
			AwardInfo.SetActive (true);
		} else {
			AwardInfo.SetActive (false);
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
		controller.GetComponent<HelpGuideController> ().StartGuide ();
	}
}
