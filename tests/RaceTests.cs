// The race, pause and finish played through the host's scenes and commands
// from the main menu, and the rules they rest on: the finish's score and unlock, the wrong-way
// watch and reset, and the start nitro panel.
using RacingGameKit;
using UnityEngine;
using Xunit;

public class RaceTests
{
	const string PastGuide = "int isGuideOpen 0";

	/// <summary>Main menu → track 1 → first bike → start, holding the README's tilt; the help card waits.</summary>
	static void StartTrack1()
	{
		// Holding tilt 0.2 steers the bike round the track's ring, about 100 from the centre. A
		// tilt of 0 rides off it.
		Play.Start("MenuScene", PastGuide);
		Assert.Contains("scene: Track1", Play.Do("click MainStartButton\nclick LevelSelectMotorButton\nwait 1\nclick MotorStartButton\nwait 2.5\ntilt 0.2"));
	}

	static MotorControl Player() { return Object.FindObjectOfType<MotorInputPlayer>().GetComponent<MotorControl>(); }

	/// <summary>
	/// Throws if the HUD speed is not a plain integer.
	/// </summary>
	static int Speed() { return int.Parse(Play.Text("SpeedLabel")); }

	/// <summary>Degrees along the track (clockwise from the start line) where the player is.</summary>
	static float Place() { Vector3 p = Player().transform.position; return Mathf.Repeat((float)System.Math.Atan2(p.x, p.z) * Mathf.Rad2Deg, 360); }

	/// <summary>Runs the game on until the condition holds (at most a minute).</summary>
	static void Until(System.Func<bool> condition) { for (int i = 0; i < 1200 && !condition(); i++) Play.Do("wait 0.05"); }

	/// <summary>
	/// Place wraps into [0, 360); for example, a position at x -100, z 0 gives -90°, which wraps to
	/// 270. A target near 0 is reached only from its own side of the wrap.
	/// </summary>
	static void RideTo(float degrees) { Until(() => Mathf.Abs(Place() - degrees) < 4); }

	[Fact]
	public void TheRaceCountsDownAndRidesWithHudNitroBoostCrashAndRespawn()
	{
		StartTrack1();
		// Continue starts the countdown with countdown3 and the red light.
		string count = Play.Do("click HelpContinueButton\nwait 0.5");
		Assert.Contains("sound: countdown3", count);
		Assert.NotNull(Play.Get("ReadyRed"));
		Assert.Null(Play.Get("ReadyGreen"));
		string[] rank = Play.Text("RankLabel").Split('/');
		// At the start, the rank label reads N/N.
		Assert.Equal(rank[1], rank[0]);
		string go = Play.Do("wait 2.5");
		// The remaining countdown sounds play in order before go, and the green light then shows.
		Assert.True(go.IndexOf("countdown2") < go.IndexOf("countdown1") && go.IndexOf("countdown1") < go.IndexOf("sound: go"));
		Assert.NotNull(Play.Get("ReadyGreen"));

		// By 100°, plain torque cruises at 110 on lap 1 with the timer running and the nitro bar
		// above 0.2. Every racer is still short of twice the race length less 20.
		RideTo(100);
		Assert.Equal("110", Play.Text("SpeedLabel"));
		Assert.Equal("1/2", Play.Text("CircleLabel"));
		Assert.NotEqual("00:00.000", Play.Text("TimeLabel"));
		Assert.True(Play.Get("NitrogenProgressBar").GetComponent<UISlider>().value > 0.2f);
		Race_Manager race = Object.FindObjectOfType<Race_Manager>();
		Assert.All(race.RegisteredRacers, r => Assert.True(r.RacerDistance < race.RaceLength * 2 - 20));

		// A touch on the right side (x 700) lifts speed above 120, and one on the left (x 100)
		// drops it below 110.
		Play.Do("touch 700 240\nwait 0.5");
		Assert.True(Speed() > 120);
		Play.Do("up\ntouch 100 240\nwait 1\nup");
		Assert.True(Speed() < 110);

		RideTo(130);
		// At 130°, dropping the tilt to 0 crashes the bike with the die sound. Two seconds after
		// tilt returns, it is back on the ring, 95 to 105 from the centre.
		string crash = Play.Do("tilt 0\nwait 2.5");
		Assert.Contains("sound: die", crash);
		Assert.True(Player().crash);
		Play.Do("tilt 0.2\nwait 2");
		Assert.False(Player().crash);
		Assert.InRange(new Vector3(Player().transform.position.x, 0, Player().transform.position.z).magnitude, 95, 105);
		RideTo(170);
		Play.Do("wait 0.5");
		// Half a second after reaching 170°, the bike's forced shift is on.
		Assert.True(Player().forceShift);
		Play.NoErrors();
	}

