// Registers a builder for each scene: LogoScene, LoadScene, MenuScene, HelpScene and each track's
// race scene (its loadLevelName). The project's layers are named here, as its settings would.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		LayerMask.SetLayerName(Ui.NGUILayer, "NGUI");
		LayerMask.SetLayerName(Ui.DialogLayer, "Dialog");
		LayerMask.SetLayerName(Ui.MotorResetTempLayer, "MotorResetTempLayer");
		Engine.RegisterScene("LogoScene", LogoScene.Build);
		Engine.RegisterScene("LoadScene", LoadScene.Build);
		Engine.RegisterScene("MenuScene", MenuScene.Build);
		Engine.RegisterScene("HelpScene", HelpScene.Build);
		foreach (LevelAttribute level in GameData.Levels()) Engine.RegisterScene(level.loadLevelName, RaceScene.Build);
	}
}
