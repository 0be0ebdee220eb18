/*
 * Upgrade button that, while its UIButton is enabled, asks MotorSelectRefitController on menuRoot
 * to buy the selected refit; it keeps its click volume matched to the effect volume.
 */
using UnityEngine;


public class MotorUpdateButton : MonoBehaviour {
	
	//motor menu
	public GameObject menuRoot;
	
	//OnEnable
	void OnEnable()
    {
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
		// The click does nothing while the UIButton component is disabled.
		if(this.GetComponent<UIButton>().enabled){
			menuRoot.GetComponent<MotorSelectRefitController>().BuyCurrentSelectedRefit();
		}
	}
	
}
