/// <summary>
/// The axis RotationAnimation spins around.
/// </summary>
public enum AxisnType {
	x,
	y,
	z
}
