/*
 * Quits the application on click; while enabled, its click sound follows the shared effect volume.
 */
using UnityEngine;

public class ExitOKButton : MonoBehaviour {
	public GameObject menuRoot;
	private void OnEnable(){
		ChangeButtonVolume(GameMenuValue.effectVolume);
		// Unsubscribed in OnDisable, so a disabled button gets no volume updates.
		VolumeController.doEffectVolume += ChangeButtonVolume;
	}
	private void OnDisable(){
		VolumeController.doEffectVolume -= ChangeButtonVolume;
	}
	
	public void ChangeButtonVolume(float volume){
		gameObject.GetComponent<UIPlaySound>().volume = volume;
	}
	public void OnClick(){
		Application.Quit();
	}
}
