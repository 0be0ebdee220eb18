/*
 * Fills in and animates the game-over results panel. InitPosition, run once from Start, records
 * each element's editor position and shifts the element away (bars by 100 units vertically, boards
 * mirrored across x=0); MoveIn then tweens the elements back to the recorded spots, and MoveOut
 * tweens them to the shifted ones before deactivating the panel. GameMenuController calls MoveIn
 * and then showOverInfo, which updates rank, time, rewards and coins in a fixed order, because
 * later steps read values that earlier ones write. Best rank, best time, unlocked levels and the
 * coin total are saved through PlayerPrefs or CommonUtil.
 */
using UnityEngine;

public class GameOverMenuController : MonoBehaviour {
 
	public GameObject gameMenuRoot;
	public GameObject topBar;
	/// <summary>
	/// Each element keeps a pair of positions: MovePosition is its editor position (in), and
	/// OriginPosition is where InitPosition shifted it (out).
	/// </summary>
	private Vector3 topOriginPosition;
	private Vector3 topMovePosition;
	public GameObject topRightBar;
	private Vector3 topRightOriginPosition;
	private Vector3 topRightMovePosition;
	public GameObject bottomBar;
	private Vector3 bottomOriginPosition;
	private Vector3 bottomMovePosition;
	public GameObject bottomRightButton;
	private Vector3 bottomRightOriginPosition;
	private Vector3 bottomRightMovePosition;
	public GameObject bottomLeftButton;
	private Vector3 bottomLeftOriginPosition;
	private Vector3 bottomLeftMovePosition;
	public GameObject overBoard;
	private Vector3 overBoardOriginPosition;
	private Vector3 overBoardMovePosition;
	public GameObject moreCoinBoard;
	private Vector3 moreCoinBoardOriginPosition;
	private Vector3 moreCoinBoardMovePosition;
	public GameObject RankLabel;
	public GameObject MoneyLabel;
	public GameObject CoinLabel;
	public GameObject TimeLabel;
	public GameObject[] cups;
	public GameObject newRecordIcon;
	/// <summary>
	/// Set by UpdateTimeLabel and read by CalculateScore, so the time must be handled first.
	/// </summary>
	private bool isNewRecord;
	public AudioClip overAudio;
	public AudioClip coinAudio;

	// Use this for initialization
	void Start () {
		InitPosition();
	}
	
	//初始化位置信息
	public void InitPosition(){
		// Without animation nothing is moved, and MoveOut just deactivates the panel.
		if(!GameMenuValue.isOpenAnimation){
			return;
		}
		//Top的移动位置
		topMovePosition = topBar.gameObject.transform.localPosition;
		// Example: a topBar at local y 300 gives a topMovePosition.y of 300 and a
		// topOriginPosition.y of 400.
		topBar.gameObject.transform.localPosition = new Vector3(topBar.gameObject.transform.localPosition.x,topBar.gameObject.transform.localPosition.y+100,topBar.gameObject.transform.localPosition.z);
		topOriginPosition = topBar.gameObject.transform.localPosition;
		//TopRight的移动位置
		topRightMovePosition = topRightBar.gameObject.transform.localPosition;
		topRightBar.gameObject.transform.localPosition = new Vector3(topRightBar.gameObject.transform.localPosition.x,topRightBar.gameObject.transform.localPosition.y+100,topRightBar.gameObject.transform.localPosition.z);
		topRightOriginPosition = topRightBar.gameObject.transform.localPosition;
		//Bottom的移动位置
		bottomMovePosition = bottomBar.gameObject.transform.localPosition;
		bottomBar.gameObject.transform.localPosition = new Vector3(bottomBar.gameObject.transform.localPosition.x,bottomBar.gameObject.transform.localPosition.y-100,bottomBar.gameObject.transform.localPosition.z);
		bottomOriginPosition = bottomBar.gameObject.transform.localPosition;
		//Bottom的移动位置
		bottomRightMovePosition = bottomRightButton.gameObject.transform.localPosition;
		bottomRightButton.gameObject.transform.localPosition = new Vector3(bottomRightButton.gameObject.transform.localPosition.x,bottomRightButton.gameObject.transform.localPosition.y-100,bottomRightButton.gameObject.transform.localPosition.z);
		bottomRightOriginPosition = bottomRightButton.gameObject.transform.localPosition;
		//Bottom的移动位置
		bottomLeftMovePosition = bottomLeftButton.gameObject.transform.localPosition;
		bottomLeftButton.gameObject.transform.localPosition = new Vector3(bottomLeftButton.gameObject.transform.localPosition.x,bottomLeftButton.gameObject.transform.localPosition.y-100,bottomLeftButton.gameObject.transform.localPosition.z);
		bottomLeftOriginPosition = bottomLeftButton.gameObject.transform.localPosition;
		//结束框的移动位置
		overBoardMovePosition = overBoard.gameObject.transform.localPosition;
		// The board is mirrored across x=0: from local x 250 it moves to -250, and MoveIn slides
		// it back to 250.
		overBoard.gameObject.transform.localPosition = new Vector3(-overBoard.gameObject.transform.localPosition.x,overBoard.gameObject.transform.localPosition.y,overBoard.gameObject.transform.localPosition.z);
		overBoardOriginPosition = overBoard.gameObject.transform.localPosition;
		moreCoinBoardMovePosition = moreCoinBoard.gameObject.transform.localPosition;
		moreCoinBoard.gameObject.transform.localPosition = new Vector3(-moreCoinBoard.gameObject.transform.localPosition.x,moreCoinBoard.gameObject.transform.localPosition.y,moreCoinBoard.gameObject.transform.localPosition.z);
		moreCoinBoardOriginPosition = moreCoinBoard.gameObject.transform.localPosition;
	}

