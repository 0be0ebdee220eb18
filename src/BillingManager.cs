/*
 * Starts paid purchases through CmBillingAndroid and applies their rewards when the result comes
 * back. Billing stores the purchase type and pay code in static fields, then asks CmBillingAndroid
 * to charge, naming OnBillingResult on the object called BillingManager as the callback.
 * OnBillingResult parses the reply and routes it to OnBillingSuccess or OnBillingFail. On success
 * the stored type decides which reward to grant, and the pay code is then logged as an analytics
 * event. Because the type is a single static, the most recent Billing call decides the reward.
 */
using UnityEngine;

public class BillingManager : MonoBehaviour
{
	public GameObject unClockLevelButton;
	public GameObject motorSelectController;
	public AudioClip successAudio;
	public AudioClip failAudio;
	/// <summary>
	/// Shared between the static Billing call and the instance callback, and overwritten by each
	/// Billing call.
	/// </summary>
	public static BillingType _type;
	public static string _billingIndex, _tipInfo;
	/// <summary>
	/// BuyCount and HandselCount are both added to the coin total when a BuyMoney purchase
	/// succeeds.
	/// </summary>
	public static int BuyCount, PayCount, HandselCount;
	public GameObject MoreCointPanel;
	
	void Awake ()
	{
		// Billing setup and the music check run only on Android; on other platforms
		// CmBillingAndroid is not touched here.
		if (Application.platform == RuntimePlatform.Android) {
			CmBillingAndroid.Instance.InitializeApp ();
			CheckGameBackgroundMusic ();
		}
	}

	public static void CheckGameBackgroundMusic ()
	{
		// Maps the music flag to both volume keys: 7 when it is enabled, 0 when it is disabled.
		if (CmBillingAndroid.Instance.IsMusicEnabled ()) {
			PlayerPrefs.SetInt ("EffectVolume", 7);
			PlayerPrefs.SetInt ("MusicVolume", 7);
		} else {
			PlayerPrefs.SetInt ("EffectVolume", 0);
			PlayerPrefs.SetInt ("MusicVolume", 0);
		}
	}
	
	void OnBillingResult (string result)
	{
		// Expects a reply separated by '|' whose second field is the status: "1" succeeds, "2"
		// fails, and any other value is ignored. For example, "abc|1" splits into ["abc", "1"] and
		// grants the reward.
		Debug.Log ("BillingResult=" + result);
		string[] rlist = result.Split (new char[] { '|' });
		if ("1" == rlist [1]) {
			OnBillingSuccess ();
		} else if ("2" == rlist [1]) {
			OnBillingFail ();
		}
	}

	public static void Billing (string billingIndex, BillingType type)
	{
		// Saved before charging so the asynchronous callback knows what was bought; the pay code
		// is also reused as the analytics event name.
		_type = type;
		_billingIndex = billingIndex;
		switch (_type) {
		case BillingType.BuyMoney:
			// The callback is identified by these object-name and method-name strings rather than
			// by a reference.
			CmBillingAndroid.Instance.DoBilling (isRepeat : true, isConfirm : true, paycode : billingIndex, 
		                                     callbackObject : "BillingManager", callbackMethod : "OnBillingResult");
			break;
		// Motor unlocks are charged with isConfirm false, unlike the other types handled in this
		// switch.
		case BillingType.UnClockMotor:
			CmBillingAndroid.Instance.DoBilling (isRepeat : true, isConfirm : false, paycode : billingIndex, 
		                                     callbackObject : "BillingManager", callbackMethod : "OnBillingResult");
			break;
		case BillingType.MoreMoney:
		case BillingType.StartNiro10Sec:
		case BillingType.StartNiro15Sec:
		case BillingType.StartNiro20Sec:
			CmBillingAndroid.Instance.DoBilling (isRepeat : true, isConfirm : true, paycode : billingIndex, 
		                                     callbackObject : "BillingManager", callbackMethod : "OnBillingResult");
			break;
		// Any other type, such as UnClockLevel, returns without starting a charge.
		default:
			break;
		}
	}

	public void OnBillingSuccess ()
	{
		// The success sound plays for every type before the reward is chosen.
		NGUITools.PlaySound (successAudio, GameMenuValue.effectVolume);
		switch (_type) {
		case BillingType.BuyMoney:
			// Rebuilds the total from the stored value rather than the in-memory count: with 1000
			// stored, BuyCount 5000 and HandselCount 500, the new total is 6500.
			GameMenuValue.moneyCount = CommonUtil.GetDataInt ("MoneyCount", GameMenuValue.defaultMoneyCount) + BuyCount + HandselCount;
			CommonUtil.SetDataInt ("MoneyCount", GameMenuValue.moneyCount);
			break;
		case BillingType.UnClockLevel:
			unClockLevelButton.GetComponent<UnClockLevelOKButton> ().UnClockLevel ();
			break;
		case BillingType.UnClockMotor:
			motorSelectController.GetComponent<MotorSelectController> ().UnClockMotor ();
			break;
		case BillingType.MoreMoney:
			Debug.Log ("buy more money success!!");
			// Deducts the current over-coin amount from the stored total, then multiplies that
			// amount by 5 for the label: with overCoinCount 200, storage drops by 200 and the
			// label shows 1000.
			CommonUtil.SetDataInt ("MoneyCount", CommonUtil.GetDataInt ("MoneyCount", 0) - GameMenuValue.overCoinCount);
			GameMenuValue.overCoinCount *= 5;
			(FindObjectOfType (typeof(GameOverMenuController)) as GameOverMenuController).UpdateCoinLabel (GameMenuValue.overCoinCount);
			MoreCointPanel.SetActive (false);
			break;
		case BillingType.StartNiro10Sec:
			Debug.Log ("buy startNiro10Sec success!!");
			// Each nitro pack adds one charge, saved at once, plus a coin bonus of 2000, 4500 or
			// 6000 for the 10, 15 and 20 second packs.
			GameMenuValue.startNitro10SecNum++;
			PlayerPrefs.SetInt ("StartNitro10SecNum", GameMenuValue.startNitro10SecNum);
			GameMenuValue.moneyCount += 2000;
			CommonUtil.SetDataInt ("MoneyCount", GameMenuValue.moneyCount);
			break;
		case BillingType.StartNiro15Sec:
			Debug.Log ("buy startNiro15Sec success!!");
			GameMenuValue.startNitro15SecNum++;
			PlayerPrefs.SetInt ("StartNitro15SecNum", GameMenuValue.startNitro15SecNum);
			GameMenuValue.moneyCount += 4500;
			CommonUtil.SetDataInt ("MoneyCount", GameMenuValue.moneyCount);
			break;
		case BillingType.StartNiro20Sec:
			Debug.Log ("buy startNiro20Sec success!!");
			GameMenuValue.startNitro20SecNum++;
			PlayerPrefs.SetInt ("StartNitro20SecNum", GameMenuValue.startNitro20SecNum);
			GameMenuValue.moneyCount += 6000;
			CommonUtil.SetDataInt ("MoneyCount", GameMenuValue.moneyCount);
			break;
		default:
			break;
		}
		// Logged after every success, whatever the type, with the pay code as the event id.
		MobclickAgent.onEvent (_billingIndex);
	}
	
	public void OnBillingFail ()
	{
		// A failure only plays a sound; no stored value changes.
		NGUITools.PlaySound (failAudio, GameMenuValue.effectVolume);
	}
}
