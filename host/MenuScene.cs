// Builds MenuScene: MenuController at the root with its menus (main, track select, garage, store,
// settings, help, about), the dialog panel, the guide's tips, the track and bike data and the
// object BillingManager answers to; behind them FlyCam flies a WaypointCam path and the garage's
// showcase bikes turn. Menus and dialogs start switched off: MenuController shows them. The UI
// sits at screen pixels; the dialogs are on the Dialog layer, the rest of the UI on NGUI.
using UnityEngine;

public static class MenuScene
{
	/// <summary>
	/// Objects that one builder makes and later ones wire in. LevelMenu and MotorMenu read
	/// levelInfoManager; Dialogs reads storeController, levelSelectManager and
	/// motorSelectController; BillingManager reads unClockLevelButton. Each Build overwrites them.
	/// </summary>
	static GameObject root, levelInfoManager, storeController, levelSelectManager, unClockLevelButton, motorSelectController;

	/// <summary>
	/// The call order matters, because every shared field must be set before a later step reads it,
	/// or that step wires in null. So the managers come before the menus, the store, track and
	/// garage menus before Dialogs, and Dialogs before BillingManager.
	/// </summary>
	public static void Build()
	{
		root = Ui.Obj("MenuController");
		root.layer = Ui.NGUILayer;
		MenuController menu = root.AddComponent<MenuController>();
		menu.NGUILayer = Ui.Mask(Ui.NGUILayer);
		menu.DialogLayer = Ui.Mask(Ui.DialogLayer);
		menu.MenuCamera = Ui.Obj("MenuCamera", root, 400, 240);
		menu.MenuCamera.AddComponent<Camera>();
		// The camera's event mask is the NGUI mask alone. The Dialog mask goes to MenuController
		// but is not set here.
		menu.MenuCamera.AddComponent<UICamera>().eventReceiverMask = menu.NGUILayer;
		menu.MenuMusic = Ui.Obj("MenuMusic", root).AddComponent<AudioSource>();
		menu.MenuMusic.clip = Ui.Clip("menu_music", 90);

		levelInfoManager = Ui.Script<LevelInfoManager>(root).gameObject;
		// GameData hands out fresh objects on each call, so whatever the menus change in them
		// stays in this scene's copy.
		levelInfoManager.GetComponent<LevelInfoManager>().levelInfos = GameData.Levels();
		GameObject motorManager = Ui.Script<MotorManager>(root).gameObject;
		// The carousel later counts this array, so the number of showcase bikes follows
		// GameData.Motors.
		motorManager.GetComponent<MotorManager>().motorInfo = GameData.Motors();
		motorManager.AddComponent<AudioSource>();

		// The balances, over every menu.
		GameObject topBar = Ui.Obj("TopBar", root);
		Ui.Script<MoneyCountLabel>(topBar, 600, 460).gameObject.AddComponent<UILabel>();
		Ui.Script<CoinCountLabel>(topBar, 720, 460).gameObject.AddComponent<UILabel>();

		menu.MainMenu = MainMenu(menu);
		menu.LevelMenu = LevelMenu(menu);
		menu.MotorMenu = MotorMenu(motorManager);
		// MotorController sits on the garage menu itself, so the same object fills both fields.
		menu.MotorController = menu.MotorMenu;
		// This field is read only after MotorMenu has set it; before that it is null.
		menu.MotorSelectController = motorSelectController;
		menu.StoreMenu = StoreMenu();
		// Likewise set inside StoreMenu.
		menu.StoreController = storeController;
		menu.SettingMenu = SettingMenu();
		menu.HelpMenu = Menu("HelpMenu");
		Ui.Label("HelpText", menu.HelpMenu, "倾斜手机转弯, 按右边加速, 按左边刹车。试试教学关:", 400, 300);
		Ui.Button<OpenGuideSceneButton>(menu.HelpMenu, 400, 160);
		menu.AboutMenu = Menu("AboutMenu");
		Ui.Label("AboutText", menu.AboutMenu, "摩托赛车 1.0 版", 400, 240);
		Dialogs(menu);

		// Built after Dialogs, which sets unClockLevelButton. motorSelectController comes from
		// MotorMenu.
		BillingManager billing = Ui.Script<BillingManager>(root);
		billing.unClockLevelButton = unClockLevelButton;
		billing.motorSelectController = motorSelectController;
		billing.successAudio = Ui.Clip("buy_success");
		billing.failAudio = Ui.Clip("buy_fail");

		MenuHelpController help = Ui.Script<MenuHelpController>(root);
		help.BackMotorTips = Ui.Label("BackMotorTips", help.gameObject, "返回车库, 升级你的摩托", 60, 400);
		help.StartGameTips = Ui.Label("StartGameTips", help.gameObject, "准备好了, 开始比赛!", 650, 90);
		// Each tip points at its button with an arrow sliding to and fro.
		Ui.Sprite("Arrow", help.BackMotorTips, "Icon_Arrow", -20).AddComponent<PingpongMove>();
		Ui.Sprite("Arrow", help.StartGameTips, "Icon_Arrow", 0, -30).AddComponent<PingpongMove>();
		menu.HelpController = help.gameObject;

		// Behind the menus a camera flies round the scenery.
		WaypointCam path = Ui.Script<WaypointCam>(null, 0, 20);
		path.draw = false;
		Ui.Obj("Waypoint1", path.gameObject, 80, 0, 0);
		Ui.Obj("Waypoint2", path.gameObject, 80, 0, 80);
		Ui.Obj("Waypoint3", path.gameObject, 0, 0, 80);
		FlyCam fly = Ui.Script<FlyCam>(null);
		fly.transform.position = new Vector3(-40, 20, -40);
		fly.gameObject.AddComponent<Camera>();
		// Tagged MainCamera, so Camera.main finds this flying camera and not the menu camera,
		// which gets no tag here.
		fly.gameObject.tag = "MainCamera";
	}

