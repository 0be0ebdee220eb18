/*
 * Button that calls ResetGame on the menu controller when clicked; its UIPlaySound volume is set
 * to the effect volume on enable and follows VolumeController while enabled.
 */
using UnityEngine;

public class PlayHideResetButton : MonoBehaviour
{
	public GameObject gameMenuRoot;

	public GameObject resetIcon;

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
		gameMenuRoot.GetComponent<GameMenuController>().ResetGame();
	}
}
