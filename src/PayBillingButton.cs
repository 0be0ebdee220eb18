/*
 * Opens the BuyWait dialog through menuRoot's MenuController. The click sound follows the effect
 * volume while the button is enabled.
 */
using UnityEngine;

public class PayBillingButton : MonoBehaviour {
	public GameObject menuRoot;
	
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
		menuRoot.GetComponent<MenuController>().ShowDialog (DialogType.BuyWait);
	}
}