	//菜单移入
	public void MoveIn(){
		if(!GameMenuValue.isOpenAnimation){
			return;
		}
		// Stops tweens on the panel itself, such as the timer started by MoveOut, so that timer's
		// completion cannot deactivate the panel while it slides back in.
		iTween.Stop(gameObject);
		// Only one axis is tweened per element, and islocal makes the target match the
		// localPosition values stored in InitPosition.
		iTween.MoveTo(topBar,iTween.Hash("y",topMovePosition.y,"islocal",true));
		iTween.MoveTo(topRightBar,iTween.Hash("y",topRightMovePosition.y,"islocal",true));
		iTween.MoveTo(bottomBar,iTween.Hash("y",bottomMovePosition.y,"islocal",true));
		iTween.MoveTo(bottomRightButton,iTween.Hash("y",bottomRightMovePosition.y,"islocal",true));
		iTween.MoveTo(bottomLeftButton,iTween.Hash("y",bottomLeftMovePosition.y,"islocal",true));
		iTween.MoveTo(overBoard,iTween.Hash("x",overBoardMovePosition.x,"islocal",true));
		iTween.MoveTo(moreCoinBoard,iTween.Hash("x",moreCoinBoardMovePosition.x,"islocal",true));
	}

	//显示游戏结束时的信息
	public void showOverInfo(){
		// The order below matters: UpdateTimeLabel sets isNewRecord before CalculateScore reads
		// it, and CalculateScore writes overCoinCount before that value is added to the saved
		// total.
		NGUITools.PlaySound(overAudio,GameMenuValue.effectVolume);
		//更新名次
		UpdateRankLabel(GameMenuValue.overRankingNum);
		//更新时间
		UpdateTimeLabel(GameMenuValue.overTime);
		//计算分数
		CalculateScore();
		//更新金币值
		UpdateCoinLabel(GameMenuValue.overCoinCount);
	}

	//计算分数 （基准分*倍数的2次方*（不同等级））
	private void CalculateScore(){
		// A new best time with rank 1 to 3 scales the reward by (4 - rank) squared: with
		// OverScoreDatum 10 and currentLevelHard 2, rank 1 gives money floor(10*9*2)=180 and coins
		// floor(10*3*(2+9))=330, and rank 3 gives 20 and 90.
		if(isNewRecord && GameMenuValue.overRankingNum<=3){
			GameMenuValue.overMoneyCount = Mathf.FloorToInt(GameMenuValue.OverScoreDatum * Mathf.Pow(4-GameMenuValue.overRankingNum,2) * (GameMenuValue.currentLevelHard));
			GameMenuValue.overCoinCount = Mathf.FloorToInt(GameMenuValue.OverScoreDatum * 3 * (GameMenuValue.currentLevelHard + Mathf.Pow(4-GameMenuValue.overRankingNum,2)));
		}else{
			// Otherwise money needs a new best time and a rank below totalPlayerNum, while coins
			// are always datum*3*hard: with datum 10 and hard 2, a new best at rank 4 of 6 gives
			// money 20 and coins 60.
			if(isNewRecord && GameMenuValue.overRankingNum<GameMenuValue.totalPlayerNum){
				GameMenuValue.overMoneyCount = GameMenuValue.OverScoreDatum * GameMenuValue.currentLevelHard;
			}else{
				GameMenuValue.overMoneyCount = 0;
			}
			GameMenuValue.overCoinCount = GameMenuValue.OverScoreDatum * 3 * GameMenuValue.currentLevelHard;
		}
	}

	//菜单移出
	public void MoveOut(){
		// Without animation the panel is hidden at once, since InitPosition stored no positions.
		if(!GameMenuValue.isOpenAnimation){
			gameObject.SetActive(false);
			return;
		}
		iTween.MoveTo(topBar,iTween.Hash("y",topOriginPosition.y,"islocal",true));
		iTween.MoveTo(topRightBar,iTween.Hash("y",topRightOriginPosition.y,"islocal",true));
		iTween.MoveTo(bottomBar,iTween.Hash("y",bottomOriginPosition.y,"islocal",true));
		iTween.MoveTo(bottomRightButton,iTween.Hash("y",bottomRightOriginPosition.y,"islocal",true));
		iTween.MoveTo(bottomLeftButton,iTween.Hash("y",bottomLeftOriginPosition.y,"islocal",true));
		iTween.MoveTo(overBoard,iTween.Hash("x",overBoardOriginPosition.x,"islocal",true));
		iTween.MoveTo(moreCoinBoard,iTween.Hash("x",moreCoinBoardOriginPosition.x,"islocal",true));
		// A 0 to 100 ValueTo on the panel acts as a timer, and its oncomplete, completeClearSelf,
		// deactivates the panel after the slide-out.
		iTween.ValueTo(gameObject, iTween.Hash ("from", 0, "to", 100, "onupdate", "onclearSelf", "oncomplete", "completeClearSelf"));
	}

