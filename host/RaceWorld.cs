// What both race scenes hold (RaceScene and HelpScene): the menu camera and UI root, the play
// menu's HUD, the pause and settings menus, and the world: RacePrepare with a forward and a
// reverse race on a circle track, the bikes, the cameras, the sounds and the track's furniture.
// Places on the track go by degrees, clockwise seen from above from the start line, and metres
// right of the middle line when riding forward; the forward race rides clockwise, which in Unity's
// left-handed frame is a steady right turn (a positive Horizontal).
using EleckTek;
using RacingGameKit;
using UnityEngine;

public static class RaceWorld
{
	public const float Radius = 100, HalfWidth = 15;
	// Waypoints and wall pieces every so many degrees.
	const float WaypointStep = 10, WallStep = 5;

	/// <summary>The NGUI camera, named as MotorInputPlayer finds it, and the UI root: UI objects sit at screen pixels.</summary>
	public static GameObject UiRoot(out GameObject menuCamera)
	{
		menuCamera = Ui.Obj("MenuCamera");
		menuCamera.AddComponent<Camera>();
		menuCamera.AddComponent<UICamera>().eventReceiverMask = Ui.Mask(Ui.NGUILayer);
		GameObject ui = Ui.Obj("UIRoot", null, Screen.width / 2, Screen.height / 2);
		ui.layer = Ui.NGUILayer;
		// The touch markers MotorInputPlayer moves to the finger.
		Ui.Obj("shiftEffect", ui).AddComponent<TouchEffect>();
		Ui.Obj("brakeEffect", ui).AddComponent<TouchEffect>();
		return ui;
	}

	/// <summary>
	/// PlayMenu with its HUD: lights, speed, nitro bar, rank/time/lap boards, wrong-way warning,
	/// lap tip, mini map, and the pause, camera, reset and hidden reset buttons of the scene's own
	/// kind (the scene points them at its menu root).
	/// </summary>
	public static PlayMenuController PlayMenu<TPause, TCamera, TReset, THideReset>(GameObject ui, GameObject menuRoot)
		where TPause : Component, new() where TCamera : Component, new() where TReset : Component, new() where THideReset : Component, new()
	{
		GameObject menu = Ui.Obj("PlayMenu", ui);
		PlayMenuController play = menu.AddComponent<PlayMenuController>();
		play.menuRoot = menuRoot;
		// The tutorial's two reset buttons carry the same script, so they are numbered.
		int number = typeof(TReset) == typeof(THideReset) ? 1 : 0;
		play.puaseButton = Ui.Button<TPause>(menu, 370, 210).gameObject;
		play.cameraButton = Ui.Button<TCamera>(menu, 300, 210).gameObject;
		play.resetButton = Ui.Button<TReset>(menu, 230, 210, number).gameObject;
		play.hideResetButton = Ui.Button<THideReset>(menu, 0, -40, 2 * number).gameObject;
		GameObject lights = Ui.Obj("Lights", menu, 0, 150);
		play.ReadyBlack = Ui.Sprite("ReadyBlack", lights, "light_black");
		play.ReadyRed = Ui.Sprite("ReadyRed", lights, "light_red");
		play.ReadyGreen = Ui.Sprite("ReadyGreen", lights, "light_green");
		play.nitrogenBar = Ui.Sprite("NitrogenBar", menu, "nitro_board", 300, -160);
		play.nitrogenProgressBar = Ui.Slider("NitrogenProgressBar", play.nitrogenBar);
		play.speedLabel = Ui.Label("SpeedLabel", play.nitrogenBar, "0", 0, -40);
		play.rankBoard = Ui.Sprite("RankBoard", menu, "rank_board", -330, 200);
		play.rankLabel = Ui.Label("RankLabel", play.rankBoard);
		play.timeBoard = Ui.Sprite("TimeBoard", menu, "time_board", -330, 150);
		play.timeLabel = Ui.Label("TimeLabel", play.timeBoard);
		play.circleBoard = Ui.Sprite("CircleBoard", menu, "lap_board", -330, 100);
		play.circleLabel = Ui.Label("CircleLabel", play.circleBoard);
		play.wrongWayWarning = Ui.Label("WrongWayWarning", menu, "逆行!", 0, 60);
		play.wrongWayWarning.AddComponent<TweenAlpha>().from = 0;
		play.tipLabel = Ui.Label("TipLabel", menu, "", 0, 100);
		TweenAlpha fade = play.tipLabel.AddComponent<TweenAlpha>();
		fade.to = 0;
		fade.duration = 2;
		play.miniMapBoard = Ui.Sprite("MiniMapBoard", menu, "minimap", 320, 90);
		return play;
	}

