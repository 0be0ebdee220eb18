/*
 * Static store of values shared across scenes: settings and currency loaded by ReadSettingInfo,
 * the chosen level and motor, and per-race HUD values that PlayMenuController reads every frame.
 * InitValue resets the countdown, lap, ranking, timer and warning fields before a race, and
 * FormatTime renders race times for the HUD.
 */
using UnityEngine;

#region | fade into menu scene |

/**
 * 供全局读取的游戏数据接口
 */
public class GameMenuValue {
	public static bool isOpenAnimation = true;
	
	public static bool isGuideOpen = false;//表示是否在游戏指南
	
	public static float startNitroSecond = 0;//开局氮气时间
	
	public static bool isStartNitro = false;
	
	public static int startNitro10SecNum;
	public static int startNitro15SecNum;
	public static int startNitro20SecNum;
	
	public static int OverScoreDatum = 8;//评价标准
	public static int totalCircleCount = 3;//总圈数
	public static int currentCircleCount = 1;//当前跑到哪圈
	public static int totalPlayerNum = 6;//总人数
	public static int rankingNum = 6;//当前排名
	
	public static int overRankingNum = 1;
	public static int overMoneyCount = 99;
	public static int overCoinCount = 99;
	
	public static float musicVolume = 7;
	public static float effectVolume = 7;
	public static float sensitivity = 7;
	
	public static int countDown;
	
	
	public static int currentLevel = 1;// 关卡序列号
	public static int currentLevelHard = 1;
	public static int lapCount = 1;
	public static int levelClockIndex = 1;//竞速币使用瞬秒关卡参数
	public static string levelBillingIndex = "90221";//计费点ID
	
	public static int moneyCount = 0;//当前玩家金币
	public static int coinCount = 0;//玩家钻石
	
	public static int choosedMotorIndex = 3;// 角色序列号
	public static float choosedMotorBrake = 1000;
	public static float choosedMotorSpeed = 70;
	public static float choosedMotorShift = 150;
	public static float choosedMotorControl = 35;
	public static string chooseMotorName = "冲刺流星";//选择的摩托名称
	public static int chooseMotorMoney = 1200;//选择了的摩托的价钱
	public static int chooseMotorPay = 8;//选择了的摩托的 计费点
	
	public static int defaultMoneyCount = 1150;//出厂赠送现金
	public static int defaultCoinCount = 500;//出厂赠送钻石
	
	public static bool isHelpScene;
	
	/**
	 * 游戏初始化
	 */
	public static void InitValue(){
		// A countDown of 4 sits above the 3-to-0 range that PlayMenuController reacts to, so the
		// start lights stay dark until it drops to 3. The lap and player counts set here override
		// the field initializers.
		countDown = 4;
		speed = 0;
		nitrogenCount = 0;
		totalCircleCount = 1;
		currentCircleCount = 1;
		totalPlayerNum = 3;
		rankingNum = 3;
		currentTime = 0;
		isGameOver = false;
		isWrongWay = false;
		isShowReset = false;
		isStartNitro = false;
		startNitroSecond = 0;
	}
	
	public static void ReadSettingInfo(){
		// Settings are stored as integer steps out of 7, so a stored 7 gives 1.0 and a stored 3
		// gives about 0.43.
		effectVolume = PlayerPrefs.GetInt("EffectVolume",7)/7.0f;
		musicVolume = PlayerPrefs.GetInt("MusicVolume",7)/7.0f;
		sensitivity = PlayerPrefs.GetInt("Sensitivity",7)/7.0f;
		
		moneyCount = CommonUtil.GetDataInt("MoneyCount", 0);
		coinCount = CommonUtil.GetDataInt("CoinCount",0);
		
		// A missing key counts as 1, so the guide is on by default.
		isGuideOpen = (PlayerPrefs.GetInt("isGuideOpen",1)==1)?true:false;
		startNitro10SecNum = PlayerPrefs.GetInt("StartNitro10SecNum",1);
		startNitro15SecNum = PlayerPrefs.GetInt("StartNitro15SecNum",1);
		startNitro20SecNum = PlayerPrefs.GetInt("StartNitro20SecNum",1);
		
	}
	
	public static void InitIsOpenAnimation(){
		// Low and mid device ratings turn off tweened HUD movement, and PlayMenuController then
		// snaps elements into place instead.
		if(EquipmentRate.GetEPR() == EquipmentRate.EPR.Low || EquipmentRate.GetEPR() == EquipmentRate.EPR.Mid){
			isOpenAnimation = false;
		}else{
			isOpenAnimation = true;
		}
	}
		
	
	#region | fade into play scene 进入游戏  |
	//-------------------------------- >>> | fade into play scene 进入游戏  |
	
	public static int speed = 0;// 用来设置速度数值显示
	/// <summary>
	/// This is on a 0-100 scale, and PlayMenuController divides it by 100 for its slider.
	/// </summary>
	public static float nitrogenCount = 0;//用来设置  ProgressBar的 Value 大小
	public static float currentTime = 0;//用来设置 计时数值
	/// <summary>
	/// PlayMenuController eases the nitro bar's z angle toward -8 times this value.
	/// </summary>
	public static float nitrogenRotation = 0;//用来设置 nitrogen背景板旋转的角度
	
	
	public static float overTime = 0;//记录游戏结束的时间
	public static bool isPause = false;//判断是否继续游戏
	public static bool isGameOver = false;//判断游戏结束
	public static bool isTryToBuyMotor = false;//判断是否尝试引导划到Shopping表格那里并刷新表格
	
	public static int spawn = 0;
	public static bool isReverse = false;
	
	public static AIAttribute[] aiInfos;
	
	
	public static int levelClockNeedMoney;//如果金币数量 小于这个数字 需要先查询现金
	public static bool choosedMotorIsClock = false;//如果是瞬秒摩托关卡出现表格，显示用金币购买
	
	public static bool isWrongWay = false;//判断反向
	public static bool isShowReset = false;
	#endregion
	
	
	/// <summary>
	/// format time,m:s.ms
	/// </summary>
	/// <returns>The time.</returns>
	/// <param name="time">Time.</param>
	public static string FormatTime(float time){
		// Example: 125.5 gives minutes "2", seconds "5" and milliseconds "500", which are padded
		// to 02:05.500.
		string minuteStr = ((int)time/60)+string.Empty;
		string secondStr = ((int)time%60)+string.Empty;
		
		string mSecondStr = string.Empty + (int)((time-(int)time)*1000);
		// Milliseconds are zero-padded to three digits: a value below 10 gets two zeros and a
		// value below 100 gets one.
		if(mSecondStr.Length < 2){
			mSecondStr = "00" + mSecondStr;
		}else if(mSecondStr.Length <3){
			mSecondStr = "0" + mSecondStr;
		}
		// Minutes and seconds get one leading zero, and minutes of 100 or more are shown in full.
		if(minuteStr.Length < 2)
			minuteStr = "0" + (int)time/60;
		if(secondStr.Length < 2)
			secondStr = "0" + (int)time%60;
		return minuteStr + ":" + secondStr + "." + mSecondStr;
	}
}
#endregion
