/*
 * Reset button: while it is enabled, its click sound volume tracks the effect volume through
 * VolumeController.doEffectVolume, and a click calls GameMenuController.ResetGame, which sends
 * OnResetGame.
 */
using UnityEngine;

public class PlayResetButton : MonoBehaviour {
	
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
		gameMenuRoot.GetComponent<GameMenuController>().ResetGame();
	}
}
