/*
 * Saves isNotShowHelp as 1 in PlayerPrefs, then hides the help menu when clicked; its click volume
 * follows the effect volume while enabled.
 */
using UnityEngine;

public class HelpNotShowButton : MonoBehaviour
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
		PlayerPrefs.SetInt("isNotShowHelp", 1);
		gameMenuRoot.GetComponent<GameMenuController>().HideHelpMenu();
	}
}
