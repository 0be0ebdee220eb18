/*
 * Copies RacingGameKit's Race_Manager values and the player's Racer_Detail into its own fields
 * each frame, then pushes them to GameMenuValue. The player controller and detail are looked up
 * lazily, and nothing updates before the player's detail exists. Race state comes from the
 * manager's flags, and the finish time and standing are captured once.
 */
using UnityEngine;

public class MyRaceManager : MonoBehaviour {
	public int countDown;
	public int lapTotal;
	public int lapNow;
	public int standing;
	public int racerTotal;
	public float time;
	public RaceState raceState;
	public bool finishChecked = false;
	public float finishTime;
	public int finishStanding;

	public RacingGameKit.Racer_Detail playerDetail;
	public RacingGameKit.Race_Manager manager;
	public MotorControl playerController;
	public EleckTek.PauseController pauseController;
	public float pauseTime = 0;

	// Use this for initialization
	void Start () {
		manager = FindObjectOfType<RacingGameKit.Race_Manager>();
		pauseController = FindObjectOfType<EleckTek.PauseController>();
	}
	
	
	// Update is called once per frame
	void Update () {
		if(!playerController)
		{
			playerController = FindObjectOfType<MotorInputPlayer>().GetComponent<MotorControl>();
		}
		if(playerDetail == null)
		{
			//找到 player
			foreach(RacingGameKit.Racer_Detail detail in manager.RegisteredRacers)
			{
				if(detail.IsPlayer)
				{
					playerDetail = detail;
					break;
				}
			}
		}
		if(playerDetail == null)
			return;
		
		//池中数据
		countDown = manager.CurrentCount;
		lapTotal = manager.RaceLaps;
		lapNow = (int)playerDetail.RacerLap;
		standing = (int)playerDetail.RacerStanding;
		racerTotal = manager.RacePlayers;

		// Subtracts pauseTime from the manager's total; this class only reads that value.
		time = manager.TimeTotal - pauseTime;
		// Checked in the order Ready, Started, Finished, so when several flags are true the last
		// one wins.
		if(manager.IsRaceReady)
		{
			raceState = RaceState.Ready;
		}
		
		if(manager.IsRaceStarted)
		{
			raceState = RaceState.Started;
		}
		
		if(manager.IsRaceFinished)
		{
			// Freezes time and standing at the first finished frame, because both fields keep
			// refreshing afterwards.
			if(!finishChecked)
			{
				GameMenuValue.isGameOver = true;
				finishChecked = true;
				finishTime = time;
				finishStanding = standing;
			}
			raceState = RaceState.Finished;
		}
		
		UpdateMenuValue();
	}
	
	void UpdateMenuValue()
	{
		GameMenuValue.countDown = countDown;
		GameMenuValue.currentTime = time;
		GameMenuValue.totalCircleCount = lapTotal;
		GameMenuValue.currentCircleCount = lapNow;
		GameMenuValue.totalPlayerNum = racerTotal;
		GameMenuValue.rankingNum = standing;
		GameMenuValue.nitrogenCount = playerController.powerShift;
		GameMenuValue.speed = (int)playerController.speed;
		GameMenuValue.overRankingNum = finishStanding;
		GameMenuValue.overTime = finishTime;
	}
}
