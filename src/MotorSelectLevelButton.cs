/*
 * Button that opens level selection from the motor menu, only when the chosen motor is not
 * isClock, and keeps its click-sound volume matched to the effect volume.
 */
using UnityEngine;

public class MotorSelectLevelButton : MonoBehaviour {
	
	//motor menu
	public GameObject menuRoot;
	
	//OnEnable
	void OnEnable()
    {
		// The current volume is applied first, then later changes from VolumeController arrive
		// through the event until the button is disabled.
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
	
	public void OnClick () {
		if(!GameMenuValue.choosedMotorIsClock){
			menuRoot.GetComponent<MenuController>().ShowStartGameLevelSelectMenu();
		}
		
	}
}
