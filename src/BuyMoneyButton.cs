/*
 * Starts a real-money purchase. A click copies the three counts into BillingManager's static
 * fields and then calls Billing with billingIndex and type.
 */
using UnityEngine;

public class BuyMoneyButton : MonoBehaviour {
	public string billingIndex;
	
	public string tipInfo;

	public int buyCount;

	public GameObject buyCountLabel;

	public int payCount;

	public GameObject payCountLabel;

	public int handselCount;

	public GameObject handselCountLabel;

	public GameObject menuRoot;

	/// <summary>
	/// billingIndex, type and the three counts reach BillingManager; the labels are not used here.
	/// </summary>
	public BillingType type;
	
	void Start() {
	}

	void OnEnable () {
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
		// These static counts outlive the click; StoreMoneyLabel reads them later to word its
		// confirmation, so they must be set before Billing.
		BillingManager.BuyCount = buyCount; BillingManager.PayCount = payCount; BillingManager.HandselCount = handselCount;
		BillingManager.Billing(billingIndex,type);
	}
}
