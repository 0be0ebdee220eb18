/*
 * Prepares a race scene from GameMenuValue before it starts. It activates the chosen raceObjs
 * entry, sets the lap count and the racer count by device rate, fills the AI prefabs with motors
 * and difficulty, and configures the player's prefab with the chosen motor stats. Start runs
 * ChooseRace first because the later steps use the rm it finds. StartRace only sets a flag, and
 * rm.StartRace runs in the next LateUpdate. MotorInput reads myRM from here.
 */
using RacingGameKit;
using UnityEngine;

public class RacePrepare : MonoBehaviour {

	private MotorInfoContainner motorInfo;
	private Race_Manager rm;
	public MyRaceManager myRM;
	public GameObject[] optimizeObj;
	public GameObject[] raceObjs;
	private bool start;
	// Use this for initialization
	void Start () {
		if(!motorInfo)
		{
			motorInfo = FindObjectOfType<MotorInfoContainner>();
		}
		ChooseRace();
		PerformanceOptimize();
		ApplyAIMotor();
		ChooseMotor();
	}

	void LateUpdate()
	{
		if (start) 
		{
			start = false;
			rm.StartRace();
		}
	}

	void ChooseRace()
	{
		raceObjs[GameMenuValue.spawn].SetActive(true);
		// Runs after the SetActive above, so a Race_Manager under the newly activated object can
		// be found; FindObjectOfType skips inactive objects.
		rm = FindObjectOfType<Race_Manager>();
		rm.RaceLaps = GameMenuValue.lapCount;
		myRM = rm.GetComponent<MyRaceManager>();

	}

	void ChooseMotor()
	{
		// Writes the chosen stats to the selected prefab's MotorControl before handing that prefab
		// to rm as HumanRacerPrefab.
		MotorControl mc = motorInfo.playerMotors[GameMenuValue.choosedMotorIndex].GetComponent<MotorControl>();
		mc.torque = GameMenuValue.choosedMotorSpeed;
		mc.brakeTorque = GameMenuValue.choosedMotorBrake;
		mc.maxSteerAngle = GameMenuValue.choosedMotorControl;
		mc.shiftTorque = GameMenuValue.choosedMotorShift;
		rm.HumanRacerPrefab = motorInfo.playerMotors[GameMenuValue.choosedMotorIndex];
	}

	void PerformanceOptimize()
	{
		// Low and Mid set 5 or 7 racers and hide optimizeObj; Hight sets 10 and shows them. A help
		// scene then overrides the count to 1.
		if (EquipmentRate.GetEPR() == EquipmentRate.EPR.Low)
		{
			rm.RacePlayers = 5;
			for(int i = 0; i < optimizeObj.Length; i++)
			{
				optimizeObj[i].SetActive(false);
			}
		}
		else if (EquipmentRate.GetEPR() == EquipmentRate.EPR.Mid) 
		{
			rm.RacePlayers = 7;
			for(int i = 0; i < optimizeObj.Length; i++)
			{
				optimizeObj[i].SetActive(false);
			}
		} 
		else if (EquipmentRate.GetEPR() == EquipmentRate.EPR.Hight)
		{
			rm.RacePlayers = 10;
			for(int i = 0; i < optimizeObj.Length; i++)
			{
				optimizeObj[i].SetActive(true);
			}
		}
		if(GameMenuValue.isHelpScene)
		{
			rm.RacePlayers = 1;
		}
	}

	public void StartRace()
	{

		start = true;
	}

	void ApplyAIMotor()
	{
		for(int i = 0; i < rm.AIRacerPrefab.Length; i++)
		{
			// With aiInfos set, slot i reads aiInfos[i], so aiInfos needs at least as many entries
			// as AIRacerPrefab. Otherwise each slot gets the Yellow motor at Mid level.
			if(GameMenuValue.aiInfos!=null && GameMenuValue.aiInfos.Length > 0)
			{
				rm.AIRacerPrefab[i] = ChooseAiMotor(GameMenuValue.aiInfos[i].motor);
				// MotorInputAi.Start later applies this set's afterPlayerAttribute.
				rm.AIRacerPrefab[i].GetComponent<MotorInputAi>().motorAttributeAll = ChooseAILevel(GameMenuValue.aiInfos[i].level);

			}
			else
			{
				rm.AIRacerPrefab[i] = ChooseAiMotor(AIMotor.Yellow);
				rm.AIRacerPrefab[i].GetComponent<MotorInputAi>().motorAttributeAll = ChooseAILevel(AILevel.Mid);
			}
		}
	}

	GameObject ChooseAiMotor(AIMotor aiMotor)
	{
		// Maps each AIMotor to a fixed AiMotors index, so the inspector array order must match;
		// unlisted values return null.
		switch(aiMotor)
		{
		case AIMotor.Black:
			return motorInfo.AiMotors[3];
		case AIMotor.Green:
			return motorInfo.AiMotors[1];
		case AIMotor.Purple:
			return motorInfo.AiMotors[0];
		case AIMotor.Yellow:
			return motorInfo.AiMotors[2];
		}
		return null;
	}
	
	AIMotorAttributeAll ChooseAILevel(AILevel aiLevel)
	{
		// Levels map to aiLevelPrefab indices 0 to 5 in order, so the array needs six entries.
		switch(aiLevel)
		{
		case AILevel.VeryEasy:
			return motorInfo.aiLevelPrefab[0];
		case AILevel.Easy:
			return motorInfo.aiLevelPrefab[1];
		case AILevel.Mid:
			return motorInfo.aiLevelPrefab[2];
		case AILevel.Hard:
			return motorInfo.aiLevelPrefab[3];
		case AILevel.VeryHard:
			return motorInfo.aiLevelPrefab[4];
		case AILevel.Shit:
			return motorInfo.aiLevelPrefab[5];
		}
		return null;
	}
}
