// The game's plain data, as the Inspector would hold it: tracks, bikes and AI levels. Each call
// makes fresh objects, since the scripts change them (locks, levels).

public static class GameData
{
	/// <summary>
	/// Three tracks, built anew on each call, with levelHard running 1 to 3. Each track takes its
	/// two AI levels through Level.
	/// </summary>
	public static LevelAttribute[] Levels()
	{
		return new[]
		{
			Level("海港", 1, "Track1", 2, 0, 0, false, AILevel.VeryEasy, AILevel.Easy),
			Level("峡谷", 2, "Track2", 2, 800, 1, true, AILevel.Easy, AILevel.Mid),
			Level("夜城", 3, "Track3", 3, 1500, 0, false, AILevel.Mid, AILevel.Hard),
		};
	}

	static LevelAttribute Level(string name, int hard, string scene, int laps, int needMoney, int spawn, bool isReverse, AILevel slow, AILevel fast)
	{
		AIMotor[] motors = { AIMotor.Purple, AIMotor.Green, AIMotor.Yellow, AIMotor.Black };
		AIAttribute[] ai = new AIAttribute[motors.Length];
		// The first two riders, Purple and Green, get the slow level, and Yellow and Black the
		// fast one. On the second track that gives Easy, Easy, Mid, Mid.
		for (int i = 0; i < ai.Length; i++) ai[i] = new AIAttribute { motor = motors[i], level = i < 2 ? slow : fast };
		return new LevelAttribute { levelName = name, levelHard = hard, loadLevelName = scene, lapCount = laps, needMoney = needMoney, spawn = spawn, isReverse = isReverse, isClock = true, aiInfos = ai };
	}

	public static MotorAttribute[] Motors()
	{
		return new[]
		{
			Motor("彗星", 0, 0, "30000001", 110, 600, 150, 35),
			Motor("雷霆", 1200, 8, "30000002", 125, 700, 170, 37),
			Motor("猎鹰", 2400, 10, "30000003", 140, 800, 190, 39),
			Motor("神龙", 4000, 12, "30000004", 155, 900, 210, 41),
		};
	}

	/// <summary>
	/// Step and cost are the same for every bike; only each stat's base value differs. brakeMax and
	/// controlMax are shared by all four.
	/// </summary>
	static MotorAttribute Motor(string name, int cost, int pay, string billing, float speed, float brake, float shift, float control)
	{
		return new MotorAttribute
		{
			name = name, clockCost = cost, clockPay = pay, billingIndex = billing, isClockByMoney = true, isClock = true,
			speedLevelArray = Levels(speed, 10, 300), brakeLevelArray = Levels(brake, 100, 200),
			shiftLevelArray = Levels(shift, 20, 250), controlLevelArray = Levels(control, 2, 150),
			brakeMax = 1200, controlMax = 50,
		};
	}

	/// <summary>Four levels: the first owned, each next one better and dearer.</summary>
	static ComLevel[] Levels(float value, float step, float cost)
	{
		ComLevel[] levels = new ComLevel[4];
		// Level i costs cost times i. A speed base of 110 gives values 110, 120, 130, 140 at costs
		// 0, 300, 600, 900.
		for (int i = 0; i < levels.Length; i++) levels[i] = new ComLevel { value = value + step * i, cost = i == 0 ? 0 : cost * i, isPayByMoney = true };
		return levels;
	}

	/// <summary>VeryEasy to Shit, as RacePrepare reads them (entries 0 to 5).</summary>
	public static AIMotorAttributeAll[] AiLevels()
	{
		string[] names = { "VeryEasy", "Easy", "Mid", "Hard", "VeryHard", "Shit" };
		AIMotorAttributeAll[] all = new AIMotorAttributeAll[names.Length];
		for (int i = 0; i < all.Length; i++)
		{
			// Base speed climbs 10 per level, from 85 for VeryEasy to 135 for Shit. Mid (i = 2)
			// gets 105, so its after, before and near sets get 115, 95 and 105.
			float speed = 85 + 10 * i;
			all[i] = new AIMotorAttributeAll
			{
				name = names[i],
				afterPlayerAttribute = Ai(speed + 10),
				beforePlayerAttribute = Ai(speed - 10),
				nearPlayerAttribute = Ai(speed),
			};
		}
		return all;
	}

	/// <summary>
	/// Shift torque is always speed plus 15; brake torque and steer angle are the same at every
	/// level.
	/// </summary>
	static AIMotorAttribute Ai(float speed) { return new AIMotorAttribute { speedTorque = speed, shiftTorque = speed + 15, brakeTorque = 700, maxSteerAngle = 42 }; }
}
