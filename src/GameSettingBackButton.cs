/*
 * Back button for the settings menu: its click sound follows the effect volume, synced on enable
 * and updated through VolumeController.doEffectVolume until disabled, and a click calls
 * GameMenuController.BackMenu.
 */
using UnityEngine;

public class GameSettingBackButton : MonoBehaviour {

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
		gameMenuRoot.GetComponent<GameMenuController>().BackMenu();
	}
}
