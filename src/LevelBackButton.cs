/*
 * Sends the menu back one step on click, keeping its click sound at the shared effect volume while
 * enabled.
 */
using UnityEngine;

public class LevelBackButton : MonoBehaviour {
	public GameObject menuRoot;
	
	private void OnEnable(){
		// Set immediately so the sound is right before any volume event arrives.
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
		menuRoot.GetComponent<MenuController>().BackMenu();
	}
}
