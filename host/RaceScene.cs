// Builds each track's race scene (every GameData track's loadLevelName): RaceWorld's world with
// nitro cans and a boost zone, and the race menus under GameMenuController: play (with the start
// nitro), pause, settings, game over with the more-coins board, the help card and the exit and
// restart dialogs. The race, laps, bike and AI riders come from GameMenuValue, as the menu set them.
using UnityEngine;

public static class RaceScene
{
	public static void Build()
	{
		// The player's grid slot behind six AI riders (seven racers on a two-core device). The
		// world comes first: RacePrepare wakes the race before LMenuCallback looks for it.
		RaceWorld.World(16);
		RaceWorld.Cans(90, 250);
		RaceWorld.Boosts(170);
		GameObject ui = RaceWorld.UiRoot(out GameObject menuCamera);
		GameObject root = Ui.Obj("MenuRoot");
		GameMenuController menu = root.AddComponent<GameMenuController>();
		root.AddComponent<LMenuCallback>();
		menu.NGUILayer = Ui.Mask(Ui.NGUILayer);
		menu.DialogLayer = Ui.Mask(Ui.DialogLayer);
		menu.MenuCamera = menuCamera;
		menu.PlayMenu = PlayMenu(ui, root);
		menu.PauseMenu = RaceWorld.PauseMenu(ui, out PauseBackButton back, out PauseSettingButton setting, out PauseRestartButton restart, out PauseExitButton exit).gameObject;
		back.gameMenuRoot = setting.gameMenuRoot = restart.gameMenuRoot = exit.gameMenuRoot = root;
		menu.SettingMenu = RaceWorld.SettingMenu(ui, out GameSettingBackButton settingBack);
		settingBack.gameMenuRoot = root;
		menu.OverMenu = OverMenu(ui, root, out GameObject moreCoinBoard);
		menu.MoreCoinDialog = moreCoinBoard;
		menu.HelpMenu = HelpMenu(ui, root);
		Dialogs(ui, root, menu);
		BillingManager billing = Ui.Script<BillingManager>(null);
		billing.successAudio = Ui.Clip("billing_success");
		billing.failAudio = Ui.Clip("billing_fail");
		billing.MoreCointPanel = moreCoinBoard;
	}

	static GameObject PlayMenu(GameObject ui, GameObject root)
	{
		PlayMenuController play = RaceWorld.PlayMenu<PlayPauseButton, PlayCameraButton, PlayResetButton, PlayHideResetButton>(ui, root);
		play.puaseButton.GetComponent<PlayPauseButton>().gameMenuRoot = root;
		play.cameraButton.GetComponent<PlayCameraButton>().gameMenuRoot = root;
		play.resetButton.GetComponent<PlayResetButton>().gameMenuRoot = root;
		PlayHideResetButton hideReset = play.hideResetButton.GetComponent<PlayHideResetButton>();
		hideReset.gameMenuRoot = root;
		hideReset.resetIcon = Ui.Sprite("ResetIcon", play.hideResetButton, "reset");
		play.startNitroPanel = StartNitroPanel(play.gameObject);
		return play.gameObject;
	}

	/// <summary>
	/// The start nitro: a panel of 10, 15 and 20 s buttons (StartNitroPanel shows those the player
	/// has) and the StartNitroController they start, beside the panel since the panel hides on a
	/// click; UpdateAlreadyHaveCount shows the counts.
	/// </summary>
	static GameObject StartNitroPanel(GameObject menu)
	{
		GameObject panel = Ui.Obj("StartNitroPanel", menu, 0, -120);
		StartNitroPanel nitro = panel.AddComponent<StartNitroPanel>();
		nitro.hideTime = 5;
		StartNitroController controller = Ui.Script<StartNitroController>(menu);
		controller.gameObject.SetActive(false);
		UpdateAlreadyHaveCount have = Ui.Script<UpdateAlreadyHaveCount>(panel, 0, 60);
		int[] times = { 10, 15, 20 };
		GameObject[] buttons = new GameObject[times.Length];
		UILabel[] counts = new UILabel[times.Length], haves = new UILabel[times.Length];
		for (int i = 0; i < times.Length; i++)
		{
			StartNitroButton button = Ui.Button<StartNitroButton>(panel, -200 + 200 * i, 0, i + 1);
			button.time = times[i];
			button.StartNitroPanel = panel;
			button.startNitroController = controller;
			Ui.Label("SecondsLabel", button.gameObject, times[i] + "s");
			counts[i] = Ui.Label("CountLabel", button.gameObject, "", 0, -30).GetComponent<UILabel>();
			haves[i] = Ui.Label("Have" + times[i], have.gameObject, "", -200 + 200 * i).GetComponent<UILabel>();
			button.gameObject.SetActive(false);
			buttons[i] = button.gameObject;
		}
		nitro.startNitro10SecButton = buttons[0];
		nitro.startNitro15SecButton = buttons[1];
		nitro.startNitro20SecButton = buttons[2];
		nitro.startNitro10SecCount = counts[0];
		nitro.startNitro15SecCount = counts[1];
		nitro.startNitro20SecCount = counts[2];
		have.StartNitro10SecAlreadyHaveCount = haves[0];
		have.StartNitro15SecAlreadyHaveCount = haves[1];
		have.StartNitro20SecAlreadyHaveCount = haves[2];
		panel.SetActive(false);
		return panel;
	}

