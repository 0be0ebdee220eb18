/*
 * Right arrow of the motor selection screen: a click asks MotorSelectController for the next
 * motor, and the click sound follows the effect volume while the button is enabled.
 */
using UnityEngine;

public class MotorRightButton : MonoBehaviour 
{
	public  GameObject  motorSelectController;
	void  OnEnable()
	{
		ChangeButtonVolume(GameMenuValue.effectVolume);
		VolumeController.doEffectVolume += ChangeButtonVolume;
	}
	void  OnDisable()
	{
		VolumeController.doEffectVolume -= ChangeButtonVolume;
	}
	
	public void ChangeButtonVolume(float volume)
	{
		gameObject.GetComponent<UIPlaySound>().volume = volume;
	}
	public void  OnClick()
	{
		motorSelectController.GetComponent<MotorSelectController>().ShowNextMotor();
	}
}
