// The tutorial played from the main menu, and the rule it rests on: the tutorial opened from
// the help page, with the guide off, picks the tutorial's menu controller too.
using UnityEngine;
using Xunit;

public class HelpSceneTests
{
	/// <summary>
	/// Looked up on each call by the MotorInputPlayer component, then the MotorControl on the same
	/// object, so no reference is held across scene loads.
	/// </summary>
	static MotorControl Bike() { return Object.FindObjectOfType<MotorInputPlayer>().GetComponent<MotorControl>(); }

	/// <summary>Rides on until the tip shows (at most a minute).</summary>
	static void RideTo(string tip) { for (int i = 0; i < 600 && Play.Get(tip) == null; i++) Play.Do("wait 0.1"); }

	/// <summary>Rides on until the tip shows, then checks that the bike stands still under it.</summary>
	static void TipStopsTheRide(string tip)
	{
		RideTo(tip);
		// This is an exact Vector3 comparison, so any movement at all during the next second of
		// game time fails the check.
		Vector3 at = Bike().transform.position;
		Play.Do("wait 1");
		Assert.Equal(at, Bike().transform.position);
	}

	[Fact]
	public void EachTipStopsTheRideUntilItsButtonAndTheFinishPaysTheAward()
	{
		Play.Start("MenuScene");
		// On a fresh save, the start button leads into HelpScene within 2.5 s. AwardInfo shows on
		// this route; the second test expects it absent when the tutorial is opened from the help
		// page.
		Assert.Contains("scene: HelpScene", Play.Do("click MainStartButton\nwait 2.5"));
		Assert.NotNull(Play.Get("AwardInfo"));
		// The held tilt of 0.2 gives the bike steering input for each stretch the tips release it
		// to ride.
		Play.Do("click WelcomeContiuneButton\ntilt 0.2");
		TipStopsTheRide("TurnLeftTips");
		Play.Do("click TurnLeftContiuneButton");
		TipStopsTheRide("TurnRightTips");
		Play.Do("click TurnRightContiuneButton");
		TipStopsTheRide("UITips");
		// While a tip is up, the pause button takes no input.
		Assert.Contains("takes no input", Play.Do("click HelpPauseButton"));
		// The UI tip runs over several pages. Two clicks reach the reset-button page, and two more
		// close the card.
		Play.Do("click UIContiuneButton\nclick UIContiuneButton");
		Assert.NotNull(Play.Get("ResetButtonTips"));
		Assert.NotNull(Play.Get("HelpResetButton2"));
		Play.Do("click UIContiuneButton\nclick UIContiuneButton");
		Assert.Null(Play.Get("UITips"));

		TipStopsTheRide("PressNitroTips");
		// The nitro button is held with press, not clicked. While it is down, current torque
		// equals the shift torque; up releases it.
		Play.Do("press PressNitroContiuneButton\nwait 0.5");
		Assert.Equal(Bike().shiftTorque, Bike().curTorque);
		Play.Do("up");
		TipStopsTheRide("PressBrakeTips");
		float speed = Bike().speed;
		Play.Do("press PressBrakeContiuneButton\nwait 0.5");
		// Holding the brake for half a second must take more than 10 off the speed read just
		// before.
		Assert.True(Bike().speed < speed - 10);
		Play.Do("up");
		TipStopsTheRide("GetNitroTips");
		Play.Do("click GetNitroContiuneButton");
		TipStopsTheRide("NitroArrowTips");
		// By the arrow tip, the nitro charge has built to at least 30.
		Assert.True(Bike().powerShift >= 30);
		Play.Do("click NitroArrowContiuneButton");
		RideTo("FinishTips");
		// The finish pays 1150, shown on the label and saved as money. It also sets
		// FinishHelpScene to 1, the flag the menu's guide test starts from.
		Assert.Equal("1150", Play.Text("CoinLabel"));
		Assert.Equal(1150, CommonUtil.GetDataInt("MoneyCount", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("FinishHelpScene", 0));
		Assert.Contains("scene: MenuScene", Play.Do("click FinishContiuneButton\nwait 2.5"));
		Play.NoErrors();
	}

	[Fact]
	public void TheTutorialFromTheHelpPageRunsWithTheGuideOffAndPausesRestartsAndExits()
	{
		// Guide off and isFirstInGuide set to 1: this is the route through options and the help
		// page, not through start.
		Play.Start("MenuScene", "int isGuideOpen 0", "int isFirstInGuide 1");
		Assert.Contains("scene: HelpScene", Play.Do("click MainOptionButton\nwait 1\nclick MainHelpButton\nclick OpenGuideSceneButton\nwait 2.5"));
		Assert.Null(Play.Get("AwardInfo"));
		Play.Do("click WelcomeContiuneButton\nwait 5\nclick HelpPauseButton\nwait 1\nclick HelpPauseSettingButton\nwait 1\nclick DownButton3");
		// One click down takes sensitivity one step below 7.
		Assert.Equal(6, PlayerPrefs.GetInt("Sensitivity", 7));
		Vector3 at = Bike().transform.position;
		Play.Do("click HelpSettingBackButton\nwait 1\nclick HelpPauseResumeButton\nwait 1");
		// After resume, the bike moves again.
		Assert.NotEqual(at, Bike().transform.position);
		Assert.Contains("scene: HelpScene", Play.Do("click HelpPauseButton\nwait 1\nclick HelpPauseRestartButton\nwait 2.5"));
		// Restart reloads HelpScene, and exit returns to MenuScene; each needs the welcome card
		// cleared and 5 s of riding first.
		Assert.Contains("scene: MenuScene", Play.Do("click WelcomeContiuneButton\nwait 5\nclick HelpPauseButton\nwait 1\nclick HelpPauseExitButton\nwait 2.5"));
		Play.NoErrors();
	}
}
