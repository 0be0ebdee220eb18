/*
 * Opens motor and level selection on click, unless the guide is on; in that case it loads the help
 * scene with fixed settings.
 */
using UnityEngine;

public class MainMotorButton : MonoBehaviour {
	public GameObject menuRoot;
	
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
		if(GameMenuValue.isGuideOpen){
			// Guide mode fixes motor 3, one lap, forward direction and spawn 0 before loading the
			// help scene.
			GameMenuValue.choosedMotorIndex=3;
			GameMenuValue.lapCount=1;
			GameMenuValue.isReverse=false;
			GameMenuValue.spawn=0;
			GameMenuValue.isHelpScene=true;
			LoadLevel.Load("HelpScene");
		}else{
			menuRoot.GetComponent<MenuController>().ShowSelectLevelMotorMenu();	
		}
	}
}
