// The start and menu scenes, and the menu side of the guide, played through the host's scenes and
// commands, and the rules they rest on: unlocking tracks, upgrades, buying coins and money.
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// A prefs line that turns the guide off, so menus open directly. The last test shows a new
	/// player without it: the store stays shut and start leads to the tutorial.
	/// </summary>
	const string PastGuide = "int isGuideOpen 0";

	/// <summary>
	/// Reads the saved money through CommonUtil's encoding, falling back to
	/// GameMenuValue.defaultMoneyCount. The tests reckon from 1150 as a fresh save's money.
	/// </summary>
	static int Money() { return CommonUtil.GetDataInt("MoneyCount", GameMenuValue.defaultMoneyCount); }

	/// <summary>
	/// Text of the value label on the numbered MotorComInfoController. Number 1 is the stat the
	/// speed upgrade raises, from 110 to 120.
	/// </summary>
	static string Stat(int number) { return Play.Get("MotorComInfoController" + number).GetComponent<MotorComInfoController>().valueLabel.GetComponent<UILabel>().text; }

	/// <summary>
	/// Sprite colour, used to tell lit stars (yellow) from unlit ones (gray).
	/// </summary>
	static Color Tint(string name) { return Play.Get(name).GetComponent<UISprite>().color; }

	[Fact]
	public void SplashDrawsBothLogosThenLoadsTheMenu()
	{
		Play.Start("LogoScene");
		// The first logo is drawn from the first frame.
		Assert.Contains("logo_sp", Engine.Drawn);
		// The second logo appears within 1.8 s, and the menu loads between 1.8 s and 3.3 s.
		Assert.DoesNotContain("scene: MenuScene", Play.Do("wait 1.8"));
		Assert.Contains("logo_cp", Engine.Drawn);
		Assert.Contains("scene: MenuScene", Play.Do("wait 1.5"));
		Play.NoErrors();
	}

	[Fact]
	public void LoadingCountsToNinetyWithATipAndWaitsForTheStartSound()
	{
		Play.Start("MenuScene", PastGuide);
		// The route runs start, then bike select, then start again. Everything printed up to one
		// second after the final click is kept.
		string load = Play.Do("click MainStartButton\nclick LevelSelectMotorButton\nwait 1\nclick MotorStartButton\nwait 1");
		Assert.Contains("scene: LoadScene", load);
		Assert.Contains("sound: start_game", load);
		// One second in, the count reads 90% with a tip and target shown, and Track1 has not
		// loaded yet; it arrives within a further 1.2 s.
		Assert.Equal("90%", Play.Text("CountLabel"));
		Assert.NotEqual("", Play.Text("TipLabel"));
		Assert.NotNull(Play.Get("TargetLabel"));
		Play.NoErrors();
		Assert.DoesNotContain("scene: Track1", load);
		Assert.Contains("scene: Track1", Play.Do("wait 1.2"));
	}

	[Fact]
	public void MainMenuTipsScrollOptionsSlidePagesOpenAndEscapeExits()
	{
		Play.Start("MenuScene", PastGuide);
		Assert.NotEqual(Play.Text("TipLabel1"), Play.Text("TipLabel2"));
		// Each return to the main menu draws new tips, and the last one comes up too.
		string[] tips = Object.FindObjectOfType<TipInfoManager>().tipInfos;
		string last = tips[tips.Length - 1];
		// There are up to 40 round trips. Start, then Escape, returns to the main menu and draws
		// new tips; the loop stops early once the last tip shows.
		for (int i = 0; i < 40 && Play.Text("TipLabel1") != last && Play.Text("TipLabel2") != last; i++)
			Play.Do("click MainStartButton\nkey Escape");
		Assert.Contains(last, new[] { Play.Text("TipLabel1"), Play.Text("TipLabel2") });
		Vector3 tip = Play.Get("TipLabel1").transform.position, fly = Play.Get("FlyCam").transform.position;
		// After a second, the tip label has scrolled left and the fly camera has moved. The help
		// button stays off screen until the options open.
		Assert.Contains("off the screen", Play.Do("wait 1\nclick MainHelpButton"));
		Assert.True(Play.Get("TipLabel1").transform.position.x < tip.x);
		Assert.NotEqual(fly, Play.Get("FlyCam").transform.position);

		Play.Do("click MainOptionButton\nwait 1\nclick MainHelpButton");
		Assert.NotNull(Play.Get("OpenGuideSceneButton"));
		Play.Do("key Escape\nclick MainOptionButton\nwait 1\nclick MainAboutButton");
		Assert.NotNull(Play.Get("AboutText"));
		Assert.Null(Play.Get("MainMenu"));
		// The first Escape leaves the about page, and the second, on the main menu, opens the exit
		// dialog. Buttons behind the dialog take no input.
		Play.Do("key Escape\nkey Escape");
		Assert.NotNull(Play.Get("ExitDialog"));
		Assert.Contains("takes no input", Play.Do("click MainStartButton"));
		Play.Do("click CloseDialogButton7");
		Assert.Null(Play.Get("ExitDialog"));
		// Escape reopens the dialog, and OK quits.
		Assert.Contains("quit", Play.Do("key Escape\nclick ExitOKButton"));
		Play.NoErrors();
	}

	[Fact]
	public void SettingsStepBetweenZeroAndSevenAndVolumesFollow()
	{
		Play.Start("MenuScene", PastGuide);
		// Each setting starts at 7, the top, so UpButton1 leaves it there. Two downs take effect
		// volume to 5, and one down takes music to 6.
		Play.Do("click MainOptionButton\nwait 1\nclick MainSettingButton\nclick UpButton1\nclick DownButton1\nclick DownButton1\nclick DownButton2");
		Assert.Equal(5, PlayerPrefs.GetInt("EffectVolume", 7));
		Assert.Equal(5, Play.Get("ControllerBar1").GetComponentsInChildren<UISprite>().Length);
		// The bar draws one sprite per step. Button click sounds follow effect volume as 5/7, and
		// the menu music follows music volume as 6/7.
		Assert.Equal(5 / 7f, Play.Get("UpButton3").GetComponent<UIPlaySound>().volume, 3);
		Assert.Equal(6 / 7f, Play.Get("MenuMusic").GetComponent<AudioSource>().volume, 3);

		// Eight clicks down from 7 stop at 0, and the bar then has no sprites. One click up gives
		// 1.
		for (int i = 0; i < 8; i++) Play.Do("click DownButton3");
		Assert.Equal(0, PlayerPrefs.GetInt("Sensitivity", 7));
		Assert.Empty(Play.Get("ControllerBar3").GetComponentsInChildren<UISprite>());
		Play.Do("click UpButton3");
		Assert.Equal(1, PlayerPrefs.GetInt("Sensitivity", 7));
		Play.Do("click SettingStoreButton");
		Assert.NotNull(Play.Get("StoreMenu"));
		Play.NoErrors();
	}

	[Fact]
	public void TrackSelectShowsStarsCupAndBestTimeAndALockedTrackAsksToUnlock()
	{
		// Rank 2 on track 1 shows a silver cup, not gold. A best time of 95.5 s reads 01:35.500.
		Play.Start("MenuScene", PastGuide, "int rank1 2", "float bestTime1 95.5");
		Play.Do("click MainStartButton");
		Assert.Equal("海港", Play.Text("LevelName"));
		Assert.Equal("2", Play.Text("RankLabel"));
		Assert.Equal("01:35.500", Play.Text("BestTimeLabel"));
		Assert.NotNull(Play.Get("SilverCup"));
		Assert.Null(Play.Get("GoldCup"));
		Assert.Equal(Color.yellow, Tint("Star1"));
		Assert.Equal(Color.gray, Tint("Star2"));
		// With one track unlocked, track 3's button is not active, while track 2's opens the
		// unlock dialog.
		Assert.Null(Play.Get("LevelSelectButton3"));
		Play.Do("click LevelSelectButton2");
		Assert.NotNull(Play.Get("UnClockLevelDialog"));
		Play.Do("click CloseDialogButton2\nclick LevelBackButton");
		Assert.NotNull(Play.Get("MainMenu"));
		// Closing the dialog unlocks nothing.
		Assert.Equal(1, PlayerPrefs.GetInt("unClockLevelCount", 1));
		Play.NoErrors();
	}

	[Fact]
	public void UnlockingATrackTakesItsPriceOrLeadsToTheMoneyStore()
	{
		Play.Start("MenuScene", PastGuide);
		Play.Do("click MainStartButton\nclick LevelSelectButton2\nclick UnClockLevelOKButton");
		// Unlocking track 2 takes 800 of 1150, leaving 350. The track is then selected and saved
		// as CurrentLevel 2.
		Assert.Equal(1150 - 800, Money());
		Assert.Equal("350", Play.Text("MoneyCountLabel"));
		Assert.Equal("峡谷", Play.Text("LevelName"));
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentLevel", 1));

		// With 350 left, track 3's unlock shows the no-money dialog and takes nothing.
		Play.Do("click LevelSelectButton3\nclick UnClockLevelOKButton");
		Assert.NotNull(Play.Get("UpdateNoMoneyDialog"));
		Assert.Equal(350, Money());
		Assert.Equal(2, PlayerPrefs.GetInt("unClockLevelCount", 1));
		// OK closes the dialogs and opens the store with its money tab lit.
		Play.Do("click UpdateNoMoneyOKButton\nwait 1");
		Assert.Null(Play.Get("DialogPanel"));
		Assert.Equal("Button_Yellow", Play.Get("MoneyTab").GetComponent<UISprite>().spriteName);
		Play.NoErrors();
	}

	[Fact]
	public void GarageFollowsTheBikeAndALockedBikeGoesToBilling()
	{
		Play.Start("MenuScene", PastGuide);
		Play.Do("click MainMotorButton\nwait 1");
		Assert.Equal("彗星", Play.Text("MotorName"));
		Assert.Equal("110", Stat(1));
		Assert.Equal("358", Play.Text("CurrentValueLabel"));
		// On the first bike there is no left button.
		Assert.Null(Play.Get("MotorLeftButton"));

		// A swipe brings up the second bike, whose upgrade button is off screen.
		Play.Do("swipe 600 200\nwait 1");
		Assert.Equal("雷霆", Play.Text("MotorName"));
		Assert.Equal("125", Stat(1));
		Assert.Contains("off the screen", Play.Do("click MotorUpdateButton"));
		// Tapping this bike starts billing. The buy fails, so the chosen bike stays locked.
		string billing = Play.Do("tap MotorRotationController2");
		Assert.Contains("BillingResult=30000002|2", billing);
		Assert.Contains("sound: buy_fail", billing);
		Assert.True(GameMenuValue.choosedMotorIsClock);

		// Back on the first, unlocked bike, a tap goes on to the level menu.
		Play.Do("click MotorLeftButton\nwait 1\ntap MotorRotationController1");
		Assert.NotNull(Play.Get("LevelMenu"));
		Play.NoErrors();
	}

	[Fact]
	public void AnUpgradeCostsMoneyAndRaisesTheSavedLevel()
	{
		Play.Start("MenuScene", PastGuide);
		Play.Do("click MainMotorButton\nwait 1\nclick MotorUpdateButton");
		// The first speed upgrade costs 300, raises the saved level from 1 to 2 and the stat from
		// 110 to 120, and lights the first star.
		Assert.Equal(1150 - 300, Money());
		Assert.Equal(2, CommonUtil.GetDataInt("MotorSpeedLevel1", 1));
		Assert.Equal("120", Stat(1));
		Assert.Equal(Color.yellow, Play.Get("MotorStarController1").GetComponent<MotorStarController>().stars[0].GetComponent<UISprite>().color);

		// With 100 money, the next upgrade is refused, and neither money nor level changes.
		CommonUtil.SetDataInt("MoneyCount", 100);
		Play.Do("click MotorUpdateButton");
		Assert.NotNull(Play.Get("UpdateNoMoneyDialog"));
		Assert.Equal(100, Money());
		Assert.Equal(2, CommonUtil.GetDataInt("MotorSpeedLevel1", 1));
		Play.NoErrors();
	}

	[Fact]
	public void StoreSellsCoinsForMoneyAndMoneyPacksGoToBilling()
	{
		Play.Start("MenuScene", PastGuide);
		// The right button opens the coin tab. The second pack costs 500 of 1150, leaving 650, and
		// coins reach 800, that is 500 + 300.
		Play.Do("click MainStoreButton\nclick StoreRightButton\nwait 1\nclick BuyCoinButton2");
		Assert.Equal("Button_Yellow", Play.Get("CoinTab").GetComponent<UISprite>().spriteName);
		Assert.Equal(1150 - 500, Money());
		Assert.Equal(500 + 300, CommonUtil.GetDataInt("CoinCount", 0));
		Assert.Equal("800", Play.Text("CoinCountLabel"));

		// The third pack is beyond 650 and gets the no-money dialog.
		Play.Do("click BuyCoinButton3");
		Assert.NotNull(Play.Get("NoMoneyDialog"));
		Play.Do("click NoMoneyOKButton\nwait 1");
		// The money pack's billing fails, so money stays 650. The store label shows both 5000 and
		// a separate 500.
		string billing = Play.Do("click BuyMoneyButton2\nclick PayBillingButton");
		Assert.Contains("sound: buy_fail", billing);
		Assert.Equal(650, Money());
		Assert.Contains("5000", Play.Text("StoreMoneyLabel"));
		Assert.Contains("500", Play.Text("StoreMoneyLabel").Replace("5000", ""));
		Play.NoErrors();
	}

	[Fact]
	public void APaidMoneyPackAddsItsCountAndGift()
	{
		Play.Start("MenuScene", PastGuide);
		// Billing is told to answer paid. The finally block restores the failing answer, so a
		// failed assertion cannot leak into later tests.
		CmBillingAndroid.Instance.AnswerPaidForTest(true);
		try { Play.Do("click MainStoreButton\nclick BuyMoneyButton2"); }
		finally { CmBillingAndroid.Instance.AnswerPaidForTest(false); }
		// A paid pack adds its 5000 and its 500 gift.
		Assert.Equal(1150 + 5000 + 500, Money());
		Play.NoErrors();
	}

	[Fact]
	public void BothWaysToTheStartLoadTheChosenTrackWithTheChosenBike()
	{
		// Track 2 is unlocked by plain prefs lines. The bike lock is saved through CommonUtil's
		// encoding, so it is set after Start instead of as a prefs line.
		Play.Start("MenuScene", PastGuide, "int LevelClock2 0", "int unClockLevelCount 2");
		CommonUtil.SetDataInt("MotorClock2", 0);
		string load = Play.Do("click MainStartButton\nclick LevelSelectButton2\nclick LevelSelectMotorButton\nwait 1\nclick MotorRightButton\nclick MotorStartButton");
		Assert.Contains("scene: LoadScene", load);
		// Track 2 with the second bike gives bike index 1, 2 laps, the reverse direction and spawn
		// 1.
		Assert.Equal("Track2", LoadLevel.name);
		Assert.Equal(1, GameMenuValue.choosedMotorIndex);
		Assert.Equal(2, GameMenuValue.lapCount);
		Assert.True(GameMenuValue.isReverse);
		Assert.Equal(1, GameMenuValue.spawn);
		Play.NoErrors();
		// The scene itself loads within 2.5 s, after the error check.
		Assert.Contains("scene: Track2", Play.Do("wait 2.5"));

		Play.Start("MenuScene", PastGuide);
		// Here the route runs from the garage to the track: Track1, bike 0, not reversed.
		load = Play.Do("click MainMotorButton\nwait 1\nclick MotorSelectLevelButton\nclick LevelStartButton");
		Assert.Contains("scene: LoadScene", load);
		Assert.Equal("Track1", LoadLevel.name);
		Assert.Equal(0, GameMenuValue.choosedMotorIndex);
		Assert.False(GameMenuValue.isReverse);
		Play.NoErrors();
		Assert.Contains("scene: Track1", Play.Do("wait 2.5"));
	}

	[Fact]
	public void AfterTheTutorialTheGuideLeadsThroughCoinsAndTheFirstUpgrade()
	{
		// With the tutorial finished and the guide left on, the menu opens on the motor menu.
		Play.Start("MenuScene", "int FinishHelpScene 1");
		Assert.NotNull(Play.Get("MotorMenu"));
		Assert.Null(Play.Get("BackMotorTips"));
		Play.Do("wait 1\nclick MotorStoreButton\nclick StoreRightButton\nwait 1\nclick BuyCoinButton1");
		// Buying a coin pack brings up the tip back to the bike.
		Assert.NotNull(Play.Get("BackMotorTips"));
		Play.Do("click StoreBackButton\nwait 1\nclick MotorUpdateButton");
		// The upgrade ends the guide: its tip goes, the start tip shows, and isGuideOpen is saved
		// as 0.
		Assert.Null(Play.Get("BackMotorTips"));
		Assert.NotNull(Play.Get("StartGameTips"));
		Assert.Equal(0, PlayerPrefs.GetInt("isGuideOpen", 1));
		Play.NoErrors();
	}

	[Fact]
	public void ANewPlayerIsLedToTheTutorialAndTheStoreStaysShut()
	{
		Play.Start("MenuScene");
		// A new player's store button opens nothing.
		Play.Do("click MainStoreButton");
		Assert.Null(Play.Get("StoreMenu"));
		// Start routes through LoadScene to HelpScene and marks isHelpScene.
		Assert.Contains("scene: LoadScene", Play.Do("click MainStartButton"));
		Assert.Equal("HelpScene", LoadLevel.name);
		Assert.True(GameMenuValue.isHelpScene);
		Play.NoErrors();
	}
}
