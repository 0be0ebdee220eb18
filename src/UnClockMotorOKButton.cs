/*
 * Confirms a motor purchase. It hides the dialog, then calls BuyClockMotor on
 * MotorSelectController. The click sound follows the effect volume while the button is enabled.
 */
using UnityEngine;

public class UnClockMotorOKButton : MonoBehaviour {
	public GameObject menuRoot;

	public GameObject motorSelectController;

	void OnEnable () {
		ChangeButtonVolume (GameMenuValue.effectVolume);
		VolumeController.doEffectVolume += ChangeButtonVolume;
	}

	void OnDisable () { 
		VolumeController.doEffectVolume -= ChangeButtonVolume;
	}
	
	public void ChangeButtonVolume(float volume) {
		gameObject.GetComponent<UIPlaySound>().volume = volume;
	}

	public void OnClick() {
		menuRoot.GetComponent<MenuController>().HideDialog();
		motorSelectController.GetComponent<MotorSelectController>().BuyClockMotor();
	}
}
