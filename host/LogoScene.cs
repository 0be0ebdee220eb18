// Builds LogoScene: the splash. LogoController draws logo_sp, fades through black to logo_cp and
// then lets MenuScene, which it has been loading meanwhile, come in by itself.
public static class LogoScene
{
	public static void Build()
	{
		LogoController logo = Ui.Script<LogoController>(null);
		logo.logo_sp = Ui.Texture("logo_sp");
		logo.logo_cp = Ui.Texture("logo_cp");
		logo.black = Ui.Texture("black");
	}
}
