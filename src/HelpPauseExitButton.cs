/*
 * Pause-menu button that loads the menu scene when clicked, keeping its UIPlaySound volume at the
 * shared effect volume while enabled.
 */
using UnityEngine;

public class HelpPauseExitButton : MonoBehaviour {

	void OnEnable () {
		ChangeButtonVolume(GameMenuValue.effectVolume);
		VolumeController.doEffectVolume += ChangeButtonVolume;
	}
	
	void OnDisable () {
		VolumeController.doEffectVolume -= ChangeButtonVolume;
	}
	
	public void ChangeButtonVolume(float volume){
    	gameObject.GetComponent <UIPlaySound>().volume = volume;
	}
	
	public void OnClick(){
		LoadLevel.Load("MenuScene");
	}
}