	/// <summary>PauseMenu with its bars, its board and buttons of the scene's kind: back, and setting, restart and exit on the board.</summary>
	public static PauseMenuController PauseMenu<TBack, TSetting, TRestart, TExit>(GameObject ui, out TBack back, out TSetting setting, out TRestart restart, out TExit exit)
		where TBack : Component, new() where TSetting : Component, new() where TRestart : Component, new() where TExit : Component, new()
	{
		GameObject menu = Ui.Obj("PauseMenu", ui);
		PauseMenuController pause = menu.AddComponent<PauseMenuController>();
		pause.topBar = Ui.Sprite("TopBar", menu, "top_bar", 0, 210);
		pause.topRightBar = Ui.Sprite("TopRightBar", menu, "top_right_bar", 330, 210);
		pause.pauseBoard = Ui.Sprite("PauseBoard", menu, "pause_board");
		back = Ui.Button<TBack>(menu, -350, 210);
		pause.backButton = back.gameObject;
		setting = Ui.Button<TSetting>(pause.pauseBoard, 0, 60);
		restart = Ui.Button<TRestart>(pause.pauseBoard, 0, 0);
		exit = Ui.Button<TExit>(pause.pauseBoard, 0, -60);
		return pause;
	}

	/// <summary>SettingMenu: Down, bar and Up for EffectVolume, MusicVolume and Sensitivity (0 to 7), and the back button of the scene's kind.</summary>
	public static GameObject SettingMenu<TBack>(GameObject ui, out TBack back) where TBack : Component, new()
	{
		GameObject menu = Ui.Obj("SettingMenu", ui);
		GameSettingMenuController setting = menu.AddComponent<GameSettingMenuController>();
		setting.topBar = Ui.Sprite("TopBar", menu, "top_bar", 0, 210);
		setting.topRightBar = Ui.Sprite("TopRightBar", menu, "top_right_bar", 330, 210);
		setting.settingBoard = Ui.Sprite("SettingBoard", menu, "setting_board");
		back = Ui.Button<TBack>(menu, -350, 210);
		setting.backButton = back.gameObject;
		string[] keys = { "EffectVolume", "MusicVolume", "Sensitivity" };
		for (int i = 0; i < keys.Length; i++)
		{
			float y = 80 - 80 * i;
			Ui.Label(keys[i] + "Label", setting.settingBoard, keys[i], -250, y);
			DownButton down = Ui.Button<DownButton>(setting.settingBoard, -150, y, i + 1);
			down.controlKey = keys[i];
			down.maxValue = 7;
			ControllerBar bar = Ui.Script<ControllerBar>(setting.settingBoard, 0, y, i + 1);
			bar.controlKey = keys[i];
			bar.forwardGroup = new GameObject[7];
			for (int j = 0; j < bar.forwardGroup.Length; j++)
				bar.forwardGroup[j] = Ui.Sprite("Bar" + (j + 1), bar.gameObject, "bar_on", -60 + 20 * j);
			UpButton up = Ui.Button<UpButton>(setting.settingBoard, 150, y, i + 1);
			up.controlKey = keys[i];
			up.maxValue = 7;
		}
		return menu;
	}

