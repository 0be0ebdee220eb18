/*
 * Pause-menu button whose click calls BackMenu on the controller's HelpGuideController, keeping
 * its UIPlaySound volume at the shared effect volume while enabled.
 */
using UnityEngine;

public class HelpPauseResumeButton : MonoBehaviour {

	public GameObject controller;
	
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
		controller.GetComponent <HelpGuideController>().BackMenu();
	}
}