	/// <summary>
	/// Every menu is a child of root and starts inactive, so root must be made before any menu.
	/// </summary>
	static GameObject Menu(string name)
	{
		GameObject menu = Ui.Obj(name, root);
		menu.SetActive(false);
		return menu;
	}

	static GameObject MainMenu(MenuController menu)
	{
		GameObject main = Menu("MainMenu");
		MainStartButton start = Ui.Button<MainStartButton>(main, 400, 300);
		// Like the other menu buttons here, it reaches MenuController through menuRoot, the object
		// that carries it.
		start.menuRoot = root;
		start.tagTag = Ui.Sprite("Tag", start.gameObject, "Button_Yellow");
		start.tagLabel = Ui.Label("Label", start.gameObject, "Start");
		start.tagClock = Ui.Sprite("Clock", start.gameObject, "Icon_Clock");
		Ui.Button<MainMotorButton>(main, 400, 220).menuRoot = root;
		Ui.Button<MainStoreButton>(main, 400, 140).menuRoot = root;
		// The option board is hidden at x = -500 and slides in to x = 0.
		MainOptionButton option = Ui.Button<MainOptionButton>(main, 40, 440);
		// The setting, help and about buttons are children of the board, so they move with it.
		option.optionBoard = Ui.Obj("OptionBoard", main);
		Ui.Button<MainSettingButton>(option.optionBoard, 120, 440).menuRoot = root;
		Ui.Button<MainHelpButton>(option.optionBoard, 200, 440).menuRoot = root;
		Ui.Button<MainAboutButton>(option.optionBoard, 280, 440).menuRoot = root;

		// The tips run from the right edge to off the left one, one after the other.
		BottomBarController bar = Ui.Script<BottomBarController>(main, 0, 20);
		bar.labels = new[] { Ui.Label("TipLabel1", bar.gameObject), Ui.Label("TipLabel2", bar.gameObject) };
		// Tips start at x 800 and travel 1000, ending at -200, over a moveTime of 12.
		bar.orginPostion = new Vector3(800, 20, 0);
		bar.moveDictance = 1000;
		bar.moveTime = 12;
		TipInfoManager tips = Ui.Script<TipInfoManager>(bar.gameObject);
		// BottomBarController picks a different tip for each label.
		tips.tipInfos = new[]
		{
			"赢得比赛可以解锁下一条赛道。",
			"升级和赛道都用美金购买。",
			"高速撞墙会翻车。",
			"逆行了? 点复位按钮。",
			"每次升级增加一颗星。",
		};
		// The bar is given the TipInfoManager's object, not the component.
		bar.tipInfos = tips.gameObject;
		menu.BottomBarController = bar.gameObject;
		return main;
	}