	/// <summary>
	/// The world: RacePrepare with the forward and reverse races, the bikes, PauseController,
	/// MyRaceAudio, the main and mini-map cameras, walls, lap sign, arrows and scenery; the scene
	/// adds its nitro cans and boost zones.
	/// gridBack: how far behind the start line Race_Manager puts the player (see Race).
	/// </summary>
	public static void World(float gridBack)
	{
		RacePrepare prepare = Ui.Script<RacePrepare>(null);
		prepare.raceObjs = new[] { Race("RaceForward", 1, gridBack), Race("RaceReverse", -1, gridBack) };
		Bikes();
		Ui.Script<PauseController>(null);
		Audio();
		Cameras();
		Walls();
		LapSign();
		ArrowManager arrows = Ui.Script<ArrowManager>(null);
		arrows.forward = Ui.Material("arrow_forward");
		arrows.reverse = Ui.Material("arrow_reverse");
		for (int i = 0; i < 4; i++)
		{
			ArrowPanelAnimation arrow = Ui.Script<ArrowPanelAnimation>(arrows.gameObject, 0, 0, i + 1);
			arrow.StartAnimation = true;
			Panel(arrow.gameObject, 90 * i);
		}
		prepare.optimizeObj = new[] { Scenery() };
		Ui.Script<ShowMyPos>(null);
	}

	/// <summary>A point on the track.</summary>
	public static Vector3 At(float degrees, float right = 0)
	{
		float a = degrees * Mathf.Deg2Rad, r = Radius - right;
		return new Vector3(r * Mathf.Sin(a), 0, r * Mathf.Cos(a));
	}

	/// <summary>Facing along the track: clockwise (direction 1) or the other way (-1).</summary>
	public static Quaternion Along(float degrees, int direction = 1)
	{
		float a = degrees * Mathf.Deg2Rad;
		return Quaternion.LookRotation(new Vector3(Mathf.Cos(a), 0, -Mathf.Sin(a)) * direction);
	}

	/// <summary>An object on the track facing forward, with a box collider of that size.</summary>
	public static void Place(GameObject go, float degrees, float right, Vector3 size, bool isTrigger)
	{
		go.transform.position = At(degrees, right) + new Vector3(0, size.y / 2, 0);
		go.transform.rotation = Along(degrees);
		Collider box = go.AddComponent<Collider>();
		box.size = size;
		box.isTrigger = isTrigger;
	}

	/// <summary>An arrow panel on the outer wall.</summary>
	static void Panel(GameObject panel, float degrees)
	{
		panel.transform.position = At(degrees, -HalfWidth + 1) + new Vector3(0, 1, 0);
		panel.transform.rotation = Along(degrees);
		panel.AddComponent<MeshRenderer>();
	}

	/// <summary>A row of three nitro cans across the riding line at each place.</summary>
	public static void Cans(params float[] places)
	{
		GameObject particle = Engine.Prefab(Ui.Obj("CanParticle"));
		int number = 0;
		foreach (float a in places)
			for (int i = -1; i <= 1; i++)
			{
				ShiftCan can = Ui.Script<ShiftCan>(null, 0, 0, ++number);
				can.tag = "Danqi";
				can.shiftVolume = 30;
				can.particle = particle;
				can.gameObject.AddComponent<RotationAnimation>().axisnType = AxisnType.y;
				Place(can.gameObject, a, 3 * i, new Vector3(3, 2, 2), true);
			}
	}

	/// <summary>A boost zone across the track at each place, with arrow panels (ShiftArrowManager) on either side.</summary>
	public static void Boosts(params float[] places)
	{
		ShiftArrowManager arrows = Ui.Script<ShiftArrowManager>(null);
		arrows.forward = Ui.Material("shift_arrow_forward");
		arrows.reverse = Ui.Material("shift_arrow_reverse");
		for (int i = 0; i < places.Length; i++)
		{
			Place(Ui.Script<AccelerateTrigger>(null, 0, 0, places.Length > 1 ? i + 1 : 0).gameObject, places[i], 0, new Vector3(2 * HalfWidth, 2, 10), true);
			Panel(Ui.Obj("ShiftArrow" + (2 * i + 1), arrows.gameObject), places[i] - 10);
			Panel(Ui.Obj("ShiftArrow" + (2 * i + 2), arrows.gameObject), places[i] + 10);
		}
	}

