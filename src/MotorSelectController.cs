/*
 * Runs the motor selection screen. Start loads saved motor data, restores the chosen index and
 * records where the sliding panels sit, then ShowMotorsByIndex drives one refresh: slide the motor
 * row, spin the chosen model, update buttons, labels, refit bars and the buy button, and copy the
 * motor's stats into GameMenuValue. Touch swipes and taps, the arrow buttons and the upgrade and
 * purchase methods all change the field index or the motor data, then call ShowMotorsByIndex
 * again. isBuyRefresh lets an upgrade refresh skip the slide-in animations.
 */
using UnityEngine;

public class MotorSelectController : MonoBehaviour {
	
	public GameObject[] Motors;
	public GameObject MotorInfoManager;
	public GameObject MotorGroup;
	/// <summary>
	/// World position of MotorGroup at start; motor N sits (N-1)*moveGap to the left of it.
	/// </summary>
	private Vector3 motorGroupOriginPosition;
	public float moveGap;
	
	//left right button
	public GameObject rightButton;
	public GameObject leftButton;
	
	//motor Title
	public GameObject motorTitle;
	/// <summary>
	/// Move positions are where each panel is placed in the scene (on screen); origin positions are
	/// the same point with x mirrored, where a panel waits before sliding in.
	/// </summary>
	private Vector3 motorTitleMovePosition;
	private Vector3 motorTitleOriginPosition;
	
	//motor name
	public GameObject motorName;
	private Vector3 motorNameMovePosition;
	private Vector3 motorNameOriginPosition;
	public GameObject motorNameLabel;
	
	//motor right left refit
	public GameObject rightRefitBar;
	private Vector3 rightRefitOriginPosition;
	private Vector3 rightRefitMovePosition;
	/// <summary>
	/// Rotations captured at start so each animated rotation can begin from the same pose.
	/// </summary>
	private Quaternion rightRefitRotate;
	public GameObject leftRefitBar;
	private Vector3 leftRefitOriginPosition;
	private Vector3 leftRefitMovePosition;
	private Quaternion leftRefitRotate;
	
	//motor Menu
	public GameObject motorMenu;
	
	//top info bar
	public GameObject topMotorInfoBar;
	
	//motor menu
	public GameObject menuRoot;
	
	
	/// <summary>
	/// 1-based position of the shown motor, valid from 1 to Motors.Length; the motorInfo and motors
	/// arrays are read at index - 1.
	/// </summary>
	private int index;
	/// <summary>
	/// Set by the upgrade methods just before they refresh, so ShowMotorsByIndex skips the slide-in
	/// animations once and then clears it.
	/// </summary>
	private bool isBuyRefresh;
	public bool isShowDialog;
	/// <summary>
	/// Set on touch start and cleared on touch up, so a touch up only counts if its touch began
	/// while no dialog was shown.
	/// </summary>
	private bool isClickMotor;
	
	//audio
	public AudioClip showMotorAudio;
	public AudioClip clickMotorAudio;
	public AudioClip confirmMotorAudio;
	public AudioClip buyMotorAudio;
	
	// Use this for initialization
	void Start () {
	
		// Saved data must be loaded before InitIndex and ShowMotorsByIndex read motorInfo.
		MotorInfoManager.GetComponent<MotorManager>().ReadSaveKeep();
		isBuyRefresh = false;
		InitIndex();
		// Must come before ShowMotorsByIndex, which slides panels toward the positions recorded
		// here.
		InitPosition();
		ShowMotorsByIndex(index);
	}
	
