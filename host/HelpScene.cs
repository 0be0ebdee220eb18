// Builds HelpScene, the tutorial: RaceWorld's world (one rider, one lap: the menu sets them), a
// HelpGuideTrigger per guide step along the track with the nitro can and boost zone two of them
// announce, and the tutorial's menus under HelpGuideController: the play menu with its Help*
// buttons, pause and settings, and the tips with their continue buttons.
using UnityEngine;

public static class HelpScene
{
	// The guide's steps, in the order their triggers sit along the track.
	static readonly string[] steps = { "TurnLeft", "TurnRight", "ShowUIHelp", "PressNitro", "PressBrake", "ShowGetNitro", "ShowNitroArrow" };

	public static void Build()
	{
		// The only rider starts in the grid's first slot, 4 m behind the start line.
		RaceWorld.World(4);
		GameObject ui = RaceWorld.UiRoot(out GameObject menuCamera);
		GameObject root = Ui.Obj("MenuRoot");
		HelpGuideController guide = root.AddComponent<HelpGuideController>();
		root.AddComponent<LMenuCallback>();
		guide.NGUILayer = Ui.Mask(Ui.NGUILayer);
		guide.DialogLayer = Ui.Mask(Ui.DialogLayer);
		guide.MenuCamera = menuCamera;
		PlayMenuController play = PlayMenu(ui, root);
		guide.PlayMenu = play.gameObject;
		guide.PauseMenu = RaceWorld.PauseMenu(ui, out HelpPauseResumeButton resume, out HelpPauseSettingButton setting, out HelpPauseRestartButton _, out HelpPauseExitButton _).gameObject;
		resume.controller = setting.controller = root;
		guide.SettingMenu = RaceWorld.SettingMenu(ui, out HelpSettingBackButton back);
		back.controller = root;
		Tips(ui, guide, play);
		Triggers(root);
	}

	/// <summary>The play menu's buttons, each with the icon the UI tour lifts above the shade.</summary>
	static PlayMenuController PlayMenu(GameObject ui, GameObject root)
	{
		PlayMenuController play = RaceWorld.PlayMenu<HelpPauseButton, HelpCameraButton, HelpResetButton, HelpResetButton>(ui, root);
		play.puaseButton.GetComponent<HelpPauseButton>().controller = root;
		play.cameraButton.GetComponent<HelpCameraButton>().controller = root;
		foreach (HelpResetButton reset in play.GetComponentsInChildren<HelpResetButton>()) reset.controller = root;
		foreach (GameObject button in new[] { play.puaseButton, play.cameraButton, play.resetButton, play.hideResetButton })
			Ui.Sprite("Icon", button, button.name);
		return play;
	}

