/*
 * Help-guide continue button whose click calls StartGetNitro on the controller's
 * HelpGuideController. Its UIPlaySound volume follows the shared effect volume while enabled, and
 * Start sets a hint sprite swaying.
 */
using UnityEngine;

public class GetNitroContiuneButton : MonoBehaviour {

	public GameObject controller;
	
	public GameObject GuideCutHead;
	
	// Use this for initialization
	void Start () {
		// Moves the hint 40 local units right over 0.5 s and back again, repeating until the tween
		// is stopped.
		iTween.MoveTo(GuideCutHead, iTween.Hash("x",GuideCutHead.gameObject.transform.localPosition.x+40,
										  "easetype","linear",
										  "looptype","pingPong",
										  "time",0.5f,
										  "islocal",true));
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
		controller.GetComponent <HelpGuideController>().StartGetNitro();
	}
}
