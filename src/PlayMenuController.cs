/*
 * Drives the race HUD. Each frame, Update pulls values from GameMenuValue and refreshes the speed,
 * nitro, rank, time and lap displays, the wrong-way warning and the reset hint. Start records each
 * button and board's editor position as its on-screen target and then pushes it off-screen. The
 * countdown in GameMenuValue.countDown flashes the start lights, and once the green light clears,
 * MoveIn slides everything in and sets isStartGame. MoveOut and MoveIn hide and restore the HUD,
 * and while it is moved out the warning and reset hint are suppressed.
 */
using UnityEngine;

public class PlayMenuController : MonoBehaviour {
	
	public GameObject menuRoot;
	
	public GameObject ReadyBlack;
	public GameObject ReadyRed;
	public GameObject ReadyGreen;
	
	public GameObject speedLabel;
	
	public GameObject puaseButton;
	/// <summary>
	/// Each Origin position is the hidden spot 100 units above the button, and each Move position
	/// is the on-screen spot recorded at Start.
	/// </summary>
	private Vector3 pauseOriginPosition;
	private Vector3 pauseMovePosition;
	public GameObject cameraButton;
	private Vector3 cameraOriginPosition;
	private Vector3 cameraMovePositon;
	public GameObject resetButton;
	private Vector3 resetOriginPosition;
	private Vector3 resetMovePosition;
	
	public GameObject nitrogenProgressBar;
	
	public GameObject rankBoard;
	/// <summary>
	/// Boards hide 300 units to the left of their recorded on-screen position.
	/// </summary>
	private Vector3 rankOriginPosition;
	private Vector3 rankMovePositon;
	public GameObject timeBoard;
	private Vector3 timeOriginPosition;
	private Vector3 timeMovePositon;
	public GameObject circleBoard;
	private Vector3 circleOriginPosition;
	private Vector3 circleMovePosition;
	
	public GameObject nitrogenBar;
	
	public GameObject wrongWayWarning;
	
	public GameObject hideResetButton;
	
	public GameObject miniMapBoard;
	
	public GameObject rankLabel;
	public GameObject timeLabel;
	public GameObject circleLabel;
	
	/// <summary>
	/// This starts at 4, so ShowCountDown ignores the countDown of 4 set by InitValue and first
	/// reacts at 3.
	/// </summary>
	private int nowCountDown = 4;//3,2,1,Go倒计时计算	
	
	public bool isStartGame;
	
	public GameObject tipLabel;//圈数变化时出现
	/// <summary>
	/// A value of 0 means no lap has been seen yet, so the first UpdateCircleLabel call only
	/// records the lap and shows no tip at race start.
	/// </summary>
	private int tempCircleCount;
	
	public GameObject startNitroPanel;//开局氮气特效
	
	/// <summary>
	/// The position setup reads the editor positions before moving anything, so it must run exactly
	/// once and before any MoveIn or MoveOut. A second run would push the elements a further 100 or
	/// 300 units away.
	/// </summary>
	void Start () {
		tempCircleCount = 0;
		// The lap tip starts invisible and untweened until ShowTip first runs.
		tipLabel.GetComponent <UILabel>().alpha = 0;
		tipLabel.GetComponent <TweenAlpha>().enabled = false;
		isStartGame = false;
		miniMapBoard.SetActive(false);
		InitWrongWay();
		InitHideResetButton();
		InitReadyCountDown();
		InitButtonPosition();
		InitBoardPositon();
	}
	
	private void InitWrongWay(){
		wrongWayWarning.SetActive(false);
	}
	
	private void InitHideResetButton(){
		hideResetButton.SetActive(false);
	}
	
	/// <summary>
	/// These hold what is currently shown, so the Show methods toggle objects only when the state
	/// changes rather than every frame.
	/// </summary>
	private bool isShowingWrongWay;
	private bool isShowHideResetButton;
	
	/// <summary>
	/// The label updates run without any check, so their text is rewritten every frame.
	/// </summary>
	void Update () {
		ShowWrongWay(GameMenuValue.isWrongWay);
		ShowHideResetButton(GameMenuValue.isShowReset);
		ShowCountDown(GameMenuValue.countDown);
		UpdateSpeedLabel(GameMenuValue.speed);
		UpdateNitrogenBar(GameMenuValue.nitrogenCount,GameMenuValue.nitrogenRotation);
		UpdateRankLabel(GameMenuValue.rankingNum,GameMenuValue.totalPlayerNum);
		UpdateTimeLabel(GameMenuValue.currentTime);
		UpdateCircleLabel(GameMenuValue.currentCircleCount,GameMenuValue.totalCircleCount);
	}
	
