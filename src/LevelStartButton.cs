/*
 * Starts the chosen level. Unless the chosen motor is locked, it copies the current level's
 * settings into shared GameMenuValue fields and loads that level's scene.
 */
using UnityEngine;

public class LevelStartButton : MonoBehaviour {
	public GameObject leveInfoManager;
	
	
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
		// With a locked motor the click does nothing.
		if(!GameMenuValue.choosedMotorIsClock){
			// CurrentLevel is saved 1-based by the level select and defaults to 1, hence the -1
			// index into levelInfos.
			GameMenuValue.currentLevel=PlayerPrefs.GetInt("CurrentLevel",1);
			GameMenuValue.currentLevelHard=leveInfoManager.GetComponent<LevelInfoManager>().levelInfos[GameMenuValue.currentLevel-1].levelHard;
			GameMenuValue.lapCount=leveInfoManager.GetComponent<LevelInfoManager>().levelInfos[GameMenuValue.currentLevel-1].lapCount;
			GameMenuValue.isReverse=leveInfoManager.GetComponent<LevelInfoManager>().levelInfos[GameMenuValue.currentLevel-1].isReverse;
			GameMenuValue.spawn=leveInfoManager.GetComponent<LevelInfoManager>().levelInfos[GameMenuValue.currentLevel-1].spawn;
			GameMenuValue.aiInfos=leveInfoManager.GetComponent<LevelInfoManager>().levelInfos[GameMenuValue.currentLevel-1].aiInfos;
			
			LoadLevel.Load(leveInfoManager.GetComponent<LevelInfoManager>().levelInfos[GameMenuValue.currentLevel-1].loadLevelName);
		}
	}
}
