/*
 * Opens the money store menu on click; while enabled, its click sound follows the shared effect
 * volume and updates when that volume changes.
 */
using UnityEngine;

public class LevelStoreButton : MonoBehaviour {
	public GameObject menuRoot;
	
	private void OnEnable(){
		ChangeButtonVolume(GameMenuValue.effectVolume);
		VolumeController.doEffectVolume += ChangeButtonVolume;
	}
	private void OnDisable(){
		VolumeController.doEffectVolume -= ChangeButtonVolume;
	}
	
	public void ChangeButtonVolume(float volume){
		gameObject.GetComponent<UIPlaySound>().volume = volume;
	}
	
	
	public void OnClick(){
		menuRoot.GetComponent<MenuController>().ShowStoreMoneyMenu();
	}
}
