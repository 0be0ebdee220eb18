/*
 * Each time it is enabled, builds the purchase confirmation text from BillingManager's counts. The
 * bonus wording is used only when HandselCount is not zero.
 */
using UnityEngine;

public class StoreMoneyLabel : MonoBehaviour {
	void OnEnable () {
		if (BillingManager.HandselCount == 0) {
			gameObject.GetComponent<UILabel>().text = "充值" + BillingManager.BuyCount + "美金" + "，需支付资费" + BillingManager.PayCount + "元，" +
				"是否确认支付？";
		} else {
			gameObject.GetComponent<UILabel>().text = "充值" + BillingManager.BuyCount + "美金" + "，获赠" + BillingManager.HandselCount + "美金" + "，仅需支付资费" +
				BillingManager.PayCount + "元" + "，是否确认支付？";
		}
	}
}
