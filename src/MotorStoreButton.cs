/*
 * Button that opens the money store menu, keeping its click-sound volume matched to the effect
 * volume.
 */
using UnityEngine;

public class MotorStoreButton : MonoBehaviour {
	
	//motor menu
	public GameObject menuRoot;
	
	//OnEnable
	void OnEnable()
    {
		// The current volume is applied first, then later changes arrive through VolumeController
		// until the button is disabled.
		ChangeButtonVolume(GameMenuValue.effectVolume);
		VolumeController.doEffectVolume += ChangeButtonVolume;
    }
    void OnDisable()
    {
		VolumeController.doEffectVolume -= ChangeButtonVolume;
    }
	public void ChangeButtonVolume(float volume)
    {
        this.gameObject.GetComponent<UIPlaySound>().volume = volume;
    }
	
	public void OnClick(){
		menuRoot.GetComponent<MenuController>().ShowStoreMoneyMenu();
	}
	
}
