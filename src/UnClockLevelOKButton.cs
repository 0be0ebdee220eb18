/*
 * Confirms buying a locked level. It checks the saved money against the price stored when the
 * dialog was opened, deducts the price, saves the unlock and refreshes the level map.
 */
using UnityEngine;

public class UnClockLevelOKButton : MonoBehaviour {
	public GameObject menuRoot;
	public GameObject levelSelectManager;
	public AudioClip successAudio;
	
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
		int currentMoneyHas=CommonUtil.GetDataInt("MoneyCount",GameMenuValue.defaultMoneyCount);
			
		// A price equal to the balance is allowed; e.g. 500 held and 300 needed leaves 200.
		if(GameMenuValue.levelClockNeedMoney>currentMoneyHas){
			menuRoot.GetComponent<MenuController>().ShowDialog(DialogType.UpdateNoMoney);
			return;
		}else{
			GameMenuValue.moneyCount=currentMoneyHas-GameMenuValue.levelClockNeedMoney;
			CommonUtil.SetDataInt("MoneyCount",GameMenuValue.moneyCount);
			UnClockLevel();
			NGUITools.PlaySound(successAudio,GameMenuValue.effectVolume);
			menuRoot.GetComponent<MenuController>().HideDialog();
		}
	}
	
	public void UnClockLevel(){
		PlayerPrefs.SetInt("LevelClock"+GameMenuValue.levelClockIndex,0);
		// Each unlock raises the saved count by one (from the default 1 to 2 on the first), and
		// the manager then re-reads it and selects the new level.
		PlayerPrefs.SetInt("unClockLevelCount",PlayerPrefs.GetInt("unClockLevelCount",1)+1);
		levelSelectManager.GetComponent<LevelSelectManager>().unClockLevelSelect();
	}
}
