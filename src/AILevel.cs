/// <summary>
/// AI difficulty of a track's rider, VeryEasy to Shit; RacePrepare maps it to aiLevelPrefab 0 to 5.
/// </summary>
public enum AILevel {
	VeryEasy,
	Easy,
	Mid,
	Hard,
	VeryHard,
	Shit
}
