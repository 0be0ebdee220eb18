/*
 * Pause-menu button that opens the settings menu when clicked; its UIPlaySound volume starts at
 * the effect volume and follows VolumeController changes while enabled.
 */
using UnityEngine;

public class PauseSettingButton : MonoBehaviour
{
	public GameObject gameMenuRoot;

	private void OnEnable()
	{
		ChangeButtonVolume(GameMenuValue.effectVolume);
		VolumeController.doEffectVolume += ChangeButtonVolume;
	}

	private void OnDisable()
	{
		VolumeController.doEffectVolume -= ChangeButtonVolume;
	}

	public void ChangeButtonVolume(float volume)
	{
		gameObject.GetComponent<UIPlaySound>().volume = volume;
	}

	public void OnClick()
	{
		gameMenuRoot.GetComponent<GameMenuController>().ShowSettingMenu();
	}
}
