/*
 * On click, calls BackMenu on menuRoot's MenuController to leave the store. The click sound
 * follows the effect volume while the button is enabled.
 */
using UnityEngine;

public class StoreBackButton : MonoBehaviour {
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
		menuRoot.GetComponent<MenuController>().BackMenu();
	}
}
