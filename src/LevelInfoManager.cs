/*
 * Copies each level's saved lock flag from PlayerPrefs into the inspector-set levelInfos.
 * LevelAttribute and AIAttribute are serializable data edited in the inspector.
 */
using UnityEngine;

public class LevelInfoManager : MonoBehaviour {
	public LevelAttribute[] levelInfos;

	public void ReadSaveKeep() {
		for (int index = 0; index < levelInfos.Length; index ++) {
			if (index == 0) {
				levelInfos[index].isClock = false;
			} else {
				// Keys count from 1, so index 1 reads "LevelClock2". A missing key reads as 1,
				// which gives true; the first level is always false.
				levelInfos[index].isClock = PlayerPrefs.GetInt("LevelClock" + (index + 1), 1) == 0 ? false : true;
			}
		}
	}
}

[System.Serializable]
public class LevelAttribute {

	public string levelName;

	//关卡难度
	public int levelHard;

	//跳转关卡
	public string loadLevelName;

	//总圈数
	public int lapCount;

	public bool isClock;

	public int needMoney;

	//出生状态
	public int spawn;

	//是否规则
	public bool isReverse;

	public AIAttribute[] aiInfos;
}

[System.Serializable]
public class AIAttribute {

	public AILevel level;

	public AIMotor motor;
}
