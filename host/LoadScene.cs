// Builds LoadScene.
public static class LoadScene
{
	public static void Build() { }
}
