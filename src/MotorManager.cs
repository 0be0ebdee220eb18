/*
 * ReadSaveKeep refreshes every motorInfo entry from storage through CommonUtil: its isClock flag
 * and its four upgrade levels. Keys end in the 1-based motor number. MotorAttribute holds each
 * motor's costs, its current levels and a ComLevel table for each upgrade.
 */
using UnityEngine;

public class MotorManager : MonoBehaviour {
	public MotorAttribute[] motorInfo;

	public void ReadSaveKeep () {
		for (int index = 0; index < motorInfo.Length; index ++) {
			//先赋默认值 然后在读取记录的值
			//isClock
			if (index == 0) {
				motorInfo[index].isClock = false;
			} else {
				// The first motor is always false. The others default to true when unsaved; for
				// example, index 2 reads "MotorClock3".
				motorInfo[index].isClock = CommonUtil.GetDataInt("MotorClock" + (index + 1), 1) == 0 ? false : true;
			}
			// Each unsaved upgrade level starts at 1.
			motorInfo[index].brakeLevel = CommonUtil.GetDataInt("MotorBrakeLevel" + (index + 1), 1);
			motorInfo[index].speedLevel = CommonUtil.GetDataInt("MotorSpeedLevel" + (index + 1), 1);
			motorInfo[index].shiftLevel = CommonUtil.GetDataInt("MotorShiftLevel" + (index + 1), 1);
			motorInfo[index].controlLevel = CommonUtil.GetDataInt("MotorControlLevel" + (index + 1), 1);
		}
	}

}

[System.Serializable]
public class MotorAttribute {

	//名称
	public string name;
	
	//是否解锁
	public bool isClock;

	//解锁花费
	public int clockCost;

	//解锁支付
	public int clockPay;

	public string billingIndex;

	public bool isClockByMoney;

	public int brakeLevel;
	
	public ComLevel[] brakeLevelArray;
	
	public int speedLevel;
	
	public ComLevel[] speedLevelArray;
	
	public int shiftLevel;
	
	public ComLevel[] shiftLevelArray;
	
	public int controlLevel;
	
	public ComLevel[] controlLevelArray;

	/// <summary>
	/// These are serialized defaults; a value saved in the inspector overrides them.
	/// </summary>
	public float speedMax = 300.0f;  

	public float shiftMax = 1000.0f;  

	public float brakeMax = 1000.0f; 

	public float controlMax = 45.0f;  
}

[System.Serializable]
public class ComLevel {
	
	//花费压岁钱
	public bool isPayByMoney;
	
	public float value;
	
	public float cost;
}