	[Fact]
	public void PauseStopsTheRaceAndSettingsRestartAndExitWork()
	{
		StartTrack1();
		Play.Do("click HelpContinueButton\nwait 6");
		MyRaceManager manager = Object.FindObjectOfType<MyRaceManager>();
		Vector3 at = Player().transform.position;
		float time = manager.time;
		Play.Do("click PlayPauseButton\nwait 3");
		Assert.Equal(at, Player().transform.position);
		// The pause holds the bike still. Music volume steps from 7 to 6.
		Play.Do("click PauseSettingButton\nwait 1\nclick DownButton2\nclick GameSettingBackButton\nwait 1\nclick PauseBackButton\nwait 1");
		Assert.Equal(6, PlayerPrefs.GetInt("MusicVolume", 7));
		// About 5 s of waits followed the pause, yet the race clock moved only about the last
		// second, after resume.
		Assert.InRange(manager.time - time, 0.9f, 1.5f);
		Assert.NotEqual(at, Player().transform.position);

		// Escape pauses, and a second Escape opens the exit dialog, which blocks the restart
		// button. Cancel, then restart, asks again, and OK reloads Track1 through LoadScene.
		Play.Do("key Escape\nwait 1\nkey Escape");
		Assert.NotNull(Play.Get("ExitDialog"));
		Assert.Contains("takes no input", Play.Do("click PauseRestartButton"));
		Play.Do("click EndDialogCancleButton\nclick PauseRestartButton");
		Assert.Contains("scene: LoadScene", Play.Do("click RestartDialogOKButton"));
		Assert.Contains("scene: Track1", Play.Do("wait 2.5"));

		Play.Do("click HelpContinueButton\nwait 5.5\nclick PlayPauseButton\nwait 1\nclick PauseExitButton");
		// Exiting from the pause lands on the level menu.
		Assert.Contains("scene: MenuScene", Play.Do("click EndDialogOKButton\nwait 1"));
		Assert.NotNull(Play.Get("LevelStartButton"));
		Play.NoErrors();
	}

	[Fact]
	public void FirstPlaceShowsRankTimeAndCoinsAndUnlocksTrack2()
	{
		StartTrack1();
		// Fifty seconds with only the held tilt win the race on a fresh save.
		string race = Play.Do("click HelpContinueButton\nwait 50");
		Assert.Contains("sound: race_over", race);
		Assert.Equal("第一名", Play.Text("OverRankLabel"));
		Assert.NotNull(Play.Get("Cup1"));
		Assert.Null(Play.Get("Cup2"));
		Assert.StartsWith("00:4", Play.Text("OverTimeLabel"));
		// It is first place with a 00:4x time and a new record. The 240 coins are added to the
		// saved money, track 2 unlocks, and the minimap camera is gone.
		Assert.NotNull(Play.Get("NewRecordAnimation"));
		Assert.Equal("240", Play.Text("OverCoinLabel"));
		Assert.Equal(1150 + 240, CommonUtil.GetDataInt("MoneyCount", 0));
		Assert.Equal(2, PlayerPrefs.GetInt("unClockLevelCount", 1));
		Assert.Equal(0, PlayerPrefs.GetInt("LevelClock2", 1));
		Assert.Null(Play.Get("MinimapCamera"));
		Assert.Contains("scene: MenuScene", Play.Do("click GameOverSelectLevelButton\nwait 1"));
		Assert.NotNull(Play.Get("LevelStartButton"));
		Play.NoErrors();
	}

	/// <summary>Track 1 loaded straight, as the menu left GameMenuValue; the help card waits.</summary>
	static void Race(params string[] prefs)
	{
		// Sets the open-animation state and spawn 0 for a direct load of Track1.
		GameMenuValue.InitIsOpenAnimation();
		GameMenuValue.spawn = 0;
		Play.Start("Track1", prefs);
	}

