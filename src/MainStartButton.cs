/*
 * A main start button that can be locked. When isClock is set, Start greys it, shows the lock tag
 * and disables its UIButton. A click runs the guide's help scene, opens motor and level selection,
 * or, when locked, shows the locked-game dialog.
 */
using UnityEngine;

public class MainStartButton : MonoBehaviour {
	public GameObject menuRoot;
	public GameObject tagClock;
	public GameObject tagTag;
	public GameObject tagLabel;
	
	public bool isClock=false;

	void Start () {
		tagTag.GetComponent<UISprite>().spriteName=isClock?"Button_Grey":"Button_Yellow";
		tagLabel.GetComponent<UILabel>().color=isClock?Color.gray:Color.white;
		tagClock.SetActive(isClock);
		// isClock is read only at Start and in OnClick, so changing it later does not update the
		// look.
		GetComponent<UIButton>().enabled=!isClock;
	}
	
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
			GameMenuValue.choosedMotorIndex=3;
			GameMenuValue.lapCount=1;
			GameMenuValue.isReverse=false;
			GameMenuValue.spawn=0;
			GameMenuValue.isHelpScene=true;
			LoadLevel.Load("HelpScene");
		}else{
			if(!isClock){
				menuRoot.GetComponent<MenuController>().ShowSelectMotorLevelSelectMenu();
			}else{
				menuRoot.GetComponent<MenuController>().ShowDialog(DialogType.GameClock);
			}
		}
	}
}
