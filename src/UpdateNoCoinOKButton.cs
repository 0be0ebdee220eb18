/*
 * After a no-coin notice, hides the dialog and opens the store's coin menu through MenuController.
 * The click sound follows the effect volume while the button is enabled.
 */
using UnityEngine;

public class UpdateNoCoinOKButton : MonoBehaviour {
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
		menuRoot.GetComponent<MenuController>().HideDialog();
		menuRoot.GetComponent<MenuController>().ShowStoreCoinMenu();
	}
}
