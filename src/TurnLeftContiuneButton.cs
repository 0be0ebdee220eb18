/*
 * Help-guide continue button whose click calls StartTurnLeft on the controller's
 * HelpGuideController. Its UIPlaySound volume follows the shared effect volume while enabled, and
 * Start rocks an icon.
 */
using UnityEngine;

public class TurnLeftContiuneButton : MonoBehaviour {

	public GameObject ShowIcon;
	public GameObject controller;
	
	
	// Use this for initialization
	void Start () {
		// Rotates the icon to 15 degrees on z over 0.5 s and back again, repeating until the tween
		// is stopped.
		iTween.RotateTo(ShowIcon,iTween.Hash("z",15f,
								  "easetype","linear",
								  "looptype","pingPong",
								  "time",0.5f));
	}
	
	void OnEnable () {
		ChangeButtonVolume(GameMenuValue.effectVolume);
		VolumeController.doEffectVolume += ChangeButtonVolume;
	}
	
	void OnDisable () {
		VolumeController.doEffectVolume -= ChangeButtonVolume;
	}
	
	public void ChangeButtonVolume(float volume){
    	gameObject.GetComponent <UIPlaySound>().volume = volume;
	}
	
	public void OnClick(){
		controller.GetComponent <HelpGuideController>().StartTurnLeft();
	}
}
