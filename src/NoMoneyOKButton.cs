/*
 * After a no-money notice, closes the dialog and slides the store to its money board through
 * StoreController.
 */
using UnityEngine;

public class NoMoneyOKButton : MonoBehaviour {
	public GameObject menuRoot;

	public GameObject storeController;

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
		// The dialog is hidden first, and only then does the store board move.
		menuRoot.GetComponent<MenuController>().HideDialog();
		storeController.GetComponent<StoreController>().ShowMoneyBoard();
	}
}
