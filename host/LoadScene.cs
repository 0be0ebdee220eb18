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
		// LoadController never picks the last tip.
		tips.tipInfos = new[]
		{
			"Tilt the phone to steer.",
			"Touch the right side for nitro, the left side to brake.",
			"Nitro cans on the track fill your nitro bar.",
			"Upgrade your bike in the garage.",
		};
		load.TipInfos = tips.gameObject;
	}
}
