/*
 * Start button for a race: it keeps its click volume matched to the effect volume and, when the
 * chosen motor is not isClock, copies the current level's settings into GameMenuValue and loads
 * that level.
 */
using UnityEngine;

public class MotorStartButton : MonoBehaviour {
	
	//level info manager
	public GameObject leveInfoManager;
	
	//OnEnable
	void OnEnable()
    {
		ChangeButtonVolume(GameMenuValue.effectVolume);
		VolumeController.doEffectVolume += ChangeButtonVolume;
    }
    void OnDisable()
    {
		VolumeController.doEffectVolume -= ChangeButtonVolume;
    }
	public void ChangeButtonVolume(float volume)
    {
        this.gameObject.GetComponent<UIPlaySound>().volume = volume;
    }
	
	//OnClick
	public void OnClick(){
		//if the motor is clock motor, don't start game.
		if(!GameMenuValue.choosedMotorIsClock){
			//choose logic use current level
			GameMenuValue.currentLevel = PlayerPrefs.GetInt("CurrentLevel", 1);
			// CurrentLevel is 1-based with a default of 1, so level 1 reads levelInfos[0]. The AI
			// data and scene name read below come from the same entry.
			GameMenuValue.currentLevelHard = leveInfoManager.GetComponent<LevelInfoManager>().levelInfos[GameMenuValue.currentLevel - 1].levelHard;
			GameMenuValue.lapCount = leveInfoManager.GetComponent<LevelInfoManager>().levelInfos[GameMenuValue.currentLevel - 1].lapCount;
			GameMenuValue.isReverse = leveInfoManager.GetComponent<LevelInfoManager>().levelInfos[GameMenuValue.currentLevel - 1].isReverse;
			GameMenuValue.spawn = leveInfoManager.GetComponent<LevelInfoManager>().levelInfos[GameMenuValue.currentLevel - 1].spawn;
			
			//get ai datas
			GameMenuValue.aiInfos = leveInfoManager.GetComponent<LevelInfoManager>().levelInfos[GameMenuValue.currentLevel - 1].aiInfos;
			
			LoadLevel.Load(leveInfoManager.GetComponent<LevelInfoManager>().levelInfos[GameMenuValue.currentLevel - 1].loadLevelName);
		}
	}
}