	[Fact]
	public void TheScoreFollowsRankRecordAndHardnessAndOnlyFirstPlaceUnlocks()
	{
		Race(PastGuide);
		GameMenuController menu = Play.Get("MenuRoot").GetComponent<GameMenuController>();
		GameMenuValue.currentLevel = 1;
		GameMenuValue.currentLevelHard = 2;
		GameMenuValue.totalPlayerNum = 7;
		GameMenuValue.overRankingNum = 2;
		GameMenuValue.overTime = 60;
		// Second place of 7 on hardness 2 in 60 s gives overMoneyCount 64 and overCoinCount 144.
		// The 144 is what reaches the saved money. It brings the second cup and no unlock.
		menu.OverGame();
		Assert.Equal(8 * 4 * 2, GameMenuValue.overMoneyCount);
		Assert.Equal(8 * 3 * (2 + 4), GameMenuValue.overCoinCount);
		Assert.Equal(1150 + 144, CommonUtil.GetDataInt("MoneyCount", 0));
		Assert.NotNull(Play.Get("Cup2"));
		Assert.Equal(1, PlayerPrefs.GetInt("unClockLevelCount", 1));

		// First place in 70 s is slower than the saved 60 s. It gives overMoneyCount 0 and 48
		// coins, keeps the best time at 60, and unlocks track 2.
		GameMenuValue.overRankingNum = 1;
		GameMenuValue.overTime = 70;
		menu.OverGame();
		Assert.Equal(0, GameMenuValue.overMoneyCount);
		Assert.Equal(8 * 3 * 2, GameMenuValue.overCoinCount);
		Assert.Equal(60f, PlayerPrefs.GetFloat("bestTime1", 0));
		Assert.Equal(2, PlayerPrefs.GetInt("unClockLevelCount", 1));
		// A second finish pays another 48 but does not unlock a further track.
		menu.OverGame();
		Assert.Equal(2, PlayerPrefs.GetInt("unClockLevelCount", 1));
		Assert.Equal(1150 + 144 + 48 + 48, CommonUtil.GetDataInt("MoneyCount", 0));
		Assert.Contains("scene: LoadScene", Play.Do("wait 1\nclick GameOverRestartButton"));
	}

	[Fact]
	public void RidingBackwardsWarnsOffersResetAndPutsTheBikeBackOnTheTrack()
	{
		Race(PastGuide);
		Play.Do("click HelpContinueButton\ntilt 0.2");
		MotorInput input = Player().GetComponent<MotorInput>();
		Vector3 grid = input.transform.position;
		// Reset puts the bike back at its spawn and holds it there for 3 s.
		input.Reset();
		Play.Do("wait 3");
		Assert.Equal(grid, input.transform.position);

		// After 5 s of riding, the left-hand touch is held until the bike is marked as going the
		// wrong way. The warning and the reset button then show.
		Play.Do("wait 5\ntouch 100 240");
		Until(() => input.isWrongWay);
		Play.Do("wait 0.1");
		Assert.NotNull(Play.Get("WrongWayWarning"));
		Assert.NotNull(Play.Get("PlayHideResetButton"));
		Until(() => input.isResetState);
		Transform[] waypoints = Object.FindObjectOfType<Race_Manager>().DistanceTransformContainer.GetComponentsInChildren<Transform>();
		// In reset state, the bike sits within 1 of a waypoint under the race's distance
		// container. Releasing the touch and riding 2 s clears the wrong-way state.
		Assert.Contains(waypoints, w => Vector3.Distance(w.position, input.transform.position) < 1);
		Play.Do("up\nwait 2");
		Assert.False(input.isWrongWay);
		Assert.Null(Play.Get("WrongWayWarning"));
		Play.NoErrors();
	}

	[Fact]
	public void TheStartNitroPanelShowsTheOwnedBoostsAndOneRunsItsTime()
	{
		// With only two 15 s boosts owned, the panel, 4.2 s after continue, shows that one button
		// centred with X2.
		Race(PastGuide, "int StartNitro10SecNum 0", "int StartNitro15SecNum 2", "int StartNitro20SecNum 0");
		Play.Do("click HelpContinueButton\ntilt 0.2\nwait 4.2");
		Assert.Null(Play.Get("StartNitroButton1"));
		Assert.Equal(0, Play.Get("StartNitroButton2").transform.localPosition.x);
		Assert.Equal("X2", Play.Get("StartNitroButton2").transform.FindChild("CountLabel").GetComponent<UILabel>().text);
		// Using it saves one fewer boost and lifts the HUD to 150. The boost ends by 15.5 s after
		// the click.
		Play.Do("click StartNitroButton2\nwait 5");
		Assert.Null(Play.Get("StartNitroPanel"));
		Assert.Equal(1, PlayerPrefs.GetInt("StartNitro15SecNum", 0));
		Assert.Equal("150", Play.Text("SpeedLabel"));
		Play.Do("wait 10.5");
		Assert.False(GameMenuValue.isStartNitro);

		// With only the 15 s boost at 0 and the others at their defaults, the two remaining
		// buttons sit at -100 and 100. With none owned, no panel shows.
		Race(PastGuide, "int StartNitro15SecNum 0");
		Play.Do("click HelpContinueButton\nwait 4.2");
		Assert.Equal(-100, Play.Get("StartNitroButton1").transform.localPosition.x);
		Assert.Equal(100, Play.Get("StartNitroButton3").transform.localPosition.x);
		Race(PastGuide, "int StartNitro10SecNum 0", "int StartNitro15SecNum 0", "int StartNitro20SecNum 0");
		Play.Do("click HelpContinueButton\nwait 4.2");
		Assert.Null(Play.Get("StartNitroPanel"));
		Play.NoErrors();
	}
}