	/// <summary>
	/// MoveOut sets this and MoveIn clears it. While it is true, the wrong-way warning and reset
	/// hint stay hidden whatever the GameMenuValue flags say.
	/// </summary>
	private bool isMoveOut;
		
	private void ShowHideResetButton(bool isShowReset){
		if(isMoveOut){
			hideResetButton.SetActive(false);
			isShowHideResetButton = false;
			return;
		}
		if(!isShowHideResetButton && isShowReset){
			hideResetButton.SetActive(true);
			isShowHideResetButton = true;
		}
		if(isShowHideResetButton && !isShowReset){
			hideResetButton.SetActive(false);
			isShowHideResetButton = false;
		}
	}

	public void ShowWrongWay(bool isWrongWay){
		if(isMoveOut){
			wrongWayWarning.SetActive(false);
			isShowingWrongWay = false;
			return;
		}
		// Resetting before PlayForward restarts the fade from its start each time the warning
		// reappears.
		if(!isShowingWrongWay && isWrongWay){
			wrongWayWarning.SetActive(true);
			wrongWayWarning.GetComponent <TweenAlpha>().Reset();
			wrongWayWarning.GetComponent <TweenAlpha>().PlayForward();
			isShowingWrongWay = true;
		}
		if(isShowingWrongWay && !isWrongWay){
			wrongWayWarning.SetActive(false);
			isShowingWrongWay = false;
		}
	}
	
	public void MoveIn(){
		MoveInButton();
		MoveInBoard();
		isMoveOut = false;
	}

	public void MoveOut(){
		MoveOutButton();
		MoveOutBoard();
		isMoveOut = true;
		// startNitroPanel may be left unassigned, hence the null check here and in
		// DeactivateLight.
		if(startNitroPanel != null){
			startNitroPanel.SetActive(false);
		}
	}

	/// <summary>
	/// This acts only when the value changes. Each of 3, 2 and 1 shows the red light and schedules
	/// DeactivateLight after 0.7 s, while 0 shows green for 1 s and hides the black panel. Any
	/// other value only updates nowCountDown.
	/// </summary>
	public void ShowCountDown(int countDown){
		if(countDown != nowCountDown){
			nowCountDown = countDown;
			switch(nowCountDown){
			case 3:
				// The help scene and the normal race use different menu controllers on the same
				// root, so the one that hides the other menus depends on isHelpScene.
				if(!GameMenuValue.isHelpScene){
					menuRoot.GetComponent <GameMenuController>().HideOtherMenu();
				}else{
					menuRoot.GetComponent <HelpGuideController>().HideOtherMenu();
				}
				ReadyRed.SetActive(true);
				Invoke("DeactivateLight",0.7f);
				break;
			case 2:
				ReadyRed.SetActive(true);
				Invoke("DeactivateLight",0.7f);
				break;
			case 1:
				ReadyRed.SetActive(true);
				Invoke("DeactivateLight",0.7f);
				break;
			case 0:
				ReadyGreen.SetActive(true);
				Invoke("DeactivateLight",1f);
				ReadyBlack.SetActive(false);
				break;
			}
			
		}
	}

	/**
	 * 不同按钮的起始位置不一样，故单独初始化
	 */
	public void InitButtonPosition(){
		// Example: a button placed at y=250 records 250 as its on-screen target and is moved to
		// y=350, which becomes its hidden position.
		pauseMovePosition = puaseButton.gameObject.transform.localPosition;
		puaseButton.gameObject.transform.localPosition 
			= new Vector3(puaseButton.gameObject.transform.localPosition.x,puaseButton.gameObject.transform.localPosition.y+100,puaseButton.gameObject.transform.localPosition.z);
		pauseOriginPosition = puaseButton.gameObject.transform.localPosition;
		
		cameraMovePositon = cameraButton.gameObject.transform.localPosition;
		cameraButton.gameObject.transform.localPosition
			= new Vector3(cameraButton.gameObject.transform.localPosition.x,cameraButton.gameObject.transform.localPosition.y+100,cameraButton.gameObject.transform.localPosition.z);
		cameraOriginPosition = cameraButton.gameObject.transform.localPosition;
		
		resetMovePosition = resetButton.gameObject.transform.localPosition;
		resetButton.gameObject.transform.localPosition
			= new Vector3(resetButton.gameObject.transform.localPosition.x,resetButton.gameObject.transform.localPosition.y+100,resetButton.gameObject.transform.localPosition.z);
		resetOriginPosition = resetButton.gameObject.transform.localPosition;
	}

