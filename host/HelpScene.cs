// Builds HelpScene.
public static class HelpScene
{
	public static void Build() { }
}
