/*
 * Each time it is enabled, fills its label with a purchase prompt built from the motor name, money
 * cost and price in GameMenuValue.
 */
using UnityEngine;

public class UnClockMotorLabel : MonoBehaviour {
	void OnEnable () {
		gameObject.GetComponent<UILabel>().text = "购买“" + GameMenuValue.chooseMotorName + "”需要消耗" 
			+ GameMenuValue.chooseMotorMoney + "美金，资费" + GameMenuValue.chooseMotorPay + "元，是否购买？";
	}
}