	public void MoveInButton(){
		// When animation is off, the positions snap; otherwise iTween animates only the y
		// coordinate toward the target.
		if(!GameMenuValue.isOpenAnimation){
			puaseButton.gameObject.transform.localPosition = pauseMovePosition;
			cameraButton.gameObject.transform.localPosition = cameraMovePositon;
			resetButton.gameObject.transform.localPosition = resetMovePosition;
		}else{
			iTween.MoveTo(puaseButton, iTween.Hash("y", pauseMovePosition.y, "islocal",true));
			iTween.MoveTo(cameraButton, iTween.Hash("y", cameraMovePositon.y, "islocal",true));
			iTween.MoveTo(resetButton, iTween.Hash("y", resetMovePosition.y, "islocal",true));
		}
		
	}
	
	public void MoveOutButton(){
		if(!GameMenuValue.isOpenAnimation){
			puaseButton.gameObject.transform.localPosition = pauseOriginPosition;
			cameraButton.gameObject.transform.localPosition = cameraOriginPosition;
			resetButton.gameObject.transform.localPosition = resetOriginPosition;
		}else{
			iTween.MoveTo(puaseButton, iTween.Hash("y", pauseOriginPosition.y, "islocal",true));
			iTween.MoveTo(cameraButton, iTween.Hash("y", cameraOriginPosition.y, "islocal",true));
			iTween.MoveTo(resetButton, iTween.Hash("y", resetOriginPosition.y, "islocal",true));
		}
		
	}

	/**
	 * 不同板面的起始位置不一样，故单独初始化
	 */
	public void InitBoardPositon(){
		// Example: a board placed at x=0 records 0 as its on-screen target and is moved to x=-300,
		// which becomes its hidden position.
		rankMovePositon = rankBoard.gameObject.transform.localPosition;
		rankBoard.gameObject.transform.localPosition 
			= new Vector3(rankBoard.gameObject.transform.localPosition.x-300,rankBoard.gameObject.transform.localPosition.y,rankBoard.gameObject.transform.localPosition.z);
		rankOriginPosition = rankBoard.gameObject.transform.localPosition;
		
		timeMovePositon = timeBoard.gameObject.transform.localPosition;
		timeBoard.gameObject.transform.localPosition
			= new Vector3(timeBoard.gameObject.transform.localPosition.x-300,timeBoard.gameObject.transform.localPosition.y,timeBoard.gameObject.transform.localPosition.z);
		timeOriginPosition = timeBoard.gameObject.transform.localPosition;
		
		circleMovePosition = circleBoard.gameObject.transform.localPosition;
		circleBoard.gameObject.transform.localPosition
			= new Vector3(circleBoard.gameObject.transform.localPosition.x-300,circleBoard.gameObject.transform.localPosition.y,circleBoard.gameObject.transform.localPosition.z);
		circleOriginPosition = circleBoard.gameObject.transform.localPosition;
	}
	
	public void MoveInBoard(){
		//板面移入
		if(!GameMenuValue.isOpenAnimation){
			rankBoard.gameObject.transform.localPosition = rankMovePositon;
			timeBoard.gameObject.transform.localPosition = timeMovePositon;
			circleBoard.gameObject.transform.localPosition = circleMovePosition;
			
		}else{
			// The three boards start sliding 0.1 s apart.
			iTween.MoveTo(rankBoard, iTween.Hash("x", rankMovePositon.x, "islocal",true));
			iTween.MoveTo(timeBoard, iTween.Hash("x", timeMovePositon.x,"delay",0.1f,"islocal",true));
			iTween.MoveTo(circleBoard, iTween.Hash("x", circleMovePosition.x,"delay",0.2f, "islocal",true));
		}
		
		miniMapBoard.SetActive(true);
		
		//氮气条
		nitrogenBar.SetActive(true);
	}
	