	/// <summary>Game over: rank, time, cups, new record and coins on the board; restart and track select below; the more-coins board (billing).</summary>
	static GameObject OverMenu(GameObject ui, GameObject root, out GameObject moreCoinBoard)
	{
		GameObject menu = Ui.Obj("OverMenu", ui);
		GameOverMenuController over = menu.AddComponent<GameOverMenuController>();
		over.gameMenuRoot = root;
		over.overAudio = Ui.Clip("race_over", 2);
		over.coinAudio = Ui.Clip("coins");
		over.topBar = Ui.Sprite("TopBar", menu, "top_bar", 0, 210);
		over.topRightBar = Ui.Sprite("TopRightBar", menu, "top_right_bar", 330, 210);
		over.bottomBar = Ui.Sprite("BottomBar", menu, "bottom_bar", 0, -210);
		GameOverSelectLevelButton select = Ui.Button<GameOverSelectLevelButton>(menu, -300, -200);
		select.gameMenuRoot = root;
		over.bottomLeftButton = select.gameObject;
		GameOverRestartButton restart = Ui.Button<GameOverRestartButton>(menu, 300, -200);
		restart.gameMenuRoot = root;
		over.bottomRightButton = restart.gameObject;
		over.overBoard = Ui.Sprite("OverBoard", menu, "over_board", -150, 0);
		over.RankLabel = Ui.Label("OverRankLabel", over.overBoard, "", 0, 80);
		over.TimeLabel = Ui.Label("OverTimeLabel", over.overBoard, "", 0, 40);
		over.CoinLabel = Ui.Label("OverCoinLabel", over.overBoard, "0", 0, 0);
		over.MoneyLabel = Ui.Label("OverMoneyLabel", over.overBoard, "", 0, -40);
		over.cups = new[] { Ui.Sprite("Cup1", over.overBoard, "cup_gold", -100, 80), Ui.Sprite("Cup2", over.overBoard, "cup_silver", -100, 80), Ui.Sprite("Cup3", over.overBoard, "cup_bronze", -100, 80) };
		NewRecordAnimation record = Ui.Script<NewRecordAnimation>(over.overBoard, 120, 40);
		record.backGround = Ui.Sprite("BackGround", record.gameObject, "record_light");
		record.inSide = Ui.Sprite("InSide", record.gameObject, "record_new");
		over.newRecordIcon = record.gameObject;
		moreCoinBoard = Ui.Sprite("MoreCoinBoard", menu, "more_coin_board", 200, 0);
		UpdateMoreCoinLable more = Ui.Script<UpdateMoreCoinLable>(moreCoinBoard, 0, 20);
		more.label = more.gameObject.AddComponent<UILabel>();
		BuyMoneyButton buy = Ui.Button<BuyMoneyButton>(moreCoinBoard, 0, -40);
		buy.type = BillingType.MoreMoney;
		buy.billingIndex = "30000010";
		buy.menuRoot = root;
		over.moreCoinBoard = moreCoinBoard;
		return menu;
	}

	/// <summary>The help card before the race: a turning phone, the controls, continue and don't show again.</summary>
	static GameObject HelpMenu(GameObject ui, GameObject root)
	{
		GameObject menu = Ui.Sprite("HelpMenu", ui, "help_board");
		GameHelpMenuController help = menu.AddComponent<GameHelpMenuController>();
		help.showIcon = Ui.Sprite("ShowIcon", menu, "tilt_phone", 0, 80);
		TweenRotation turn = help.showIcon.AddComponent<TweenRotation>();
		turn.from = new Vector3(0, 0, -20);
		turn.to = new Vector3(0, 0, 20);
		Ui.Label("HelpLabel", menu, "倾斜手机转弯, 按住右半屏加氮气, 按住左半屏刹车");
		Ui.Button<HelpNotShowButton>(menu, -120, -150).gameMenuRoot = root;
		Ui.Button<HelpContinueButton>(menu, 120, -150).gameMenuRoot = root;
		return menu;
	}

	/// <summary>The dialog panel (Dialog layer) with the exit and restart dialogs.</summary>
	static void Dialogs(GameObject ui, GameObject root, GameMenuController menu)
	{
		menu.DialogPanel = Ui.Sprite("DialogPanel", ui, "dialog_shade");
		menu.DialogPanel.layer = Ui.DialogLayer;
		menu.ExitDialog = Ui.Sprite("ExitDialog", menu.DialogPanel, "dialog");
		Ui.Label("ExitLabel", menu.ExitDialog, "退出比赛?");
		Ui.Button<EndDialogOKButton>(menu.ExitDialog, -80, -60).menuRoot = root;
		Ui.Button<EndDialogCancleButton>(menu.ExitDialog, 80, -60).menuRoot = root;
		menu.RestartDialog = Ui.Sprite("RestartDialog", menu.DialogPanel, "dialog");
		Ui.Label("RestartLabel", menu.RestartDialog, "重新开始?");
		Ui.Button<RestartDialogOKButton>(menu.RestartDialog, -80, -60).menuRoot = root;
		Ui.Button<RestartDialogCancleButton>(menu.RestartDialog, 80, -60).menuRoot = root;
	}
}
