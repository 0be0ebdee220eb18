/*
 * Button that reloads the help scene when clicked, keeping its UIPlaySound volume at the shared
 * effect volume while it is enabled.
 */
using UnityEngine;

public class FinishAgainButton : MonoBehaviour {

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
		LoadLevel.Load("HelpScene");
	}
}
