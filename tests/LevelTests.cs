/*
 * Drives the game one command at a time and checks what is printed. Each test gives Player
 * starting values by key, the same keys that Saved reads back at the end (coin, rekord, say and
 * others). It then runs commands such as click, down, touch and frames and picks lines out of the
 * output. Then extends the shared Drive run with more steps.
 */
using System.Linq;
using Xunit;
using static Player;

public class LevelTests {
	/// <summary>
	/// Each accepted click adds one frame, and the load asked for by "click 1" happens at that
	/// frame's end. "frames 1" is then the level's first frame, and "down Gas" adds one more frame
	/// before the 99. That gives 100 frames with the gas held, or 2 seconds at 0.02 a frame.
	/// </summary>
	static readonly string[] Drive = { "click Start", "click 1", "frames 1", "down Gas", "frames 99" };

	static string[] Then(string[] first, params string[] more) {
		return first.Concat(more).ToArray();
	}

	[Fact]
	public void StartingALevelTurnsOnTheChosenCarWithItsUpgradesPaintAndRecord() {
		var player = new Player("color1", 2, "rekord", 12, "t1", "2909090");
		string shown = player.Run("click Start", "click 1", "frames 1", "show", "show Car0", "show Car1", "key D", "frames 200", "show Car0");
		Assert.Equal("Record: 12 m", Line(shown, "Record"));
		// The stored color1 of 2 comes back as the sprite named paint2, the third of the paint0 to
		// paint3 sprites that Scenes gives car 0.
		Assert.Contains("Car0: active, position (0.00, 0.00, 0.00), rotation 0, volume 1, pitch 0.3, playing False, sprite paint2", shown);
		Assert.Contains("Car1: inactive", shown);
		// Two top speed levels: -1500 - 200, so the engine pitch tops out at 1.7.
		Assert.Contains("pitch 1.7,", Line(shown, "Car0"));
	}

	[Fact]
	public void UpgradesApplyOnlyToTheirOwnCar() {
		var player = new Player("c", 1, "0", 1, "t1", "5909090", "t2", "1909090");
		// Car1 reads its upgrades under key t2, since Scenes sets keyname to "t" + (c + 1). So the
		// 5 stored under t1 does not reach it, and its pitch stays below car 0's 1.7.
		string shown = player.Run("click Start", "click 1", "key D", "frames 200", "show Car1");
		Assert.Contains("pitch 1.61,", Line(shown, "Car1"));
	}

	[Fact]
	public void DrivingMovesTheCarTurnsTheGaugesAndTiltsInTheAir() {
		string shown = new Player().Run(Then(Drive, "show", "show Car0", "show FuelGauge", "show Speedometer", "show Main Camera",
			"show Background", "show GasIdle", "up Gas", "air", "key D", "frames 9", "show Car0", "unkey D", "key A", "frames 5", "show Car0"));
		Assert.Equal("Distance: Passed 7 m", Line(shown, "Distance"));
		Assert.Contains("Car0: active, position (10.58, 0.00, 0.00), rotation 0, volume 1, pitch 1.2,", shown);
		Assert.Contains("rotation 106.5,", Line(shown, "FuelGauge"));
		Assert.Contains("rotation 208.67,", Line(shown, "Speedometer"));
		Assert.Contains("Main Camera: active, position (15.35, 1.00, 0.00)", shown);
		Assert.Contains("Background: active, position (14.12, 1.00, 0.00)", shown);
		Assert.Contains("GasIdle: inactive", shown);
		Assert.Contains("Car0: active, position (13.05, 0.00, 0.00), rotation 20,", shown);
		Assert.Contains("rotation 8,", Line(shown, "Car0"));
	}

	[Fact]
	public void TheBrakeSlowsAForwardCarAndReversesAStoppedOne() {
		string shown = new Player().Run(Then(Drive, "up Gas", "frames 10", "show Car0", "down Brake", "frames 10", "show Car0"));
		// Coasting takes 6 a frame off the speed; the brake takes 12 more.
		Assert.Matches("pitch 1.134,.*\\n.*pitch 0.936,", shown);

		// After 50 frames on the brake from a standstill, the car has rolled back to x = -0.50.
		var player = new Player("t1", "0919090");
		shown = player.Run("click Start", "click 1", "frames 1", "down Brake", "frames 49", "show Car0", "show BrakeIdle");
		Assert.Contains("Car0: active, position (-0.50,", shown);
		Assert.Contains("BrakeIdle: inactive", shown);
	}

	[Fact]
	public void CoinsFuelAndTheGasStationArePickedUp() {
		var player = new Player("coin", 100);
		// The second "touch Coin10" is refused because GameObject.Find only finds active objects
		// still in the scene, so the first pickup has removed the coin. The gas costs 100 of the
		// 110 coins, leaving 10, and it fills the gauge from 106.5 to 135.
		string shown = player.Run(Then(Drive, "up Gas", "touch Coin10", "show CoinText", "touch Coin10", "touch Station", "show GasStation",
			"click GasStation", "show FuelGauge", "show CoinText", "leave Station", "show GasStation"));
		Assert.Contains("text \"110\"", shown);
		Assert.Contains("nothing named Coin10 to touch", shown);
		Assert.Contains("GasStation: active", shown);
		Assert.Contains("rotation 135,", Line(shown, "FuelGauge"));
		Assert.Contains("text \"10\"", Line(shown, "CoinText"));
		Assert.Contains("GasStation: inactive", Line(shown, "GasStation"));
	}

