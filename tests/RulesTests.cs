// Rules the jobs rest on that need no scene: saved values, time format, locks and levels read
// from saves, the bike's shifting and nitro burn, and the spin of pickups.
using UnityEngine;
using Xunit;

public class RulesTests
{
	/// <summary>
	/// xUnit builds the class anew for each fact, so each starts on a fresh prefs file in the Empty
	/// scene.
	/// </summary>
	public RulesTests() { Play.Start("Empty"); }

	[Fact]
	public void SavedIntsAreEncryptedAndReadBack()
	{
		CommonUtil.SetDataInt("MoneyCount", 1234);
		// The stored string does not hold the plain digits, yet reads back as 1234. A missing key
		// returns the given default.
		Assert.DoesNotContain("1234", PlayerPrefs.GetString("MoneyCount", ""));
		Assert.Equal(1234, CommonUtil.GetDataInt("MoneyCount", 0));
		Assert.Equal(1150, CommonUtil.GetDataInt("CoinCount", 1150));
	}

	[Fact]
	public void TimeIsFormattedAsMinutesSecondsMilliseconds()
	{
		Assert.Equal("01:05.500", GameMenuValue.FormatTime(65.5f));
		// 9.0075 s shows 007 thousandths, not 008.
		Assert.Equal("00:09.007", GameMenuValue.FormatTime(9.0075f));
	}

	[Fact]
	public void LocksAndLevelsAreReadFromSaves()
	{
		// Track locks are plain prefs ints. LevelClock2 0 unlocks track 2, while track 1 is open
		// and track 3 locked.
		PlayerPrefs.SetInt("LevelClock2", 0);
		LevelInfoManager levels = new GameObject("levels").AddComponent<LevelInfoManager>();
		levels.levelInfos = GameData.Levels();
		levels.ReadSaveKeep();
		Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(levels.levelInfos, l => l.isClock));

		// Bike locks and levels use CommonUtil's encoding. This unlocks bike 3 with speed level 2,
		// and its brake level, never saved, reads 1.
		CommonUtil.SetDataInt("MotorClock3", 0);
		CommonUtil.SetDataInt("MotorSpeedLevel3", 2);
		MotorManager motors = new GameObject("motors").AddComponent<MotorManager>();
		motors.motorInfo = GameData.Motors();
		motors.ReadSaveKeep();
		Assert.Equal(new[] { false, true, false, true }, System.Array.ConvertAll(motors.motorInfo, m => m.isClock));
		Assert.Equal(2, motors.motorInfo[2].speedLevel);
		Assert.Equal(1, motors.motorInfo[2].brakeLevel);
	}

	[Fact]
	public void NitroRaisesTheTopSpeedAndBurns()
	{
		GameObject bike = new GameObject("bike");
		bike.AddComponent<Rigidbody>();
		MotorInput input = bike.AddComponent<MotorInput>();
		// Disabling input means the Vertical and Shift values set by hand are what the bike reads.
		input.enabled = false;
		MotorControl control = bike.AddComponent<MotorControl>();
		control.torque = 100;
		control.shiftTorque = 200;
		input.Vertical = 1;
		// Six seconds at torque 100 settle at a top speed of 95 to 100.1.
		Engine.Run(6);
		Assert.InRange(control.speed, 95, 100.1f);

		// A full charge of 100 with shift gives over 150 in 3 s at shift torque, with 30 to 50
		// charge left. Three more seconds empty it and drop torque back.
		control.powerShift = 100;
		input.Shift = true;
		Engine.Run(3);
		Assert.True(control.speed > 150);
		Assert.Equal(control.shiftTorque, control.curTorque);
		Assert.InRange(control.powerShift, 30, 50);

		Engine.Run(3);
		Assert.Equal(0, control.powerShift);
		Assert.Equal(control.torque, control.curTorque);
		Assert.False(control.shifmotor);
	}

	[Fact]
	public void ASpinAboutXTurnsOnPastUpright()
	{
		RotationAnimation spin = new GameObject("spin").AddComponent<RotationAnimation>();
		spin.axisnType = AxisnType.x;
		// After 120 frames, forward's z is near -0.5, as at 120° or 240° about x: the spin has
		// turned past a quarter turn.
		for (int i = 0; i < 120; i++) Engine.Frame();
		Assert.InRange(spin.transform.forward.z, -0.51f, -0.49f);
	}
}
