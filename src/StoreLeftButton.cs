/*
 * On click, slides the store back to its money board through StoreController. The click sound
 * follows the effect volume while the button is enabled.
 */
using UnityEngine;

public class StoreLeftButton : MonoBehaviour {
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
		storeController.GetComponent<StoreController>().ShowMoneyBoard();
	}
}
