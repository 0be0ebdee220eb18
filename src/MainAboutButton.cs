/*
 * Opens the about menu on click; while enabled, its click sound follows the shared effect volume
 * through the VolumeController event.
 */
using UnityEngine;

public class MainAboutButton : MonoBehaviour {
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
		menuRoot.GetComponent<MenuController>().ShowAboutMenu();
	}
}
