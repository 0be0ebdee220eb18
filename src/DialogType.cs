/// <summary>
/// The menu scene's dialogs; MenuController keeps one dialog object for each.
/// </summary>
public enum DialogType {
	NoMoney,
	UnClockLevel,
	GameClock,
	BuySuccess,
	UpdateNoMoney,
	BuyWait,
	Exit
}
