/// <summary>
/// What a billing call pays for; BillingManager acts on it when the payment succeeds.
/// </summary>
public enum BillingType {
	BuyMoney,
	UnClockLevel,
	UnClockMotor,
	MoreMoney,
	StartNiro10Sec,
	StartNiro15Sec,
	StartNiro20Sec
}