	//init current index motor
	private void InitIndex()
	{
		// The saved index is 1-based and defaults to 1; if the saved motor is still isClock, the
		// first motor is shown instead.
		index = CommonUtil.GetDataInt("ChoosedMotorIndex", 1);
		if(MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].isClock)
		{
			index = 1;
		}
	}
	
	//init register event
	void OnEnable(){
		// Unity calls OnEnable before Start, so on first enable index is still 0 and
		// ShowMotorsByIndex returns at its range check before any position is used.
		ShowMotorsByIndex(index);
		EasyTouch.On_TouchStart += On_TouchStart;
        EasyTouch.On_TouchUp += On_TouchUp;
	}
	
	//cancel register event
	void OnDisable(){
		EasyTouch.On_TouchStart -= On_TouchStart;
        EasyTouch.On_TouchUp -= On_TouchUp;
	}
	
	void OnDestroy(){
		// Removing a handler that is not subscribed leaves the event unchanged, so unsubscribing
		// here after OnDisable is harmless.
		EasyTouch.On_TouchStart -= On_TouchStart;
        EasyTouch.On_TouchUp -= On_TouchUp;
	}
	
	void On_TouchStart(Gesture gesture)
    {
		if(isShowDialog){
			return;
		}
		isClickMotor = true;
	}
	
	void On_TouchUp(Gesture gesture)
	{
		if(!isClickMotor || isShowDialog){
			return;
		}
		isClickMotor = false;
		// A move of more than 5 units is a swipe, anything shorter a tap. Finger moving left
		// (start x 300, end x 200, difference 100 > 0) shows the next motor; moving right shows
		// the previous one.
		if(Vector3.Distance(gesture.startPosition, gesture.position) > 5){
			if(gesture.startPosition.x - gesture.position.x > 0){
				ShowNextMotor();
			}else{
				ShowPreMotor();
			}
		}else{
			if(gesture.pickObject == null){
				return;
			}
			// A tap only counts on the model of the motor now shown; taps on other objects do
			// nothing.
			if(gesture.pickObject == MotorGroup.GetComponent<MotorShowController>().motors[index -1]){
				// Tapping an isClock motor starts a purchase; tapping any other motor confirms it
				// and starts the game or opens level selection.
				if(MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].isClock){
					MotorInfoManager.GetComponent<AudioSource>().volume = GameMenuValue.effectVolume;
					MotorInfoManager.GetComponent<AudioSource>().PlayOneShot(clickMotorAudio);
					TryToBuyClockMotor();
				}else{
					MotorInfoManager.GetComponent<AudioSource>().volume = GameMenuValue.effectVolume;
					MotorInfoManager.GetComponent<AudioSource>().PlayOneShot(confirmMotorAudio);
					if(motorMenu.GetComponent<MotorController>().isShowStartGame){
						motorMenu.GetComponent<MotorController>().StartGameButton.GetComponent<MotorStartButton>().OnClick();
					}else{
						menuRoot.GetComponent<MenuController>().ShowStartGameLevelSelectMenu();
					}
				}
			}
		}
	}
	
	//public function for show motor
	public void ShowMotor()
	{
		ShowMotorsByIndex(index);
	}
	
	//init position  during start
	private void InitPosition()
	{
		motorGroupOriginPosition = MotorGroup.gameObject.transform.position;
		
		//top title
		motorTitleMovePosition = motorTitle.gameObject.transform.localPosition; 
		// Example: a title at local x 120 gets origin x -120 and is moved there at once, so it can
		// later slide back to 120.
		motorTitleOriginPosition = new Vector3(-motorTitle.gameObject.transform.localPosition.x, motorTitle.gameObject.transform.localPosition.y, motorTitle.gameObject.transform.localPosition.z);
		motorTitle.gameObject.transform.localPosition = motorTitleOriginPosition;
		//motor name
		motorNameMovePosition = motorName.gameObject.transform.localPosition;
		motorNameOriginPosition = new Vector3(-motorName.gameObject.transform.localPosition.x, motorName.gameObject.transform.localPosition.y, motorName.gameObject.transform.localPosition.z);
		motorName.gameObject.transform.localPosition = motorNameOriginPosition;
		//left right fix position
		rightRefitRotate = rightRefitBar.gameObject.transform.rotation;
		leftRefitRotate = leftRefitBar.gameObject.transform.rotation;
		rightRefitMovePosition = rightRefitBar.gameObject.transform.localPosition;
		rightRefitOriginPosition = new Vector3(-rightRefitBar.gameObject.transform.localPosition.x, rightRefitBar.gameObject.transform.localPosition.y, rightRefitBar.gameObject.transform.localPosition.z);
		rightRefitBar.gameObject.transform.localPosition = rightRefitOriginPosition;
		leftRefitMovePosition = leftRefitBar.gameObject.transform.localPosition;
		leftRefitOriginPosition = new Vector3(-leftRefitBar.gameObject.transform.localPosition.x, leftRefitBar.gameObject.transform.localPosition.y, leftRefitBar.gameObject.transform.localPosition.z);
		leftRefitBar.gameObject.transform.localPosition = leftRefitOriginPosition;
	}
	
	//init top right left position
	private void InitTopRightLeftPosition()
	{
		motorTitle.gameObject.transform.localPosition = motorTitleOriginPosition;
		motorName.gameObject.transform.localPosition = motorNameOriginPosition;
	}
	
	//init rotation
	private void InitLeftRightRotate()
	{
		//left right fix position
		rightRefitBar.gameObject.transform.rotation = rightRefitRotate;
		leftRefitBar.gameObject.transform.rotation = leftRefitRotate;
	}
	
	//show motor by index
	public void ShowMotorsByIndex(int index)
	{
		// The parameter hides the field; the helpers below read the field index, and every call
		// shown passes the field. Out-of-range values, including the 0 before Start, change
		// nothing.
		if(index > Motors.Length || index < 1)
		{
			return;
		}
		
		// Example: moveGap 10 and index 3 tween the row to origin x - 20, bringing the third motor
		// into view.
		iTween.MoveTo(MotorGroup, iTween.Hash("x" , motorGroupOriginPosition.x - (index - 1) * moveGap));
		MotorGroup.GetComponent<MotorShowController>().ShowMotor(index);
		
		//left right show update
		updateLeftRightButton();
		//update motor info
		updateMotorInfo();
		//init right left (show buy updates)
		motorMenu.GetComponent<MotorSelectRefitController>().init();		//should after updateMotorInfo
		//move
		if(!isBuyRefresh){
			MoveInTopRightLeft();
			//isclock show 
			if(MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].isClock){
				MoveOutRightLeft();
			}else{
				MoveInRightLeft();
			}
		}else{
			isBuyRefresh = false;
		}
		
		updateBottom();
		//choose motor and try to start game
		ChooseMotorTryToStart();
	}
	
	//choose motor for start game
	private void ChooseMotorTryToStart()
	{
		// GameMenuValue holds a 0-based index, unlike the field.
		GameMenuValue.choosedMotorIndex = index - 1;
		GameMenuValue.choosedMotorIsClock = MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].isClock;
		
		// Level fields are 1-based, so the current value is at level - 1 in each level array;
		// level 2 reads entry 1.
		GameMenuValue.choosedMotorBrake = MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].brakeLevelArray[MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].brakeLevel - 1].value;
		GameMenuValue.choosedMotorShift = MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].shiftLevelArray[MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].shiftLevel - 1].value;
		GameMenuValue.choosedMotorSpeed = MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].speedLevelArray[MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].speedLevel - 1].value;
		GameMenuValue.choosedMotorControl = MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].controlLevelArray[MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].controlLevel - 1].value;
		
		GameMenuValue.chooseMotorMoney = MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].clockCost;
		GameMenuValue.chooseMotorPay = MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].clockPay;
		GameMenuValue.chooseMotorName = MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].name;
		
		//save
		CommonUtil.SetDataInt("ChoosedMotorIndex", index);
	}
	
	//update left right button
	private void updateLeftRightButton()
	{
		// With one motor both arrows are hidden; otherwise an arrow is hidden only at its end of
		// the list.
		if(Motors.Length == 1)
		{
			leftButton.SetActive(false);
			rightButton.SetActive(false);
		}else if(IsFirst())
		{
			leftButton.SetActive(false);
			rightButton.SetActive(true);
		}else if(IsLast())
		{
			leftButton.SetActive(true);
			rightButton.SetActive(false);
		}else
		{
			leftButton.SetActive(true);
			rightButton.SetActive(true);
		}
	}
	
	//update name
	private void updateName()
	{
		motorNameLabel.GetComponent<UILabel>().text = MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].name;
	}
	
	//update motor info
	private void updateMotorInfo()
	{
		updateName();
		//update top bar
		topMotorInfoBar.GetComponent<MotorInfoController>().ShowSelectedMoterInfo(MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1]);
	}
	
	//show next motor
	public void ShowNextMotor()
	{
		// At either end nothing happens and no sound plays, so a swipe past the end is ignored.
		if(!IsLast()){
			index ++;
			MotorInfoManager.GetComponent<AudioSource>().volume = GameMenuValue.effectVolume;
			MotorInfoManager.GetComponent<AudioSource>().PlayOneShot(showMotorAudio);
			ShowMotorsByIndex(index);
		}
	}
	
	//show pre motor
	public void ShowPreMotor()
	{
		if(!IsFirst()){
			index --;
			MotorInfoManager.GetComponent<AudioSource>().volume = GameMenuValue.effectVolume;
			MotorInfoManager.GetComponent<AudioSource>().PlayOneShot(showMotorAudio);
			ShowMotorsByIndex(index);
		}
	}
	
	//move in top right left
	public void MoveInTopRightLeft()
	{
		// Without animation the panels snap into place; with it, running tweens are stopped and
		// the panels reset to their mirrored start before tweening in, so each refresh slides in
		// from the same side.
		if(!GameMenuValue.isOpenAnimation)
		{
			motorTitle.transform.localPosition = motorTitleMovePosition;
			motorName.transform.localPosition = motorNameMovePosition;
		}else
		{
			iTween.Stop(motorTitle);
			iTween.Stop(motorName);
			
			InitTopRightLeftPosition();
			// x is a local coordinate because the stored positions are localPosition values.
			iTween.MoveTo(motorTitle, iTween.Hash("x", motorTitleMovePosition.x, "delay", 0.01f, "islocal", true));
			iTween.MoveTo(motorName, iTween.Hash("x", motorNameMovePosition.x, "delay", 0.01f, "islocal", true));
		}
	}
	
	/// <summary>
	/// Sends both refit bars back to their mirrored positions, out of view, as shown for isClock
	/// motors.
	/// </summary>
	public void MoveOutRightLeft()
	{
		if(!GameMenuValue.isOpenAnimation)
		{
			leftRefitBar.transform.localPosition = leftRefitOriginPosition;
			rightRefitBar.transform.localPosition = rightRefitOriginPosition;
		}else
		{
			iTween.MoveTo(leftRefitBar, iTween.Hash("x", leftRefitOriginPosition.x, "delay", 0.01f, "islocal", true));
			iTween.MoveTo(rightRefitBar, iTween.Hash("x", rightRefitOriginPosition.x, "delay", 0.01f, "islocal", true));
		}
	}
	//move in right left refit bar
	public void MoveInRightLeft()
	{
		// Any earlier tween on the bars is stopped so it cannot keep moving them after this call.
		iTween.Stop(rightRefitBar);
		iTween.Stop(leftRefitBar);
		if(!GameMenuValue.isOpenAnimation)
		{
			leftRefitBar.transform.localPosition = leftRefitMovePosition;
			rightRefitBar.transform.localPosition = rightRefitMovePosition;
		}else
		{
			iTween.MoveTo(leftRefitBar, iTween.Hash("x", leftRefitMovePosition.x, "delay", 0.01f, "islocal", true));
			iTween.MoveTo(rightRefitBar, iTween.Hash("x", rightRefitMovePosition.x, "delay", 0.01f, "islocal", true));
		}
		
		RotateRightLeft();
	}
	
	//rotate fix bar
	public void RotateRightLeft()
	{
		// Without animation only the local y angle is set to 0, keeping x and z; with animation
		// the bars first return to their recorded start rotation and then turn to y = 0 over one
		// second.
		if(!GameMenuValue.isOpenAnimation)
		{
			rightRefitBar.transform.localEulerAngles = new Vector3(rightRefitBar.transform.localEulerAngles.x, 0, rightRefitBar.transform.localEulerAngles.z);
			leftRefitBar.transform.localEulerAngles = new Vector3(leftRefitBar.transform.localEulerAngles.x, 0, leftRefitBar.transform.localEulerAngles.z);
		}else{
			
			InitLeftRightRotate();
			iTween.RotateTo(rightRefitBar, iTween.Hash("y", 0, "time", 1f, "delay", 0.01f));
			iTween.RotateTo(leftRefitBar, iTween.Hash("y", 0, "time", 1f, "delay", 0.01f));
		}
	}
	//update bottom
	public void updateBottom()
	{
		// The buy button shows the motor's clockCost only for isClock motors.
		if (MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].isClock) {
			motorMenu.GetComponent<MotorController>().ShowBuyMotorButton(MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].clockCost);	
		}else{
			motorMenu.GetComponent<MotorController>().HideBuyMotorButton();
		}
	}
	
	//is first
	public bool IsFirst(){
		return index == 1;
	}
	//is last
	public bool IsLast(){
		// Uses >= so any index at or past the last motor counts as last.
		return index >= Motors.Length;
	}
	
	//refit button update info
	public bool ShowSpeedUpdateInfo()
	{
		return topMotorInfoBar.GetComponent<MotorInfoController>().ShowSpeedUpdateInfo(MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1]);
	}
	
	public bool ShowBrakeUpdateInfo()
	{
		return topMotorInfoBar.GetComponent<MotorInfoController>().ShowBrakeUpdateInfo(MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1]);
	}
	
	public bool ShowControlUpdateInfo()
	{
		return topMotorInfoBar.GetComponent<MotorInfoController>().ShowControlUpdateInfo(MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1]);
	}
	
	public bool ShowNitrogenUpdateInfo()
	{
		return topMotorInfoBar.GetComponent<MotorInfoController>().ShowNitrogenUpdateInfo(MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1]);
	}
	
	//update all
	public void UpdateSpeed()
	{
		
		// speedLevel is 1-based, so entry [speedLevel] is the next level: at level 2 the current
		// value is [1] and the cost and pay type come from [2].
		int cost = (int)MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].speedLevelArray[MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].speedLevel].cost;
		
		bool isPayByMoney = MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].speedLevelArray[MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].speedLevel].isPayByMoney;
		
		// On failure payMoney has already shown the no-money dialog and nothing changes.
		if(payMoney(cost, isPayByMoney))
		{
			MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].speedLevel ++;
			//save
			CommonUtil.SetDataInt("MotorSpeedLevel" + index, MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].speedLevel);
			
			// Refresh without replaying the slide-ins, so the screen stays put after an upgrade.
			isBuyRefresh = true;
			ShowMotorsByIndex(index);
			
			//guide - you should update motor.
			if(GameMenuValue.isGuideOpen){
				menuRoot.GetComponent<MenuController>().HelpController.GetComponent<MenuHelpController>().ShowStartGameGuideSix();
				PlayerPrefs.SetInt("isGuideOpen", 0);
			}
		}
	}
	
	/// <summary>
	/// Same flow as UpdateSpeed, applied to brakeLevel and saved under MotorBrakeLevel plus the
	/// index.
	/// </summary>
	public void UpdateBrake()
	{
		int cost = (int)MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].brakeLevelArray[MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].brakeLevel].cost;
		
		bool isPayByMoney = MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].brakeLevelArray[MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].brakeLevel].isPayByMoney;
		
		if(payMoney(cost, isPayByMoney))
		{
			MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].brakeLevel ++;
			//save
			CommonUtil.SetDataInt("MotorBrakeLevel" + index, MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].brakeLevel);
			
			isBuyRefresh = true;
			ShowMotorsByIndex(index);
		}
	}
	
	/// <summary>
	/// Same flow as UpdateSpeed, applied to controlLevel and saved under MotorControlLevel plus the
	/// index.
	/// </summary>
	public void UpdateControl()
	{
		int cost = (int)MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].controlLevelArray[MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].controlLevel].cost;
		
		bool isPayByMoney = MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].controlLevelArray[MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].controlLevel].isPayByMoney;
		
		if(payMoney(cost, isPayByMoney))
		{
			MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].controlLevel ++;
			//save
			CommonUtil.SetDataInt("MotorControlLevel" + index, MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].controlLevel);
			
			isBuyRefresh = true;
			ShowMotorsByIndex(index);
		}
	}
	
	/// <summary>
	/// Same flow as UpdateSpeed but reads and raises shiftLevel, saved under MotorShiftLevel plus
	/// the index.
	/// </summary>
	public void UpdateNitrogen()
	{
		int cost = (int)MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].shiftLevelArray[MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].shiftLevel].cost;
		
		bool isPayByMoney = MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].shiftLevelArray[MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].shiftLevel].isPayByMoney;
		
		if(payMoney(cost, isPayByMoney))
		{
			MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].shiftLevel ++;
			//save
			CommonUtil.SetDataInt("MotorShiftLevel" + index, MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].shiftLevel);
			
			isBuyRefresh = true;
			ShowMotorsByIndex(index);
		}
	}
	
	//is show for clock motor
	public bool isClockMotor()
	{
		return MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].isClock;
	}

	//monetize motor
	public void TryToBuyClockMotor()
	{
		// Hands the motor's billingIndex to BillingManager with the UnClockMotor billing type.
		BillingManager.Billing(MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].billingIndex, BillingType.UnClockMotor);
	}
	
	public void BuyClockMotor()
	{
		int cost = MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].clockCost;
		// Money is read from saved data rather than from GameMenuValue.moneyCount.
		int moneyCount = CommonUtil.GetDataInt("MoneyCount", GameMenuValue.defaultMoneyCount);
		
		// Equal money is enough: 500 money and a cost of 500 leave 0.
		if(moneyCount >= cost)
		{
			GameMenuValue.moneyCount = moneyCount - cost;
			CommonUtil.SetDataInt("MoneyCount", GameMenuValue.moneyCount);
			
			UnClockMotor();
			
			menuRoot.GetComponent<MenuController>().ShowDialog(DialogType.BuySuccess);
		}else
		{	
			// When money is short, motors from the third onward show the no-money dialog and the
			// first two show BuyWait.
			if(index >= 3)
			{
				menuRoot.GetComponent<MenuController>().ShowDialog(DialogType.UpdateNoMoney);
			}else
			{
				menuRoot.GetComponent<MenuController>().ShowDialog(DialogType.BuyWait);
			}
			
		}
	}
	
	//unclock motor
	public void UnClockMotor()
	{
		// The change is kept in memory and saved as MotorClock plus the index set to 0. The
		// refresh that follows keeps its slide-ins, so the refit bars move in for the newly usable
		// motor.
		MotorInfoManager.GetComponent<MotorManager>().motorInfo[index - 1].isClock = false;
		//save
		CommonUtil.SetDataInt("MotorClock" + index, 0);
		ShowMotorsByIndex(index);
	}
	
	private bool payMoney(int cost, bool isMoney)
	{
		// Checks and deducts the cost against the saved money count; the buy sound plays and the
		// new total is written to both GameMenuValue and storage only when the money suffices.
		int moneyCount = CommonUtil.GetDataInt("MoneyCount", GameMenuValue.defaultMoneyCount);
		
		if(moneyCount < cost)
		{
			menuRoot.GetComponent<MenuController>().ShowDialog(DialogType.UpdateNoMoney);
			
			return false;
		}else
		{
			MotorInfoManager.GetComponent<AudioSource>().volume = GameMenuValue.effectVolume;
			MotorInfoManager.GetComponent<AudioSource>().PlayOneShot(buyMotorAudio);
			
			GameMenuValue.moneyCount = moneyCount - cost;
			CommonUtil.SetDataInt("MoneyCount", GameMenuValue.moneyCount);
			return true;
		}
		
	}
}
