/*
 * Pause button: while it is enabled, its click sound volume tracks the effect volume through
 * VolumeController.doEffectVolume, and a click shows the pause menu via GameMenuController.
 */
using UnityEngine;

public class PlayPauseButton : MonoBehaviour {

	public GameObject gameMenuRoot;
	
	void OnEnable(){
		ChangeButtonVolume(GameMenuValue.effectVolume);
		VolumeController.doEffectVolume += new VolumeController.UpDownEffectVolume (ChangeButtonVolume);
	}
	void OnDisable(){
		VolumeController.doEffectVolume -= new VolumeController.UpDownEffectVolume (ChangeButtonVolume);
	}
	public void ChangeButtonVolume(float volume){
		gameObject.GetComponent<UIPlaySound>().volume = volume;
	}
	public void OnClick(){
		gameMenuRoot.GetComponent<GameMenuController>().ShowPauseMenu();
	}
}