	static GameObject LevelMenu(MenuController menu)
	{
		GameObject level = Menu("LevelMenu");
		// Made before the select manager, so its Start saves the panels' places before the first track is shown.
		LevelInfoController info = Ui.Script<LevelInfoController>(level, 400, 120);
		// The track name label is shared: each select button also holds it as levelNameLabel.
		info.levelName = Ui.Label("LevelName", info.gameObject, "", -250, 0);
		LevelHardController hard = Ui.Script<LevelHardController>(info.gameObject, -50, 0);
		hard.stars = new[] { Ui.Sprite("Star1", hard.gameObject, "Star", -40), Ui.Sprite("Star2", hard.gameObject, "Star"), Ui.Sprite("Star3", hard.gameObject, "Star", 40) };
		info.levelHard = hard.gameObject;
		info.levelRecordInfo = Ui.Obj("LevelRecordInfo", info.gameObject, 200, 0);
		info.rankLabel = Ui.Label("RankLabel", info.levelRecordInfo, "", 0, 20);
		info.bestTimeLabel = Ui.Label("BestTimeLabel", info.levelRecordInfo, "", 0, -20);
		info.cups = new[] { Ui.Sprite("GoldCup", info.levelRecordInfo, "Cup_Gold", 80), Ui.Sprite("SilverCup", info.levelRecordInfo, "Cup_Silver", 80), Ui.Sprite("BronzeCup", info.levelRecordInfo, "Cup_Bronze", 80) };

		LevelSelectManager select = Ui.Script<LevelSelectManager>(level);
		levelSelectManager = select.gameObject;
		// levelInfoManager must already exist, and Build makes it before this menu.
		select.leveInfoManager = levelInfoManager;
		// Three buttons, one per track. These arrays, not GameData.Levels, fix the count, so a
		// fourth track needs a fourth x and y here.
		float[] x = { 150, 400, 650 }, y = { 260, 320, 260 };
		select.Levels = new GameObject[x.Length];
		for (int i = 0; i < x.Length; i++)
		{
			LevelSelectButton button = Ui.Button<LevelSelectButton>(select.gameObject, x[i], y[i], i + 1);
			button.menuRoot = root;
			// levelIndex is 1-based, running 1 to 3, the same i + 1 passed to the button just
			// above.
			button.levelIndex = i + 1;
			button.levelSelectManager = select.gameObject;
			button.leveInfoManager = levelInfoManager;
			button.levelInfo = info.gameObject;
			button.levelNameLabel = info.levelName;
			button.levelHardController = hard.gameObject;
			// The Normal sprites are Level1 to Level3; the other three sprites are shared by every
			// button.
			button.normal = Ui.Sprite("Normal", button.gameObject, "Level" + (i + 1));
			button.selected = Ui.Sprite("Selected", button.gameObject, "Level_Selected");
			button.selectedBG = Ui.Sprite("SelectedBG", button.gameObject, "Level_Glow");
			button.newIcon = Ui.Sprite("NewIcon", button.gameObject, "Icon_New", 30, 30);
			select.Levels[i] = button.gameObject;
		}
		// The two route pieces sit halfway between neighbouring buttons: 275 between 150 and 400,
		// and 525 between 400 and 650.
		select.RoutePaths = new[] { Ui.Sprite("RoutePath1", select.gameObject, "Route", 275, 290), Ui.Sprite("RoutePath2", select.gameObject, "Route", 525, 290) };

		LevelController controller = Ui.Script<LevelController>(level);
		controller.levelInfoController = info.gameObject;
		controller.StartGameButton = Ui.Button<LevelStartButton>(level, 700, 40).gameObject;
		controller.StartGameButton.GetComponent<LevelStartButton>().leveInfoManager = levelInfoManager;
		// Given the same place as the start button, so the two overlap.
		controller.SelectMotorButton = Ui.Button<LevelSelectMotorButton>(level, 700, 40).gameObject;
		controller.SelectMotorButton.GetComponent<LevelSelectMotorButton>().menuRoot = root;
		// Unlike the other menu parts, this field is set inside the builder.
		menu.LevelController = controller.gameObject;
		Ui.Button<LevelBackButton>(level, 40, 440).menuRoot = root;
		Ui.Button<LevelStoreButton>(level, 120, 440).menuRoot = root;
		return level;
	}

