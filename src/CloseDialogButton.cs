/*
 * Closes the current dialog and keeps its click sound in step with the effect volume, subscribing
 * to volume changes only while enabled. Closing also clears the pending motor-purchase flag.
 */
using UnityEngine;

public class CloseDialogButton : MonoBehaviour
{
	public GameObject menuRoot;

	void OnEnable ()
	{
		ChangeButtonVolume (GameMenuValue.effectVolume);
		VolumeController.doEffectVolume += ChangeButtonVolume;
	}
	
	void OnDisable ()
	{
		VolumeController.doEffectVolume -= ChangeButtonVolume;
	}
	
	public void ChangeButtonVolume (float volume)
	{
		this.gameObject.GetComponent<UIPlaySound> ().volume = volume;
	}

	public void OnClick ()
	{
		GameMenuValue.isTryToBuyMotor = false;
		menuRoot.GetComponent<MenuController> ().HideDialog ();
	}
}