	/// <summary>
	/// A race object (inactive until RacePrepare picks it) with Race_Manager, MyRaceManager and a
	/// closed track of waypoints, each facing along the way. Race_Manager lines the racers up
	/// behind the first waypoint, facing the second; these two sit on the tangent that touches the
	/// circle gridBack behind the start line, where the player's grid slot is, so a steady tilt
	/// rides the circle from the start (another slot is a few metres off, which the track's width takes).
	/// </summary>
	static GameObject Race(string name, int direction, float gridBack)
	{
		GameObject race = Ui.Obj(name);
		Race_Manager rm = race.AddComponent<Race_Manager>();
		rm.AIRacerPrefab = new GameObject[4];
		race.AddComponent<MyRaceManager>();
		GameObject path = Ui.Obj("Waypoints", race);
		rm.DistanceTransformContainer = path;
		float back = -direction * gridBack / Radius * Mathf.Rad2Deg;
		Vector3 forward = Along(back, direction) * Vector3.forward;
		Waypoint(path, At(back) + forward * gridBack, Along(back, direction));
		Waypoint(path, At(back) + forward * (gridBack + 1), Along(back, direction));
		for (float a = WaypointStep; a < 360; a += WaypointStep)
			Waypoint(path, At(a * direction), Along(a * direction, direction));
		race.SetActive(false);
		return race;
	}

	static void Waypoint(GameObject path, Vector3 position, Quaternion rotation)
	{
		GameObject point = Ui.Obj("Waypoint" + (path.transform.childCount + 1), path);
		point.transform.position = position;
		point.transform.rotation = rotation;
	}

	/// <summary>MotorInfoContainner: four player bikes (one per GameData bike) and four AI bikes (Purple, Green, Yellow, Black, as RacePrepare maps them).</summary>
	static void Bikes()
	{
		MotorInfoContainner info = Ui.Script<MotorInfoContainner>(null);
		GameObject rider = Rider();
		MotorAttribute[] motors = GameData.Motors();
		info.playerMotors = new GameObject[motors.Length];
		for (int i = 0; i < motors.Length; i++) info.playerMotors[i] = Bike(motors[i].name, true, rider);
		string[] colours = { "Purple", "Green", "Yellow", "Black" };
		info.AiMotors = new GameObject[colours.Length];
		for (int i = 0; i < colours.Length; i++) info.AiMotors[i] = Bike("Ai" + colours[i], false, rider);
		info.aiLevelPrefab = GameData.AiLevels();
	}

	/// <summary>A rider: an Animation, a body and the ragdoll "Root" (a Rigidbody) that a crash throws off.</summary>
	static GameObject Rider()
	{
		GameObject rider = Ui.Obj("Rider", null, 0, 0.8f);
		rider.AddComponent<Animation>();
		Ui.Obj("Body", rider).AddComponent<MeshRenderer>();
		Ui.Obj("Root", rider).AddComponent<Rigidbody>().mass = 80;
		return Engine.Prefab(rider);
	}

	static GameObject Bike(string name, bool isPlayer, GameObject riderPrefab)
	{
		GameObject bike = Ui.Obj(name);
		bike.tag = isPlayer ? "Player" : "AI";
		bike.AddComponent<Rigidbody>().mass = 200;
		Collider box = bike.AddComponent<Collider>();
		box.center = new Vector3(0, 0.6f, 0);
		box.size = new Vector3(0.6f, 1.2f, 1.8f);
		Ui.Obj("Body", bike).AddComponent<MeshRenderer>();
		MotorControl control = bike.AddComponent<MotorControl>();
		MotorInput input = bike.AddComponent<MotorInput>();
		control.input = input;
		if (isPlayer) bike.AddComponent<MotorInputPlayer>();
		else bike.AddComponent<MotorInputAi>();
		MotorAnimation animation = bike.AddComponent<MotorAnimation>();
		animation.sound = bike.AddComponent<AudioSource>();
		animation.hardCrash = Ui.Clip("hard_crash");
		animation.lowCrash = Ui.Clip("low_crash");
		animation.die = Ui.Clip("die");
		animation.shiftCanAudio = Ui.Clip("nitro_can");
		animation.animations = new MotorAnimation.Animations
		{
			stand = Clip("stand"), ride = Clip("ride"), right = Clip("right"), left = Clip("left"), back = Clip("back"), jump = Clip("jump"),
		};
		animation.playerPrefab = riderPrefab;
		Transform rider = ((GameObject)Object.Instantiate(riderPrefab)).transform;
		rider.name = "Rider";
		rider.parent = bike.transform;
		animation.player = rider;
		animation.playerRoot = rider.FindChild("Root");
		input.renderers = bike.GetComponentsInChildren<Renderer>();
		return Engine.Prefab(bike);
	}

