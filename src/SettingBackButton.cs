/*
 * On click, returns from settings to the main menu through menuRoot's MenuController. The click
 * sound follows the effect volume while the button is enabled.
 */
using UnityEngine;

public class SettingBackButton :MonoBehaviour {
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
		menuRoot.GetComponent<MenuController>().ShowMainMenu();
	}
}