	public void updateClearSelf (int value){

	}
	/// <summary>
	/// Called by iTween when the MoveOut timer finishes.
	/// </summary>
	public void completeClearSelf (){
		gameObject.SetActive(false);
	}

	//更新排名
	private void UpdateRankLabel(int rank){
		// The rank text is built from CommonUtil.GetChineseNum between fixed characters.
		RankLabel.GetComponent<UILabel>().text = "第" + CommonUtil.GetChineseNum(rank) +"名";
		// A stored best rank of 0 means none yet, and a lower number is better, so rank 2 replaces
		// a saved 3 but not a saved 1.
		int currentRank = PlayerPrefs.GetInt("rank"+GameMenuValue.currentLevel,0);
		if(currentRank==0 || currentRank>rank){
			PlayerPrefs.SetInt("rank"+GameMenuValue.currentLevel,rank);
		}
		//玩第n关获得第一名时，解锁第（n+1）关
		if(rank==1 && GameMenuValue.currentLevel >= PlayerPrefs.GetInt("unClockLevelCount",1)){
			PlayerPrefs.SetInt("unClockLevelCount",PlayerPrefs.GetInt("unClockLevelCount",1)+1);
			PlayerPrefs.SetInt("CurrentLevel",GameMenuValue.currentLevel+1);
			PlayerPrefs.SetInt("LevelClock"+(GameMenuValue.currentLevel+1),0);
		}
		// Only the cup at index rank-1 is shown, and a rank beyond cups.Length hides them all.
		for(int i=0;i<cups.Length;i++){
			if(i==rank-1){
				cups[i].SetActive(true);
			}else{
				cups[i].SetActive(false);
			}
		}
	}

	//更新时间
	private void UpdateTimeLabel(float time){
		TimeLabel.GetComponent<UILabel>().text = GameMenuValue.FormatTime(time);
		// Lower is better: a time of 58 beats a saved 62.5 and is stored, while a tie is not a
		// record.
		float bestTime = PlayerPrefs.GetFloat("bestTime"+GameMenuValue.currentLevel, 0);
		//如果记录为0则是第1次进入，第一次显示最好记录，否则比较玩游戏所用的时间来获取最有记录。
		if(bestTime==0 || bestTime>time){
			newRecordIcon.SetActive(true);
			newRecordIcon.GetComponent<NewRecordAnimation>().ShowNewRecord();
			TimeLabel.GetComponent<UILabel>().color = Color.yellow;
			PlayerPrefs.SetFloat("bestTime"+GameMenuValue.currentLevel, time);
			isNewRecord = true;
		}else{
			TimeLabel.GetComponent<UILabel>().color = Color.white;
			newRecordIcon.SetActive(false);
			isNewRecord = false;
		}
	}

	//更新金币
	public void UpdateCoinLabel(int coinNum){
		NGUITools.PlaySound(coinAudio,GameMenuValue.effectVolume);
		// The saved total is reread and the reward added before saving, so
		// GameMenuValue.moneyCount matches the stored value; coinNum is the overCoinCount from
		// CalculateScore.
		GameMenuValue.moneyCount = CommonUtil.GetDataInt("MoneyCount",GameMenuValue.defaultMoneyCount)+coinNum;
		CommonUtil.SetDataInt("MoneyCount",GameMenuValue.moneyCount);
		// The coin label is filled by CoinUpdate through this ValueTo, which starts after a 0.5
		// second delay.
		iTween.ValueTo(gameObject, iTween.Hash ("from", 0, "To", coinNum, "delay", 0.5f, "onupdate", "CoinUpdate"));
	}
	//更新奖金
	private void UpdateMoneyLabel(int moneyNum){
		GameMenuValue.moneyCount = CommonUtil.GetDataInt("MoneyCount",GameMenuValue.defaultMoneyCount)+moneyNum;
		CommonUtil.SetDataInt("MoneyCount",GameMenuValue.moneyCount);
		iTween.ValueTo(gameObject, iTween.Hash ("from", 0, "To", moneyNum, "delay", 0.5f, "onupdate", "MoneyUpdate"));
	}
	
	/// <summary>
	/// iTween onupdate target that receives each step of the coin ValueTo and writes it to the
	/// label.
	/// </summary>
	public void CoinUpdate(int value){
		CoinLabel.GetComponent<UILabel>().text = value+string.Empty; 
	}
	public void MoneyUpdate(int value){
		MoneyLabel.GetComponent<UILabel>().text = value+string.Empty; 
	}
}
