/*
 * Turns saved money into coins. Start sets the two price labels once, and the click sound tracks
 * the shared effect volume for as long as the button is enabled. A click reads the stored money;
 * if it is enough, the click pays payCount and adds buyCount coins. Both totals are written to
 * storage and to GameMenuValue.
 */
using UnityEngine;

public class BuyCoinButton : MonoBehaviour {
	public GameObject menuRoot;

	public int buyCount;

	public GameObject buyCountLabel;

	public int payCount;

	public GameObject payCountLabel;
	
	void Start() {
		buyCountLabel.GetComponent<UILabel> ().text = buyCount + "金币";
		payCountLabel.GetComponent<UILabel> ().text = payCount + "";
	}

	void OnEnable () {
		// The current volume is applied at once, then kept in step through the event; OnDisable
		// unsubscribes so a disabled button gets no calls.
		ChangeButtonVolume (GameMenuValue.effectVolume);
		VolumeController.doEffectVolume += ChangeButtonVolume;
	}

	void OnDisable () { 
		VolumeController.doEffectVolume -= ChangeButtonVolume;
	}
	
	public void ChangeButtonVolume(float volume) {
		gameObject.GetComponent<UIPlaySound>().volume = volume;
	}

	public void OnClick() {
		// Money comes from storage, not from GameMenuValue.moneyCount. If it is short, nothing is
		// deducted and only the no-money dialog opens.
		int savedMoneyCount = CommonUtil.GetDataInt ("MoneyCount", GameMenuValue.defaultMoneyCount);
		if (savedMoneyCount < payCount) {
			menuRoot.GetComponent<MenuController>().ShowDialog(DialogType.NoMoney);
		} else {
			GameMenuValue.moneyCount = savedMoneyCount - payCount;
			// Example: 100 money, payCount 30, buyCount 500, 200 stored coins gives 70 money and
			// 700 coins.
			GameMenuValue.coinCount = CommonUtil.GetDataInt("CoinCount", GameMenuValue.defaultCoinCount) + buyCount;
			
			CommonUtil.SetDataInt("MoneyCount", GameMenuValue.moneyCount);
			CommonUtil.SetDataInt("CoinCount", GameMenuValue.coinCount);
			
			// With the guide open, a purchase also moves the guide on to its next step.
			if (GameMenuValue.isGuideOpen) {
				menuRoot.GetComponent<MenuController>().HelpController.GetComponent<MenuHelpController>().ShowBackMotorGuideFour();
			}
		}
	}
}
