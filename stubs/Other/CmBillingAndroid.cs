// Stand-in for CmBillingAndroid, the bridge to an Android operator billing SDK (an outside
// payment service that can't be had here). There is no store, so every purchase answers unpaid
// ("<paycode>|2") to the callback object's method; only a test may make it answer paid ("|1").
using UnityEngine;

public class CmBillingAndroid
{
	static CmBillingAndroid instance;
	bool answerPaid;

	public static CmBillingAndroid Instance
	{
		get
		{
			if (instance == null) instance = new CmBillingAndroid();
			return instance;
		}
	}

	public void InitializeApp()
	{
	}

	// The billing service's sound setting: on.
	public bool IsMusicEnabled()
	{
		return true;
	}

	public void DoBilling(bool isRepeat, bool isConfirm, string paycode, string callbackObject, string callbackMethod)
	{
		GameObject target = GameObject.Find(callbackObject);
		if (target == null)
		{
			Debug.LogWarning("billing: no object " + callbackObject + " to answer");
			return;
		}
		target.SendMessage(callbackMethod, paycode + (answerPaid ? "|1" : "|2"));
	}

	// For tests only: makes later purchases answer paid (true) or unpaid again (false).
	public void AnswerPaidForTest(bool paid)
	{
		answerPaid = paid;
	}
}
