/*
 * Keeps only the selected motor model rotating: the motor at 1-based index starts rotating and
 * every other one stops, so an out-of-range index stops all of them.
 */
using UnityEngine;

public class MotorShowController : MonoBehaviour {
	
	public GameObject[] motors;
	
	//show motor
	public void ShowMotor(int index){
		for(int i = 0;i < motors.Length; i ++){
			if(i == index - 1){
				motors[i].GetComponent<MotorRotationController>().StartRotation();
			}else{
				motors[i].GetComponent<MotorRotationController>().StopRotation();
			}
		}
	}
}
