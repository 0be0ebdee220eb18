using UnityEngine;

/// <summary>
/// A trigger on the tutorial track. The first time the player's bike rides in, step (a
/// HelpGuideController method: TurnLeft, TurnRight, ShowUIHelp, PressNitro, PressBrake,
/// ShowGetNitro, ShowNitroArrow) is sent to controller; while the bike is inside, the view eases to
/// helpCamera when one is set.
/// </summary>
public class HelpGuideTrigger : MonoBehaviour {
	public string step;
	public GameObject controller;
	public Camera helpCamera;
	private bool isStepSent;
	/// <summary>
	/// Colliders of the player's bike now inside; a bike may touch with several.
	/// </summary>
	private int insideCount;

	void OnTriggerEnter(Collider other){
		if(!IsPlayer(other))
			return;
		insideCount++;
		if(!isStepSent){
			isStepSent = true;
			if(controller && !string.IsNullOrEmpty(step)){
				controller.SendMessage(step);
			}
		}
		if(helpCamera){
			MotorCamera motorCamera = FindObjectOfType<MotorCamera>();
			if(motorCamera){
				motorCamera.ChangeHelpSceneCamera(helpCamera);
			}
		}
	}

	void OnTriggerExit(Collider other){
		if(!IsPlayer(other))
			return;
		insideCount--;
		// Only the camera this trigger set is given back, once the whole bike is out.
		if(insideCount <= 0){
			insideCount = 0;
			if(helpCamera){
				MotorCamera motorCamera = FindObjectOfType<MotorCamera>();
				if(motorCamera){
					motorCamera.DisableHelpSceneCamera();
				}
			}
		}
	}

	private bool IsPlayer(Collider other){
		return other.transform.root.GetComponent<MotorInputPlayer>() != null;
	}
}
