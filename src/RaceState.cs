/// <summary>
/// Race phase as MyRaceManager reads it. Ready comes first, so the default keeps the bikes still
/// before the countdown.
/// </summary>
public enum RaceState {
	Ready,
	Started,
	Finished
}