	static GameObject MotorMenu(GameObject motorManager)
	{
		// MotorController and the refit controller sit on the menu itself; the buttons are placed
		// where they show, and MotorController hides them by mirroring x about the menu.
		GameObject garage = Menu("MotorMenu");
		MotorController motor = garage.AddComponent<MotorController>();
		MotorSelectRefitController refit = garage.AddComponent<MotorSelectRefitController>();
		// The start and select-level buttons both get 650, 40 and lie on top of each other, like
		// the track menu's pair.
		motor.StartGameButton = Ui.Button<MotorStartButton>(garage, 650, 40).gameObject;
		motor.StartGameButton.GetComponent<MotorStartButton>().leveInfoManager = levelInfoManager;
		motor.SelectLevelButton = Ui.Button<MotorSelectLevelButton>(garage, 650, 40).gameObject;
		motor.SelectLevelButton.GetComponent<MotorSelectLevelButton>().menuRoot = root;
		MotorUpdateButton update = Ui.Button<MotorUpdateButton>(garage, 400, 40);
		// Unlike the other buttons, this one points at the garage, where MotorController and the
		// refit controller sit, instead of root.
		update.menuRoot = garage;
		motor.RefitUpdateButton = update.gameObject;
		motor.RefitUpdateButtonBG = Ui.Sprite("Background", update.gameObject, "Button_Purple");
		motor.RefitUpdateButtonIcon = Ui.Sprite("Icon", update.gameObject, "Icon_Wrench", -60);
		motor.RefitUpdateButtonLabel = Ui.Label("Label", update.gameObject);
		motor.updateIcon = Ui.Sprite("UpdateArrow", update.gameObject, "Icon_Arrow", 60);
		// The refit controller and MotorController share one label object.
		refit.updateRefitLabel = motor.RefitUpdateButtonLabel;
		// Shown on the bottom edge; hidden, it drops 1 below it.
		MotorBuyMotorButton buy = Ui.Button<MotorBuyMotorButton>(garage, 400, 0.5f);
		motor.BuyMotorButton = buy.gameObject;
		MotorLeftButton left = Ui.Button<MotorLeftButton>(garage, 40, 240);
		MotorRightButton right = Ui.Button<MotorRightButton>(garage, 760, 240);
		Ui.Button<MotorBackButton>(garage, 40, 440).menuRoot = root;
		Ui.Button<MotorStoreButton>(garage, 120, 440).menuRoot = root;

		// name fills both motorName and motorNameLabel below.
		GameObject title = Ui.Label("MotorTitle", garage, "Garage", 400, 450);
		GameObject name = Ui.Label("MotorName", garage, "", 400, 400);
		MotorInfoController info = Ui.Script<MotorInfoController>(garage, 400, 360);
		info.currentValueLabel = Ui.Label("CurrentValueLabel", info.gameObject, "", -20);
		info.totalValueLabel = Ui.Label("TotalValueLabel", info.gameObject, "", 20);
		// The refit bars slide in from the other side; each refit button carries its stat.
		GameObject leftBar = Ui.Obj("LeftRefitBar", garage, 130, 240);
		GameObject rightBar = Ui.Obj("RightRefitBar", garage, 670, 240);
		string[] stats = { "Speed", "Brake", "Nitro", "Control" };
		MotorComInfoController[] infos = new MotorComInfoController[stats.Length];
		refit.RefitComponents = new GameObject[stats.Length];
		for (int i = 0; i < stats.Length; i++)
		{
			// Speed and Brake (i 0 and 1) go on the left bar, Nitro and Control on the right. y
			// alternates 60 and -60, so each bar holds one upper and one lower button.
			RefitSelectButton button = Ui.Button<RefitSelectButton>(i < 2 ? leftBar : rightBar, 0, i % 2 == 0 ? 60 : -60, i + 1);
			button.index = i + 1;
			button.motorRoot = garage;
			button.normal = Ui.Sprite("Normal", button.gameObject, "Refit_Normal");
			button.selected = Ui.Sprite("Selected", button.gameObject, "Refit_Selected");
			// The stat panel is a child of its button, and the button takes its upgrade bar and
			// label from it.
			infos[i] = Stat(button.gameObject, stats[i], i + 1);
			button.updateProgress = infos[i].updateProgress;
			button.updateValue = infos[i].updateValueLabel;
			refit.RefitComponents[i] = button.gameObject;
		}
		// These follow the order of stats, so reordering that array means reordering these lines.
		info.speedInfo = infos[0].gameObject;
		info.brakeInfo = infos[1].gameObject;
		info.nitrogenInfo = infos[2].gameObject;
		info.controlInfo = infos[3].gameObject;

		// The carousel: made after the menu, so MotorController's Start places the buttons before
		// the carousel's Start moves them. The bikes stand moveGap apart in MotorShowController's group.
		MotorSelectController select = Ui.Script<MotorSelectController>(null);
		// Starts inactive, like the menus.
		select.gameObject.SetActive(false);
		motorSelectController = select.gameObject;
		select.MotorInfoManager = motorManager;
		select.menuRoot = root;
		select.motorMenu = garage;
		select.topMotorInfoBar = info.gameObject;
		select.leftButton = left.gameObject;
		select.rightButton = right.gameObject;
		select.motorTitle = title;
		select.motorName = name;
		select.motorNameLabel = name;
		select.leftRefitBar = leftBar;
		select.rightRefitBar = rightBar;
		select.showMotorAudio = Ui.Clip("show_motor");
		select.clickMotorAudio = Ui.Clip("click_motor");
		select.confirmMotorAudio = Ui.Clip("confirm_motor");
		select.buyMotorAudio = Ui.Clip("buy_refit");
		// Set before the loop below, which spaces the bikes i times moveGap apart: 0, 10, 20, 30
		// for four bikes.
		select.moveGap = 10;
		MotorShowController group = Ui.Script<MotorShowController>(select.gameObject);
		select.MotorGroup = group.gameObject;
		int count = motorManager.GetComponent<MotorManager>().motorInfo.Length;
		group.motors = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			// Each bike's body, table and circle are its children, so moving a bike moves all
			// three.
			MotorRotationController bike = Ui.Script<MotorRotationController>(group.gameObject, i * select.moveGap, 0, i + 1);
			bike.body = Ui.Obj("Body", bike.gameObject);
			bike.table = Ui.Obj("Table", bike.gameObject);
			bike.circle = Ui.Obj("Circle", bike.gameObject);
			bike.circle.AddComponent<MeshRenderer>().material = Ui.Material("circle");
			group.motors[i] = bike.gameObject;
		}
		// The carousel and the show group share one array.
		select.Motors = group.motors;

