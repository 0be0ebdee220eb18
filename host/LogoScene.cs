// Builds LogoScene.
public static class LogoScene
{
	public static void Build() { }
}
