/*
 * Button that hides the exit dialog and then calls ExitGame when clicked; its UIPlaySound volume
 * is set on enable and follows VolumeController while enabled.
 */
using UnityEngine;

public class EndDialogOKButton : MonoBehaviour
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
		menuRoot.GetComponent<GameMenuController>().HideExitDialog();
		menuRoot.GetComponent<GameMenuController>().ExitGame();
	}
}