	static AnimationClip Clip(string name) { return new AnimationClip { name = name }; }

	static void Audio()
	{
		MyRaceAudio audio = Ui.Script<MyRaceAudio>(null);
		audio.countDown3 = Ui.Clip("countdown3", 0.8f);
		audio.countDown2 = Ui.Clip("countdown2", 0.8f);
		audio.countDown1 = Ui.Clip("countdown1", 0.8f);
		audio.start = Ui.Clip("go", 1);
		audio.backgroundMusic = new[] { Ui.Clip("race_music1", 90), Ui.Clip("race_music2", 80) };
		audio.background = Ui.Obj("Music", audio.gameObject).AddComponent<AudioSource>();
		audio.countDown = Ui.Obj("CountDown", audio.gameObject).AddComponent<AudioSource>();
	}

	/// <summary>The main camera (MotorCamera, blur effects, wind, a rear view) and the mini map's camera.</summary>
	static void Cameras()
	{
		GameObject main = Ui.Obj("MainCamera", null, 0, 5, Radius);
		main.tag = "MainCamera";
		main.AddComponent<Camera>();
		main.AddComponent<CC_RadialBlur>();
		main.AddComponent<BlurEffect>().enabled = false;
		MotorCamera motorCamera = main.AddComponent<MotorCamera>();
		motorCamera.cameraPos = new[]
		{
			new CameraPos { height = 2.5f, distance = 6, angle = 12 },
			new CameraPos { height = 4, distance = 10, angle = 20 },
			new CameraPos { height = 1.5f, distance = 0.5f, angle = 5 },
		};
		motorCamera.windEffect = Ui.Obj("WindEffect", main);
		Ui.Obj("RearView", main, 0, 2, -4).AddComponent<RearLookAt>().target = Ui.Obj("RearTarget", main).transform;
		GameObject map = Ui.Obj("MinimapCamera", null, 0, 250);
		map.transform.eulerAngles = new Vector3(90, 0, 0);
		map.AddComponent<Camera>();
	}

	/// <summary>Walls (OutSideCheck) on both sides of the stretch from 120 to 240 degrees, in pieces.</summary>
	static void Walls()
	{
		GameObject walls = Ui.Obj("Walls");
		int number = 0;
		for (float a = 120; a < 240; a += WallStep)
			foreach (float side in new[] { -HalfWidth, HalfWidth })
			{
				OutSideCheck wall = Ui.Script<OutSideCheck>(walls, 0, 0, ++number);
				wall.tag = "Wall";
				float length = (Radius - side) * WallStep * Mathf.Deg2Rad;
				Place(wall.gameObject, a + WallStep / 2, side, new Vector3(1, 2, length), false);
			}
	}

	/// <summary>The lap sign by the start line: LapDisplay shows lap 2, lap 3 or the last lap on it.</summary>
	static void LapSign()
	{
		LapDisplay sign = Ui.Script<LapDisplay>(null);
		sign.transform.position = At(0, -HalfWidth) + new Vector3(0, 6, 0);
		sign.lap = Ui.Obj("Lap", sign.gameObject);
		sign.num2 = Ui.Obj("Num2", sign.gameObject);
		sign.num3 = Ui.Obj("Num3", sign.gameObject);
		sign.Go = Ui.Obj("Go", sign.gameObject);
		sign.end = Ui.Obj("End", sign.gameObject);
	}

	/// <summary>The terrain and scenery (T4M parts); the plants are what RacePrepare leaves out on slower devices.</summary>
	static GameObject Scenery()
	{
		Ui.Script<T4MPartSC>(null).gameObject.AddComponent<MeshRenderer>();
		T4MBillBObjSC billboard = Ui.Script<T4MBillBObjSC>(null, 0, 5, 0);
		billboard.Render = billboard.gameObject.AddComponent<MeshRenderer>();
		billboard.Transf = billboard.transform;
		GameObject plants = Ui.Obj("Plants");
		for (int a = 45; a < 360; a += 90)
		{
			T4MPlantObjSC plant = Ui.Script<T4MPlantObjSC>(plants, 0, 0, a / 90 + 1);
			plant.transform.position = At(a, -HalfWidth - 5);
			plant.gameObject.AddComponent<MeshRenderer>();
		}
		return plants;
	}
}
