/*
 * Forwards a click to the motor select controller's attempt to buy the locked motor, and keeps its
 * click sound at the shared effect volume while enabled.
 */
using UnityEngine;

public class MotorBuyMotorButton : MonoBehaviour {
	public GameObject motorSelectController;
	
	private void OnEnable(){
		ChangeButtonVolume(GameMenuValue.effectVolume);
		VolumeController.doEffectVolume += ChangeButtonVolume;
	}
	private void OnDisable(){
		VolumeController.doEffectVolume -= ChangeButtonVolume;
	}
	
	public void ChangeButtonVolume(float volume){
		gameObject.GetComponent<UIPlaySound>().volume = volume;
	}
	
	public void OnClick(){
		motorSelectController.GetComponent<MotorSelectController>().TryToBuyClockMotor();
	}
}