		// These buttons need the carousel object, so they are wired only after it exists.
		left.motorSelectController = right.motorSelectController = buy.motorSelectController = motorSelectController;
		refit.motorSelectController = motorSelectController;
		return garage;
	}

	/// <summary>One stat of the bike: value, bars, upgrade gain and cost, stars for its level.</summary>
	static MotorComInfoController Stat(GameObject parent, string stat, int number)
	{
		// number is the stat's 1-based index, and its star group gets the same number.
		MotorComInfoController info = Ui.Script<MotorComInfoController>(parent, 0, -30, number);
		Ui.Label("Name", info.gameObject, stat, -60);
		info.valueLabel = Ui.Label("Value", info.gameObject, "", 60);
		info.backProgress = Ui.Slider("BackProgress", info.gameObject);
		info.currentProgress = Ui.Slider("CurrentProgress", info.gameObject);
		info.updateProgress = Ui.Slider("UpdateProgress", info.gameObject);
		info.updateValueLabel = Ui.Label("UpdateValue", info.gameObject, "", 60, -15);
		info.payCountLabel = Ui.Label("PayCount", info.gameObject, "", 0, -30);
		info.coinIcon = Ui.Sprite("CoinIcon", info.gameObject, "Icon_Coin", -30, -30);
		info.moneyIcon = Ui.Sprite("MoneyIcon", info.gameObject, "Icon_Money", -30, -30);
		info.coinIcon.SetActive(false);
		info.moneyIcon.SetActive(false);
		MotorStarController stars = Ui.Script<MotorStarController>(info.gameObject, 0, 15, number);
		stars.stars = new[] { Ui.Sprite("Star1", stars.gameObject, "Star", -20), Ui.Sprite("Star2", stars.gameObject, "Star"), Ui.Sprite("Star3", stars.gameObject, "Star", 20) };
		info.starGroup = stars.gameObject;
		return info;
	}

	static GameObject StoreMenu()
	{
		// The shown board sits at x = 0, the other 1500 off to its side.
		GameObject store = Menu("StoreMenu");
		// The controller's object is kept in storeController, for the arrows here and for
		// NoMoneyOKButton in Dialogs.
		StoreController controller = Ui.Script<StoreController>(store);
		storeController = controller.gameObject;
		controller.moneyBoard = Ui.Obj("MoneyBoard", store);
		// Only the coin board is given an offset, 1500.
		controller.coinBoard = Ui.Obj("CoinBoard", store, 1500);
		controller.leftButton = Ui.Button<StoreLeftButton>(store, 40, 240).gameObject;
		controller.rightButton = Ui.Button<StoreRightButton>(store, 760, 240).gameObject;
		// Both arrows get storeController, set just above.
		controller.leftButton.GetComponent<StoreLeftButton>().storeController = storeController;
		controller.rightButton.GetComponent<StoreRightButton>().storeController = storeController;
		controller.moneyPopButton = Ui.Sprite("MoneyTab", store, "Button_Yellow", 300, 420);
		controller.moneyPopLabel = Ui.Label("Label", controller.moneyPopButton, "Money");
		controller.coinPopButton = Ui.Sprite("CoinTab", store, "Button_Grey", 500, 420);
		controller.coinPopLabel = Ui.Label("Label", controller.coinPopButton, "Coins");
		Ui.Button<StoreBackButton>(store, 40, 440).menuRoot = root;

		// Money packs go to billing: buy, pay (yuan), gift.
		int[,] packs = { { 2000, 2, 0 }, { 5000, 4, 500 }, { 12000, 8, 3000 } };
		// Each row is buy count, pay count and gift count. A new row adds a pack 200 further
		// right.
		for (int i = 0; i < packs.GetLength(0); i++)
		{
			BuyMoneyButton pack = Ui.Button<BuyMoneyButton>(controller.moneyBoard, 200 + 200 * i, 260, i + 1);
			pack.menuRoot = root;
			pack.type = BillingType.BuyMoney;
			// Billing indexes are string joins, not sums: "3000001" + 5 gives "30000015", so the
			// packs get 30000015 to 30000017.
			pack.billingIndex = "3000001" + (i + 5);
			pack.buyCount = packs[i, 0];
			pack.payCount = packs[i, 1];
			pack.handselCount = packs[i, 2];
			pack.buyCountLabel = Ui.Label("BuyCount", pack.gameObject, pack.buyCount + "", 0, 20);
			pack.payCountLabel = Ui.Label("PayCount", pack.gameObject, pack.payCount + "", 0, -20);
			// The first pack has no gift, so its label reads +0.
			pack.handselCountLabel = Ui.Label("HandselCount", pack.gameObject, "+" + pack.handselCount, 0, -40);
		}
		// One PayBillingButton serves all three money packs.
		Ui.Button<PayBillingButton>(controller.moneyBoard, 400, 80).menuRoot = root;

		// Coin packs are paid with money: coins, money.
		int[,] coins = { { 100, 200 }, { 300, 500 }, { 1000, 1500 } };
		// Each row is coins and the money paid for them. Unlike the money packs, these set no
		// billing type or index.
		for (int i = 0; i < coins.GetLength(0); i++)
		{
			BuyCoinButton pack = Ui.Button<BuyCoinButton>(controller.coinBoard, 200 + 200 * i, 260, i + 1);
			pack.menuRoot = root;
			pack.buyCount = coins[i, 0];
			pack.payCount = coins[i, 1];
			// Unlike the money packs, these labels start empty.
			pack.buyCountLabel = Ui.Label("BuyCount", pack.gameObject, "", 0, 20);
			pack.payCountLabel = Ui.Label("PayCount", pack.gameObject, "", 0, -20);
		}
		return store;
	}

	static GameObject SettingMenu()
	{
		// One row each for EffectVolume, MusicVolume and Sensitivity: down, a bar of 7, up.
		GameObject setting = Menu("SettingMenu");
		// Each key is both the label text and the controlKey shared by its down button, up button
		// and bar.
		string[] keys = { "EffectVolume", "MusicVolume", "Sensitivity" };
		for (int i = 0; i < keys.Length; i++)
		{
			// The rows sit at y 330, 240 and 150.
			float y = 330 - 90 * i;
			Ui.Label(keys[i] + "Label", setting, keys[i], 120, y);
			DownButton down = Ui.Button<DownButton>(setting, 250, y, i + 1);
			UpButton up = Ui.Button<UpButton>(setting, 550, y, i + 1);
			ControllerBar bar = Ui.Script<ControllerBar>(setting, 400, y, i + 1);
			down.controlKey = up.controlKey = bar.controlKey = keys[i];
			// Each setting ranges from 0 to 7, with seven bar segments, Segment1 to Segment7, at x
			// -90 to 90 in steps of 30.
			down.minValue = up.minValue = 0;
			down.maxValue = up.maxValue = 7;
			bar.forwardGroup = new GameObject[7];
			for (int n = 0; n < bar.forwardGroup.Length; n++) bar.forwardGroup[n] = Ui.Sprite("Segment" + (n + 1), bar.gameObject, "Bar", 30 * n - 90);
		}
		// Back and store sit at the same two spots as in the track and garage menus.
		Ui.Button<SettingBackButton>(setting, 40, 440).menuRoot = root;
		Ui.Button<SettingStoreButton>(setting, 120, 440).menuRoot = root;
		return setting;
	}

	static void Dialogs(MenuController menu)
	{
		GameObject panel = Ui.Obj("DialogPanel", root, 400, 240);
		panel.layer = Ui.DialogLayer;
		// The panel starts switched off, and each dialog under it is switched off too.
		panel.SetActive(false);
		menu.DialogPanel = panel;
		// Shared through ref, so the close buttons are numbered 1 to 7 across the seven dialogs,
		// in the order they are made here.
		int closes = 0;

		menu.NoMoneyDialog = Dialog(panel, "NoMoneyDialog", "美金不足, 是否充值?", ref closes);
		NoMoneyOKButton noMoney = Ui.Button<NoMoneyOKButton>(menu.NoMoneyDialog, -80, -60);
		noMoney.menuRoot = root;
		// storeController comes from StoreMenu, which Build runs before this.
		noMoney.storeController = storeController;

		menu.UnClockLevelDialog = Dialog(panel, "UnClockLevelDialog", "是否用美金解锁这条赛道?", ref closes);
		UnClockLevelOKButton unClock = Ui.Button<UnClockLevelOKButton>(menu.UnClockLevelDialog, -80, -60);
		unClock.menuRoot = root;
		unClock.levelSelectManager = levelSelectManager;
		unClock.successAudio = Ui.Clip("unlock");
		// Kept for BillingManager, which Build makes after this.
		unClockLevelButton = unClock.gameObject;

		// The locked-game dialog offers the chosen bike.
		menu.GameClockDialog = Dialog(panel, "GameClockDialog", "尚未解锁。", ref closes);
		// The UnClockMotorLabel script gets its UILabel added after it, like the balance labels.
		Ui.Script<UnClockMotorLabel>(menu.GameClockDialog, 0, 30).gameObject.AddComponent<UILabel>();
		UnClockMotorOKButton unClockMotor = Ui.Button<UnClockMotorOKButton>(menu.GameClockDialog, -80, -60);
		unClockMotor.menuRoot = root;
		// motorSelectController comes from MotorMenu, which runs earlier.
		unClockMotor.motorSelectController = motorSelectController;

		menu.BuySuccessDialog = Dialog(panel, "BuySuccessDialog", "购买成功!", ref closes);

		// Empty text, so Dialog adds no Text label; UpdateNoMoneyLabel below holds the words.
		menu.UpdateNoMoneyDialog = Dialog(panel, "UpdateNoMoneyDialog", "", ref closes);
		Ui.Script<UpdateNoMoneyLabel>(menu.UpdateNoMoneyDialog, 0, 30).gameObject.AddComponent<UILabel>();
		Ui.Button<UpdateNoMoneyOKButton>(menu.UpdateNoMoneyDialog, -80, -60).menuRoot = root;
		// This dialog has two OK buttons, for money and for coins, besides its close button.
		Ui.Button<UpdateNoCoinOKButton>(menu.UpdateNoMoneyDialog, 0, -60).menuRoot = root;

		// Opened by PayBillingButton: the money pack last chosen, waiting for its payment.
		menu.BuyWaitDialog = Dialog(panel, "BuyWaitDialog", "等待支付...", ref closes);
		// StoreMoneyLabel gets its UILabel the same way.
		Ui.Script<StoreMoneyLabel>(menu.BuyWaitDialog, 0, 30).gameObject.AddComponent<UILabel>();

		menu.ExitDialog = Dialog(panel, "ExitDialog", "是否退出游戏?", ref closes);
		Ui.Button<ExitOKButton>(menu.ExitDialog, -80, -60).menuRoot = root;
	}

	/// <summary>A dialog with its text and a CloseDialogButton, numbered across the dialogs.</summary>
	static GameObject Dialog(GameObject panel, string name, string text, ref int closes)
	{
		// Each dialog hangs under the panel and starts off, so showing one also needs the panel
		// active.
		GameObject dialog = Ui.Obj(name, panel);
		dialog.SetActive(false);
		// An empty text skips the label, as for UpdateNoMoneyDialog.
		if (text != "") Ui.Label("Text", dialog, text, 0, 60);
		// Pre-increment, so the first dialog's button gets 1.
		Ui.Button<CloseDialogButton>(dialog, 80, -60, ++closes).menuRoot = root;
		return dialog;
	}
}
