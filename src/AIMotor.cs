/// <summary>
/// Colour of an AI bike; RacePrepare maps it to a slot of AiMotors.
/// </summary>
public enum AIMotor {
	Black,
	Green,
	Purple,
	Yellow
}
