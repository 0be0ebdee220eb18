// Builds LoadScene: LoadController counts the loading of LoadLevel.name up to 90% under a tip;
// before a race (or the tutorial) it plays the start sound and lets the scene in when it ends.
using UnityEngine;

public static class LoadScene
{
	public static void Build()
	{
		GameObject root = Ui.Obj("LoadMenu");
		root.layer = Ui.NGUILayer;
		LoadController load = Ui.Script<LoadController>(root);
		load.gameObject.AddComponent<AudioSource>();
		load.startGameAudio = Ui.Clip("start_game", 2f);
		load.TargetLabel = Ui.Label("TargetLabel", root, "Goal: cross the line first", 400, 300);
		load.CountLabel = Ui.Label("CountLabel", root, "0%", 400, 120);
		load.TipLabel = Ui.Label("TipLabel", root, "", 400, 60);
		TipInfoManager tips = Ui.Script<TipInfoManager>(root);
		tips.tipInfos = new[]
		{
			"倾斜手机控制方向。",
			"按住屏幕右边喷射氮气, 左边刹车。",
			"赛道上的氮气罐会加满氮气条。",
			"在车库里升级你的摩托。",
		};
		load.TipInfos = tips.gameObject;
	}
}
