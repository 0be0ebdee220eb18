// Builds RaceScene.
public static class RaceScene
{
	public static void Build() { }
}
