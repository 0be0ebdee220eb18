/*
 * Fills the motor info panel from a MotorAttribute: four stat rows (brake, control, speed and the
 * shift stat shown in the nitrogen row), each drawn by its own MotorComInfoController, plus score
 * labels. Each stat has a 1-based level and an array of per-level entries, so the current value is
 * at index level-1 and the maxed value is at the last index. ShowSelectedMoterInfo shows current
 * values against maxed ones. Each Show*UpdateInfo method shows the next level's cost, payment kind
 * and value, or returns false without touching the UI when that stat is already at its top level.
 */
using UnityEngine;

/// <summary>
/// Every level must be at least 1, because a level of 0 reads index -1 and throws
/// IndexOutOfRangeException.
/// </summary>
public class MotorInfoController : MonoBehaviour 
{
	//制动能力信息，操作灵活度信息，极限速度信息，涡轮机的信息
	public  GameObject  brakeInfo;
	/// <summary>
	/// Each row object needs a MotorComInfoController component, or GetComponent returns null and
	/// the call throws.
	/// </summary>
	public  GameObject  controlInfo;
	public  GameObject  speedInfo;
	public  GameObject  nitrogenInfo;
	
	/// <summary>
	/// The current score is 0.3·brake + 0.2·control + 0.6·speed + 0.7·shift over current-level
	/// values, truncated to int. The total label is the same sum over last-level values, prefixed
	/// with "/". For values 10, 20, 100 and 50 that gives 3+4+60+35 = 102.
	/// </summary>
	public  GameObject  currentValueLabel;
	public  GameObject  totalValueLabel;
	//显示当前选择摩托的属性信息
	public void  ShowSelectedMoterInfo(MotorAttribute  motorInfo)
	{
		//显示制动能力信息
		brakeInfo.GetComponent<MotorComInfoController>().ShowCurrentInfo(motorInfo.brakeLevel,
																		motorInfo.brakeLevelArray[motorInfo.brakeLevel-1].value,
																		motorInfo.brakeLevelArray[motorInfo.brakeLevelArray.Length-1].value,
																		motorInfo.brakeMax);
		
		//显示操作灵活度信息
		controlInfo.GetComponent<MotorComInfoController>().ShowCurrentInfo(motorInfo.controlLevel,
																		motorInfo.controlLevelArray[motorInfo.controlLevel-1].value,
																		motorInfo.controlLevelArray[motorInfo.controlLevelArray.Length-1].value,
																		motorInfo.controlMax);
		
		//显示极限速度信息
		speedInfo.GetComponent<MotorComInfoController>().ShowCurrentInfo(motorInfo.speedLevel,
																		motorInfo.speedLevelArray[motorInfo.speedLevel-1].value,
																		motorInfo.speedLevelArray[motorInfo.speedLevelArray.Length-1].value,
																		motorInfo.speedMax);
		
		//显示涡轮机信息
		nitrogenInfo.GetComponent<MotorComInfoController>().ShowCurrentInfo(motorInfo.shiftLevel,
																		motorInfo.shiftLevelArray[motorInfo.shiftLevel-1].value,
																		motorInfo.shiftLevelArray[motorInfo.shiftLevelArray.Length-1].value,
																		motorInfo.shiftMax);
		//显示当前评分
		currentValueLabel.GetComponent<UILabel>().text = "" + (int)(motorInfo.brakeLevelArray[motorInfo.brakeLevel-1].value*0.3+
																	motorInfo.controlLevelArray[motorInfo.controlLevel-1].value*0.2+
																	motorInfo.speedLevelArray[motorInfo.speedLevel-1].value*0.6+
																	motorInfo.shiftLevelArray[motorInfo.shiftLevel-1].value*0.7);
		//显示满级评分
		totalValueLabel.GetComponent<UILabel>().text = "/" + (int)(motorInfo.brakeLevelArray[motorInfo.brakeLevelArray.Length-1].value*0.3+
																	motorInfo.controlLevelArray[motorInfo.controlLevelArray.Length-1].value*0.2+
																	motorInfo.speedLevelArray[motorInfo.speedLevelArray.Length-1].value*0.6+
																	motorInfo.shiftLevelArray[motorInfo.shiftLevelArray.Length-1].value*0.7);
		
	}
	//显示选择摩托制动能力的升级信息
	public bool  ShowBrakeUpdateInfo(MotorAttribute  motorInfo)
	{
		//是否已满级
		if(motorInfo.brakeLevel >= motorInfo.brakeLevelArray.Length)
		{
			// A level equal to the array length means the last entry is already reached, so there
			// is no entry at index level to read.
			return false;
		}
		//显示制动能力的升级信息
		brakeInfo.GetComponent<MotorComInfoController>().ShowUpdateInfo(motorInfo.brakeLevelArray[motorInfo.brakeLevel].cost,
																	motorInfo.brakeLevelArray[motorInfo.brakeLevel].isPayByMoney,
																	motorInfo.brakeLevelArray[motorInfo.brakeLevel-1].value,
																	motorInfo.brakeLevelArray[motorInfo.brakeLevel].value,
																	motorInfo.brakeMax);
		// true means an upgrade exists, and the row now shows cost and isPayByMoney from entry
		// [level] and the change from value [level-1] to value [level].
		return true;
	}
	//显示选择摩托操作灵活度的升级信息
	public bool  ShowControlUpdateInfo(MotorAttribute  motorInfo)
	{
		//是否已满级
		if(motorInfo.controlLevel >= motorInfo.controlLevelArray.Length)
		{
			// Same top-level check as for brake, applied to the control array.
			return false;
		}
		//显示操作灵活度的升级信息
		controlInfo.GetComponent<MotorComInfoController>().ShowUpdateInfo(motorInfo.controlLevelArray[motorInfo.controlLevel].cost,
																	motorInfo.controlLevelArray[motorInfo.controlLevel].isPayByMoney,
																	motorInfo.controlLevelArray[motorInfo.controlLevel-1].value,
																	motorInfo.controlLevelArray[motorInfo.controlLevel].value,
																	motorInfo.controlMax);
		return true;
	}
	//显示选择摩托极限速度的升级信息
	public bool  ShowSpeedUpdateInfo(MotorAttribute  motorInfo)
	{
		//是否已满级
		if(motorInfo.speedLevel >= motorInfo.speedLevelArray.Length)
		{
			// With a speed level of 3 and five entries, this passes and the row shows the entry at
			// index 3 next to the current value at index 2.
			return false;
		}
		//显示极限速度的升级信息
		speedInfo.GetComponent<MotorComInfoController>().ShowUpdateInfo(motorInfo.speedLevelArray[motorInfo.speedLevel].cost,
																	motorInfo.speedLevelArray[motorInfo.speedLevel].isPayByMoney,
																	motorInfo.speedLevelArray[motorInfo.speedLevel-1].value,
																	motorInfo.speedLevelArray[motorInfo.speedLevel].value,
																	motorInfo.speedMax);
		return true;
	}
	//显示选择摩托涡轮机的升级信息
	public  bool  ShowNitrogenUpdateInfo(MotorAttribute  motorInfo)
	{
		//是否已满级
		if(motorInfo.shiftLevel >= motorInfo.shiftLevelArray.Length)
		{
			// The shift stat feeds the nitrogen row, using the same rule and indexes as the other
			// three.
			return false;
		}
		//显示涡轮的升级信息
		nitrogenInfo.GetComponent<MotorComInfoController>().ShowUpdateInfo(motorInfo.shiftLevelArray[motorInfo.shiftLevel].cost,
																	motorInfo.shiftLevelArray[motorInfo.shiftLevel].isPayByMoney,
																	motorInfo.shiftLevelArray[motorInfo.shiftLevel-1].value,
																	motorInfo.shiftLevelArray[motorInfo.shiftLevel].value,
																	motorInfo.shiftMax);
		return true;
	}
}
