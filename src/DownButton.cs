/*
 * Lowers the stored setting controlKey by one. It then reloads settings into GameMenuValue and
 * pushes both volumes out through VolumeController.
 */
using UnityEngine;

public class DownButton : MonoBehaviour {
	public string controlKey;

	public int minValue;

	public int maxValue;

	private int controlValue;
	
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
		// maxValue is used only as the default when nothing is stored yet.
		controlValue = PlayerPrefs.GetInt (controlKey, maxValue);
		// At or below minValue the click does nothing, so the value never drops under minValue by
		// this path.
		if (controlValue <= minValue) {
			return;
		}
		PlayerPrefs.SetInt (controlKey, controlValue - 1);
		GameMenuValue.ReadSettingInfo ();
		VolumeController.sharedInstance ().DoEffectVolume (GameMenuValue.effectVolume);
		VolumeController.sharedInstance ().DoMusicVolume (GameMenuValue.musicVolume);
	}
}
