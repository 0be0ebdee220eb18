/*
 * Steps the menu back on click; while enabled, its click sound follows the shared effect volume
 * via VolumeController.
 */
using UnityEngine;

public class MotorBackButton : MonoBehaviour {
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
		menuRoot.GetComponent<MenuController>().BackMenu();
	}
}