	public void MoveOutBoard(){
		
		//板面移出
		if(!GameMenuValue.isOpenAnimation){
			rankBoard.gameObject.transform.localPosition = rankOriginPosition;
			timeBoard.gameObject.transform.localPosition = timeOriginPosition;
			circleBoard.gameObject.transform.localPosition = circleOriginPosition;
		}else{
			iTween.MoveTo(rankBoard, iTween.Hash("x", rankOriginPosition.x, "islocal",true));
			iTween.MoveTo(timeBoard, iTween.Hash("x", timeOriginPosition.x,"delay",0.1f, "islocal",true));
			iTween.MoveTo(circleBoard, iTween.Hash("x", circleOriginPosition.x,"delay",0.2f, "islocal",true));
		}
		miniMapBoard.SetActive(false);
		
		
		//板面移出 氮气条
		nitrogenBar.SetActive(false);
	}

	//--------------------| 开始倒计时 |--------------------
	public void InitReadyCountDown(){
		// Clears both lights and shows the black panel. Because nowCountDown is still 4 here, this
		// call does not trigger MoveIn.
		DeactivateLight();
		ReadyBlack.SetActive(true);
		
	}
	/// <summary>
	/// This is invoked 0.7 s after each red light and 1 s after the green one. Only a call made
	/// while nowCountDown is 0 brings the HUD in and starts the game, and a pending call reads
	/// whatever value nowCountDown holds when it fires.
	/// </summary>
	public void DeactivateLight(){
		ReadyRed.SetActive(false);
		ReadyGreen.SetActive(false);
		if(nowCountDown == 0){
			MoveIn();
			isStartGame = true;
			if(startNitroPanel != null){
				startNitroPanel.SetActive(true);
			}
		}
	}
	
	public void UpdateSpeedLabel(int speed){
		speedLabel.GetComponent <UILabel>().text = speed + string.Empty;
	}
	
	public void UpdateNitrogenBar(float nitrogenCount,float rotation){
		// Each frame the slider moves 15% of the way toward nitrogenCount/100, so the bar glides
		// instead of jumping. For example, going from 0 toward 50 it reads 0.075 after one frame.
		nitrogenProgressBar.GetComponent <UISlider>().value = Mathf.Lerp(nitrogenProgressBar.GetComponent <UISlider>().value,nitrogenCount/100,0.15f);
		// The tilt applies only with animation on, and LerpAngle moves 5% per frame toward the
		// target while handling the 360-degree wrap.
		if(GameMenuValue.isOpenAnimation){
			nitrogenBar.transform.eulerAngles = new Vector3(nitrogenBar.transform.eulerAngles.x, nitrogenBar.transform.eulerAngles.y,
				  Mathf.LerpAngle(nitrogenBar.transform.eulerAngles.z,-8*rotation,0.05f));
		}
	}
	
	public void UpdateRankLabel(int rankingNum,int totalPlayerNum){
		rankLabel.GetComponent <UILabel>().text = (rankingNum + "/" + totalPlayerNum);
	}
		
	public void UpdateTimeLabel(float currentTime){
		timeLabel.GetComponent <UILabel>().text = GameMenuValue.FormatTime(currentTime);
	}
	

	public void UpdateCircleLabel(int currentCircleCount,int totalCircleCount){
		circleLabel.GetComponent <UILabel>().text = (currentCircleCount + "/" + totalCircleCount);
		if(tempCircleCount == 0){
			tempCircleCount = currentCircleCount;
			return;
		}
		// The tip fires only when the lap changes and the lap does not exceed the total. With 3
		// laps, reaching lap 3 shows the final-lap text, and reaching lap 2 shows a count of 3-2+1
		// = 2 laps, which includes the current lap.
		if(tempCircleCount != currentCircleCount && (totalCircleCount-currentCircleCount) >= 0){
			int leaveCircleCount = totalCircleCount-currentCircleCount;
			if(leaveCircleCount == 0){
				ShowTip("最后一圈");
			}else{
				ShowTip("还剩"+ CommonUtil.GetChineseNum(totalCircleCount-currentCircleCount+1) +"圈");
			}
			tempCircleCount = currentCircleCount;
		}
	}
	
	/// <summary>
	/// Sets the tip fully opaque and restarts its TweenAlpha from the beginning, so a new tip
	/// replays the fade even if the last one was still running.
	/// </summary>
	private void ShowTip(string showInfo){
		tipLabel.GetComponent <UILabel>().alpha = 1;
		tipLabel.GetComponent <TweenAlpha>().enabled = true;
		tipLabel.GetComponent <TweenAlpha>().Reset();
		tipLabel.GetComponent <TweenAlpha>().PlayForward();
		tipLabel.GetComponent <UILabel>().text = showInfo;
	}
}