	[Fact]
	public void EachCoinTagPaysItsValueAndFuelIsCappedAtAFullTank() {
		// Starting from 0 coins, the three pickups pay 20 + 50 + 100 = 170. After Fuel the gauge
		// shows 135, the same as after buying a full tank.
		string shown = new Player().Run(Then(Drive, "up Gas", "touch Coin20", "touch Coin50", "touch Coin100", "touch Fuel", "show CoinText", "show FuelGauge"));
		Assert.Contains("text \"170\"", Line(shown, "CoinText"));
		Assert.Contains("rotation 135,", Line(shown, "FuelGauge"));
	}

	[Fact]
	public void GasCostsAHundredCoins() {
		// With 99 coins the purchase is refused, so the gauge and the coin count stay as they
		// were.
		string shown = new Player("coin", 99).Run(Then(Drive, "up Gas", "touch Station", "click GasStation", "show FuelGauge", "show CoinText"));
		Assert.Contains("rotation 106.5,", Line(shown, "FuelGauge"));
		Assert.Contains("text \"99\"", Line(shown, "CoinText"));
	}

	[Fact]
	public void TheGateEndsTheRunAndATapBanksItAndSavesTheRecord() {
		var player = new Player("coin", 100);
		// The tap runs one more frame, and the menu load asked for in it closes the output. The
		// saved coin is the 100 stored plus the 10 collected.
		string shown = player.Run(Then(Drive, "touch Coin10", "touch Gate", "frames 5", "show", "show Car0", "show Cup1", "show Cup2", "show Gas", "tap"));
		Assert.Contains("Result: Collected $10\n Passed 7 m\nBest Score\n", shown);
		Assert.Contains("Cup1: active", shown);
		Assert.Contains("Cup2: active", shown);
		// Time stands still once the gate is met.
		Assert.Contains("Car0: active, position (10.79,", shown);
		Assert.Contains("Gas: inactive", shown);
		Assert.EndsWith("-- scene \"Menu\" loaded\n", shown);
		Assert.Equal("110", player.Saved()["coin"]);
		Assert.Equal("7", player.Saved()["rekord"]);
		Assert.Equal("1", player.Saved()["say"]);
		Assert.DoesNotContain("Ad shown", shown);
	}

	[Fact]
	public void AnAdShowsAfterEverySecondRun() {
		// Together with the previous test, this shows that say flips between 0 and 1 on each
		// finished run, and the ad plays only when it was 1.
		var player = new Player("say", 1);
		string shown = player.Run(Then(Drive, "touch Gate", "tap"));
		Assert.Contains("Ad shown\n", shown);
		Assert.Equal("0", player.Saved()["say"]);
	}

	[Fact]
	public void TheRecordIsOnlyRaised() {
		// With a stored record of 500, the 7 m run does not beat it. The result ends with "Record"
		// rather than "Best Score", and the first cup stays hidden.
		var player = new Player("rekord", 500);
		string shown = player.Run(Then(Drive, "touch Gate", "show", "show Cup1", "tap"));
		Assert.Contains("Result: Collected $0\n Passed 7 m\nRecord", shown);
		Assert.Contains("Cup1: inactive", shown);
		Assert.Equal("500", player.Saved()["rekord"]);
	}

	[Fact]
	public void LevelTwoKeepsItsOwnRecord() {
		var player = new Player("m1", 1, "rekord", 3);
		// Clicking m1 loads scene "2", whose record is saved under rekord2 while rekord keeps its
		// 3.
		string shown = player.Run("click Start", "click m1", "frames 1", "down Gas", "frames 99", "touch Gate", "tap");
		Assert.Contains("-- scene \"2\" loaded", shown);
		Assert.Equal("7", player.Saved()["rekord2"]);
		Assert.Equal("3", player.Saved()["rekord"]);
	}

	[Fact]
	public void AnEmptyTankEndsTheRunOnlyOnceTheCarHasNearlyStopped() {
		// After the first 1100 frames the panel is still hidden, and 140 more frames show it.
		string shown = new Player().Run("click Start", "click 1", "key D", "frames 1100", "show FinishPanel", "frames 140", "show FinishPanel");
		Assert.Matches("FinishPanel: inactive.*\\nFinishPanel: active", shown);
	}

	[Fact]
	public void PauseResumeRestartAndExit() {
		var player = new Player();
		// While paused, 20 frames with the gas held leave the car at x = 0. After Resume it moves,
		// and Restart reloads scene "1" with the car back at 0. The 50 from Coin50 is still saved
		// even though the run was restarted and then left.
		string shown = player.Run("click Start", "click 1", "frames 1", "click Pause", "show PausePanel", "down Gas", "frames 20", "show Car0",
			"click Resume", "frames 20", "show Car0", "touch Coin50", "click Pause", "click Restart", "frames 1", "show Car0", "click Pause", "click Exit");
		Assert.Contains("PausePanel: active", shown);
		Assert.Contains("Car0: active, position (0.00,", shown);
		Assert.Contains("Car0: active, position (0.48,", shown);
		Assert.Matches("-- scene \"1\" loaded\nCar0: active, position \\(0.00,", shown);
		Assert.EndsWith("-- scene \"Menu\" loaded\n", shown);
		Assert.Equal("50", player.Saved()["coin"]);
	}

	[Fact]
	public void WatchShowsTheRewardedAdOnceALevelHasReadiedAds() {
		var player = new Player();
		// The rewarded ad's callback always gets Finished in the stub, and that pays 500 coins on
		// the menu.
		string shown = player.Run("click Start", "click 1", "frames 1", "click Pause", "click Exit", "click Watch", "show Watch", "show Coins");
		Assert.Contains("Ad shown: rewardedVideo", shown);
		Assert.Contains("interactable True", Line(shown, "Watch"));
		Assert.Contains("text \"500\"", Line(shown, "Coins"));
	}
}
