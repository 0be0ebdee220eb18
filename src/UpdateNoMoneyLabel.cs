/*
 * Chooses its message on enable: a motor-cost notice when isTryToBuyMotor is set, otherwise a
 * coin-shortage notice.
 */
using UnityEngine;

public class UpdateNoMoneyLabel : MonoBehaviour {
	void OnEnable () {
		if (GameMenuValue.isTryToBuyMotor) {
			gameObject.GetComponent<UILabel>().text = "购买“" + GameMenuValue.chooseMotorName + "”需要消耗" 
				+ GameMenuValue.chooseMotorMoney + "美金。" + "当前游戏美金不足，无法购买，请到商城充值游戏美金。";
			// The flag is cleared here, so the next showing falls back to the coin text unless it
			// is set again.
			GameMenuValue.isTryToBuyMotor = false;
		} else {
			gameObject.GetComponent<UILabel>().text = "当前游戏金币不足，无法购买，请到商城充值游戏金币。";
		}
	}
}
