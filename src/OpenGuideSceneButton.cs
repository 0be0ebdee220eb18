/*
 * Sets up GameMenuValue for the guide run before loading "HelpScene". It picks motor index 3, one
 * lap, no reverse, spawn 0 and the help-scene flag.
 */
using UnityEngine;

public class OpenGuideSceneButton : MonoBehaviour {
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
		// All fields are assigned before LoadLevel.Load is called.
		GameMenuValue.choosedMotorIndex = 3;
		GameMenuValue.lapCount = 1;
		GameMenuValue.isReverse = false;
		GameMenuValue.spawn = 0;
		GameMenuValue.isHelpScene = true;
		LoadLevel.Load ("HelpScene");
	}
}
