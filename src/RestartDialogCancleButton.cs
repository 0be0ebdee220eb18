/*
 * Restart-dialog button that only hides the dialog when clicked; its UIPlaySound volume starts at
 * the effect volume and follows VolumeController while enabled.
 */
using UnityEngine;

public class RestartDialogCancleButton : MonoBehaviour
{
	public GameObject menuRoot;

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
		menuRoot.GetComponent<GameMenuController>().HideRestartDialog();
	}
}
