/*
 * Finish-screen button that returns to the menu scene. On its first Start ever, it fills a label
 * with the default money amount and shows a one-time award panel. Its UIPlaySound volume follows
 * the shared effect volume while enabled.
 */
using UnityEngine;

public class FinishContiuneButton : MonoBehaviour {

	public GameObject MoneyLabel;
	public GameObject CoinLabel;
	public GameObject AwardInfo;
	
	// Use this for initialization
	void Start () {
		
		// The flag is saved at once, so every later Start hides the award panel.
		if(PlayerPrefs.GetInt("isFirstInGuide",0) == 0){
			//赠送现金
			CoinLabel.GetComponent <UILabel>().text = GameMenuValue.defaultMoneyCount+ string.Empty;
			PlayerPrefs.SetInt("isFirstInGuide",1);
			AwardInfo.SetActive(true);
		}else{
			AwardInfo.SetActive(false);
		}
		
		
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
			LoadLevel.Load("MenuScene");
	}
}
