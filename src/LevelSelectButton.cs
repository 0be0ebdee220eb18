/*
 * One level entry on the level map. A click either asks the manager to select its level or, for a
 * locked level, opens the unlock dialog with the level's index and price. The manager then calls
 * ShowSelected, ShowNormal or ShowClock to set its look. ShowSelected also saves the level as
 * current and updates the shared info panel.
 */
using UnityEngine;

public class LevelSelectButton : MonoBehaviour {
	public GameObject menuRoot;
	public GameObject levelSelectManager;
	public GameObject levelInfo;
	/// <summary>
	/// 1-based; level data is read from levelInfos[levelIndex-1].
	/// </summary>
	public int levelIndex;
	public GameObject leveInfoManager;
	
	public GameObject levelNameLabel;
	public GameObject levelHardController;
	
	public GameObject normal;
	public GameObject selected;
	public GameObject selectedBG;
	public GameObject newIcon;
	
	public bool isSelected=false;
	
	void Start () {
		
		// Endless ping-pong tweens: the selected marker bobs 0.02 units down and back, and its
		// background scales up and back, every 0.4 seconds.
		iTween.MoveTo(selected,iTween.Hash("y",selected.gameObject.transform.position.y-0.02f,"easetype","linear","looptype","pingPong","time",0.4f));
		iTween.ScaleBy(selectedBG,iTween.Hash("x",2f,"y",2f,"easetype","linear","looptype","pingPong","time",0.4f));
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
		// Clicking the level that is already selected does nothing.
		if(isSelected)return;
		if(leveInfoManager.GetComponent<LevelInfoManager>().levelInfos[levelIndex-1].isClock){
			//没解锁
			GameMenuValue.levelClockIndex=levelIndex;
			GameMenuValue.levelClockNeedMoney=leveInfoManager.GetComponent<LevelInfoManager>().levelInfos[levelIndex-1].needMoney;
			menuRoot.GetComponent<MenuController>().ShowDialog(DialogType.UnClockLevel);
		}else{
			levelSelectManager.GetComponent<LevelSelectManager>().ShowLevelSelected(levelIndex);
		}
	}
	
	public void ShowSelected(){
		isSelected=true;
		//更改关卡名称 startNumber levelInfoController
		levelNameLabel.GetComponent<UILabel>().text=leveInfoManager.GetComponent<LevelInfoManager>().levelInfos[levelIndex-1].levelName;
		levelHardController.GetComponent<LevelHardController>().SetStartNumber(leveInfoManager.GetComponent<LevelInfoManager>().levelInfos[levelIndex-1].levelHard);
		selected.SetActive(true);
		selectedBG.SetActive(true);
		normal.SetActive(false);
		newIcon.SetActive(false);
		// Saved so the level select and the start button pick up this level later.
		PlayerPrefs.SetInt("CurrentLevel",levelIndex);
		levelInfo.GetComponent<LevelInfoController>().UpdateRecordInfo(levelIndex);
		levelInfo.GetComponent<LevelInfoController>().MoveIn();
	}
	
	public void ShowNormal(){
		// The new icon shows while no rank is stored for the level.
		if(PlayerPrefs.GetInt("rank"+levelIndex,0)==0){
			newIcon.SetActive(true);
		}else{
			newIcon.SetActive(false);	
		}
		newIcon.GetComponent<UISprite>().color=Color.white;
		isSelected=false;
		selected.SetActive(false);
		selectedBG.SetActive(false);
		normal.SetActive(true);
		
		normal.GetComponent<UISprite>().color=Color.white;
	}
	
	public void ShowClock(){
		newIcon.SetActive(true);
		newIcon.GetComponent<UISprite>().color=Color.grey;
		isSelected=false;
		selected.SetActive(false);
		selectedBG.SetActive(false);
		normal.SetActive(true);
		normal.GetComponent<UISprite>().color=Color.grey;
	}
}