	/// <summary>
	/// The tips, on the Dialog layer (the only one taking input while a tip shows), hidden until
	/// their step. Press nitro's button sits on the right half of the screen and press brake's on
	/// the left, where the touch they pass on to the bike must be.
	/// </summary>
	static void Tips(GameObject ui, HelpGuideController guide, PlayMenuController play)
	{
		GameObject tips = Ui.Obj("Tips", ui);
		tips.layer = Ui.DialogLayer;
		GameObject root = guide.gameObject;
		guide.BackGround = Ui.Sprite("BackGround", tips, "tip_shade");
		guide.BackGround.SetActive(false);
		guide.WelcomeTips = Tip(tips, "WelcomeTips", "欢迎! 跟着提示跑完一圈");
		WelcomeContiuneButton welcome = Ui.Button<WelcomeContiuneButton>(guide.WelcomeTips, 0, -150);
		welcome.controller = root;
		welcome.AwardInfo = Ui.Label("AwardInfo", guide.WelcomeTips, "完成教学奖励 " + GameMenuValue.defaultMoneyCount + " 现金", 0, -60);
		guide.TurnLeftTips = Tip(tips, "TurnLeftTips", "向左倾斜手机, 向左转弯");
		TurnLeftContiuneButton left = Ui.Button<TurnLeftContiuneButton>(guide.TurnLeftTips, 0, -150);
		left.controller = root;
		left.ShowIcon = Ui.Sprite("ShowIcon", guide.TurnLeftTips, "tilt_phone", 0, 60);
		guide.TurnRightTips = Tip(tips, "TurnRightTips", "向右倾斜手机, 向右转弯");
		TurnRightContiuneButton right = Ui.Button<TurnRightContiuneButton>(guide.TurnRightTips, 0, -150);
		right.controller = root;
		right.ShowIcon = Ui.Sprite("ShowIcon", guide.TurnRightTips, "tilt_phone", 0, 60);
		guide.UITips = Tip(tips, "UITips", "");
		UiTour(guide.UITips, root, play);
		guide.PressNitroTips = Tip(tips, "PressNitroTips", "按住屏幕右边, 喷射氮气加速");
		PressNitroContiuneButton nitro = Ui.Button<PressNitroContiuneButton>(guide.PressNitroTips, 250, -60);
		nitro.controller = root;
		nitro.GuideCutHead = Ui.Sprite("GuideCutHead", guide.PressNitroTips, "finger", 250, -120);
		guide.PressBrakeTips = Tip(tips, "PressBrakeTips", "按住屏幕左边, 刹车");
		PressBrakeContiuneButton brake = Ui.Button<PressBrakeContiuneButton>(guide.PressBrakeTips, -250, -60);
		brake.controller = root;
		brake.GuideCutHead = Ui.Sprite("GuideCutHead", guide.PressBrakeTips, "finger", -250, -120);
		guide.GetNitroTips = Tip(tips, "GetNitroTips", "前面有氮气罐, 吃到它氮气条就会增加");
		guide.GetNitroButtonTips = Tip(tips, "GetNitroButtonTips", "");
		GetNitroContiuneButton get = Ui.Button<GetNitroContiuneButton>(guide.GetNitroButtonTips, 0, -150);
		get.controller = root;
		get.GuideCutHead = Ui.Sprite("GuideCutHead", guide.GetNitroButtonTips, "finger", 300, -160);
		guide.NitroArrowTips = Tip(tips, "NitroArrowTips", "前面有加速带, 驶过它就会加速");
		guide.NitroArrowButtonTips = Tip(tips, "NitroArrowButtonTips", "");
		NitroArrowContiuneButton arrow = Ui.Button<NitroArrowContiuneButton>(guide.NitroArrowButtonTips, 0, -150);
		arrow.controller = root;
		arrow.GuideCutHead = Ui.Sprite("GuideCutHead", guide.NitroArrowButtonTips, "finger", 0, -60);
		guide.FinishTips = Tip(tips, "FinishTips", "恭喜完成教学!");
		FinishContiuneButton finish = Ui.Button<FinishContiuneButton>(guide.FinishTips, 120, -150);
		finish.AwardInfo = Ui.Label("AwardInfo", guide.FinishTips, "获得奖励", 0, -40);
		finish.MoneyLabel = Ui.Label("MoneyLabel", finish.AwardInfo, "现金", -60);
		finish.CoinLabel = Ui.Label("CoinLabel", finish.AwardInfo, "0", 60);
		Ui.Button<FinishAgainButton>(guide.FinishTips, -120, -150);
	}

	static GameObject Tip(GameObject tips, string name, string text)
	{
		GameObject tip = Ui.Label(name, tips, text);
		tip.SetActive(false);
		return tip;
	}

	/// <summary>The UI tour: a tip per group of the play menu (pause, camera, reset, nitro), one click each.</summary>
	static void UiTour(GameObject tip, GameObject root, PlayMenuController play)
	{
		UIContiuneButton tour = Ui.Button<UIContiuneButton>(tip, 0, -150);
		tour.controller = root;
		tour.PauseButtonTips = Tip(tip, "PauseButtonTips", "暂停");
		tour.PausesGroup = new[] { play.puaseButton.transform.FindChild("Icon").gameObject };
		tour.CameraButtonTips = Tip(tip, "CameraButtonTips", "切换视角");
		tour.CameraGroup = new[] { play.cameraButton.transform.FindChild("Icon").gameObject };
		tour.ResetButtonTips = Tip(tip, "ResetButtonTips", "翻车或逆行时, 点这里回到赛道");
		tour.ResetGroup = new[] { play.resetButton.transform.FindChild("Icon").gameObject, play.hideResetButton.transform.FindChild("Icon").gameObject };
		tour.NitrogenTips = Tip(tip, "NitrogenTips", "氮气条和速度");
		tour.NitrogenGroup = new[] { play.nitrogenBar };
		tour.GuideCutHeads = new[] { Ui.Sprite("GuideCutHead", tip, "finger", 330, 150) };
	}

	/// <summary>A trigger per step (the turns watched from a help camera above), the nitro cans after ShowGetNitro and the boost zone after ShowNitroArrow.</summary>
	static void Triggers(GameObject root)
	{
		for (int i = 0; i < steps.Length; i++)
		{
			float place = 30 + 45 * i;
			HelpGuideTrigger trigger = Ui.Script<HelpGuideTrigger>(null, 0, 0, i + 1);
			trigger.step = steps[i];
			trigger.controller = root;
			RaceWorld.Place(trigger.gameObject, place, 0, new Vector3(2 * RaceWorld.HalfWidth, 4, 4), true);
			if (i < 2)
			{
				GameObject view = Ui.Obj("HelpCamera" + (i + 1), null);
				view.transform.position = RaceWorld.At(place - 10) + new Vector3(0, 25, 0);
				view.transform.rotation = Quaternion.LookRotation(RaceWorld.At(place + 15) - view.transform.position);
				trigger.helpCamera = view.AddComponent<Camera>();
			}
		}
		RaceWorld.Cans(30 + 45 * 5 + 20);
		RaceWorld.Boosts(30 + 45 * 6 + 20);
	}
}
