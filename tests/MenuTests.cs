/*
 * Tests the game's menu end to end by driving a separate player process. Each test seeds a saved
 * game through a Player, sends it text commands (click, show, key, unkey, frames, type, touch) and
 * checks the printed lines and the keys the player wrote back. Every Run call starts a new process
 * on the same prefs file, so state passes between runs only through that file; several tests rely
 * on this to check that choices persist. Line returns the last printed line for a name, so a later
 * show of the same element decides the assertion.
 */
using Xunit;
using static Player;

public class MenuTests {
	/// <summary>
	/// White and Grey are the colour text the player prints for a lit and an unlit upgrade bar.
	/// </summary>
	const string White = "colour RGBA(1.000, 1.000, 1.000, 1.000)";
	const string Grey = "colour RGBA(0.500, 0.500, 0.500, 1.000)";

	[Fact]
	public void MenuOpensWithTheSavedGame() {
		// The saved keys are loaded when the scene starts, and each assertion below checks that
		// one of them reached the matching element; the name "show" on its own prints every line,
		// including the car labels.
		var player = new Player("coin", 1234, "c", 1, "0", 1, "t2", "2909095", "muteM", 1, "color3", 2, "teker3", 1, "m1", 1);
		string shown = player.Run("click Start", "frames 1", "show", "show Bar2-1", "show Bar2-2", "show Bar2-19", "show Upgrade2-3",
			"show Upgrade2-0", "show Lock0", "show Lock1", "show Music", "show UnmuteMusic", "show Body3", "show Wheels3", "show m1", "show Map");
		Assert.Equal("Coins: 1234", Line(shown, "Coins"));
		Assert.Equal("CarLabel1: Selected", Line(shown, "CarLabel1"));
		Assert.Equal("CarLabel0: Select", Line(shown, "CarLabel0"));
		Assert.Contains(White, Line(shown, "Bar2-1"));
		Assert.Contains(Grey, Line(shown, "Bar2-2"));
		Assert.Contains(White, Line(shown, "Bar2-19"));
		Assert.Contains("interactable False", Line(shown, "Upgrade2-3"));
		Assert.Contains("interactable True", Line(shown, "Upgrade2-0"));
		Assert.Contains("no Lock0 in the scene", shown);
		Assert.Contains("Lock1: active", shown);
		Assert.Contains("volume 0,", Line(shown, "Music"));
		Assert.Contains("UnmuteMusic: active", shown);
		Assert.Contains("sprite paint2", Line(shown, "Body3"));
		Assert.Contains("sprite rim1", Line(shown, "Wheels3"));
		Assert.Contains("interactable True", Line(shown, "m1"));
		Assert.Contains("no Map in the scene", shown);

		// A Player with no arguments starts from an empty saved game, so the keys read afterwards
		// must have been written by the player itself on start.
		var fresh = new Player();
		fresh.Run("click Start", "frames 1", "show m1");
		Assert.Equal("0909090", fresh.Saved()["t9"]);
		Assert.Equal("0", fresh.Saved()["color9"]);
	}

	[Fact]
	public void PanelsOpenAndCloseAndExitYesQuits() {
		// After ExitYes the player has quit, so the final "show Coins" prints nothing, which the
		// DoesNotContain check relies on.
		string shown = new Player().Run("click Start", "show LevelPanel", "click m1", "click Back", "show LevelPanel",
			"click Exit", "show ExitPanel", "click ExitNo", "show ExitPanel", "click Exit", "click ExitYes", "show Coins");
		Assert.Contains("LevelPanel: active", shown);
		Assert.Contains("m1 is not interactable", shown);
		Assert.Contains("LevelPanel: inactive", shown);
		Assert.Contains("ExitPanel: active", shown);
		// The last ExitPanel line comes from the show after ExitNo, because no show follows
		// ExitYes.
		Assert.StartsWith("ExitPanel: inactive", Line(shown, "ExitPanel"));
		Assert.DoesNotContain("Coins:", shown);
	}

	[Fact]
	public void EscapeClosesTheLevelPanelFirstThenTogglesTheExitPanel() {
		// Escape acts on a fresh press, not while held: the first press only closes the LevelPanel
		// that Start opened, the next press opens ExitPanel, a frame with the key still down
		// leaves it open, and a release and press closes it.
		string shown = new Player().Run("click Start", "key Escape", "show LevelPanel", "show ExitPanel",
			"unkey Escape", "key Escape", "show ExitPanel", "frames 1", "show ExitPanel", "unkey Escape", "key Escape", "show ExitPanel");
		Assert.Contains("LevelPanel: inactive", shown);
		// The regex fixes the order of the four ExitPanel lines, which Contains checks could not.
		Assert.Matches("ExitPanel: inactive.*\\nExitPanel: active.*\\nExitPanel: active.*\\nExitPanel: inactive", shown);
	}

	[Fact]
	public void SelectingABoughtCarMarksItAndSavesIt() {
		var player = new Player("0", 1);
		string shown = player.Run("click Car1", "show", "show Car1", "show Car0");
		Assert.Equal("CarLabel1: Selected", Line(shown, "CarLabel1"));
		Assert.Equal("CarLabel0: Select", Line(shown, "CarLabel0"));
		Assert.Contains("colour RGBA(0.000, 1.000, 0.000, 1.000)", Line(shown, "Car1"));
		Assert.Contains(White, Line(shown, "Car0"));
		Assert.Equal("1", player.Saved()["c"]);
	}

	[Fact]
	public void BuyingACarUnlocksItAndTooFewCoinsBuyNothing() {
		// 5000 coins buy Car1 exactly, leaving 0, and the second click on the now bought car
		// selects it.
		var player = new Player("coin", 5000);
		string shown = player.Run("click Car1", "show Lock0", "show Cash1", "show Coins", "click Car1", "show CarLabel1");
		Assert.Contains("no Lock0 in the scene", shown);
		Assert.Contains("playing True", Line(shown, "Cash1"));
		Assert.Contains("text \"0\"", Line(shown, "Coins"));
		Assert.Contains("Selected", Line(shown, "CarLabel1"));
		Assert.Equal("1", player.Saved()["0"]);

		// With one coin short of 6000, clicking Car2 changes neither coins nor key "1", and its
		// lock stays on.
		var poor = new Player("coin", 5999);
		shown = poor.Run("click Car2", "show Lock1", "show CarLabel2");
		Assert.Contains("Lock1: active", shown);
		Assert.Contains("text \"Select\"", Line(shown, "CarLabel2"));
		Assert.Equal("5999", poor.Saved()["coin"]);
		Assert.Equal("0", poor.Saved()["1"]);
	}

	[Fact]
	public void UpgradingAPartLightsItsBarsForItsPrice() {
		var player = new Player("coin", 2000);
		// Three clicks on 2000 coins light only bars 0 and 1 and spend every coin, so the third
		// click buys nothing.
		string shown = player.Run("click Upgrade1-0", "click Upgrade1-0", "click Upgrade1-0", "show Bar1-0", "show Bar1-1", "show Bar1-2");
		Assert.Contains(White, Line(shown, "Bar1-0"));
		Assert.Contains(White, Line(shown, "Bar1-1"));
		Assert.Contains(Grey, Line(shown, "Bar1-2"));
		Assert.Equal("2909090", player.Saved()["t1"]);
		Assert.Equal("0", player.Saved()["coin"]);
	}

	[Fact]
	public void EachPartHasItsOwnPriceAndBlockOfBars() {
		// Three upgrades of different parts of car 9 spend all 2700 coins, and each part lights
		// bars in its own block, so bars 5, 10 and 15 turn white while bar 16 stays grey.
		var player = new Player("coin", 2700);
		string shown = player.Run("click Upgrade9-1", "click Upgrade9-2", "click Upgrade9-3", "show Bar9-5", "show Bar9-10", "show Bar9-15", "show Bar9-16");
		Assert.Equal("0919191", player.Saved()["t9"]);
		Assert.Equal("0", player.Saved()["coin"]);
		Assert.Contains(White, Line(shown, "Bar9-5"));
		Assert.Contains(White, Line(shown, "Bar9-10"));
		Assert.Contains(White, Line(shown, "Bar9-15"));
		Assert.Contains(Grey, Line(shown, "Bar9-16"));
	}

	[Fact]
	public void APartLocksAtLevelFive() {
		// From a saved level of 4, one click spends 1000 coins and reaches level 5, after which
		// the button is disabled and the second click is refused.
		var player = new Player("coin", 5000, "t3", "4909090");
		string shown = player.Run("click Upgrade3-0", "click Upgrade3-0", "show Bar3-4");
		Assert.Contains("Upgrade3-0 is not interactable", shown);
		Assert.Contains(White, Line(shown, "Bar3-4"));
		Assert.Equal("5909090", player.Saved()["t3"]);
		Assert.Equal("4000", player.Saved()["coin"]);
	}

	[Fact]
	public void BuyingTheMapUnlocksLevelTwo() {
		var player = new Player("coin", 3000);
		// The map costs 3000 coins; once bought, m1 in the level panel loads scene "2", while 2999
		// coins leave the map locked and m1 disabled.
		string shown = player.Run("click Map", "show Map", "click Start", "click m1");
		Assert.Contains("no Map in the scene", shown);
		Assert.Contains("-- scene \"2\" loaded", shown);
		Assert.Equal("0", player.Saved()["coin"]);

		var poor = new Player("coin", 2999);
		shown = poor.Run("click Map", "show Map", "click Start", "click m1");
		Assert.Contains("Map: active", shown);
		Assert.Contains("m1 is not interactable", shown);
		Assert.Equal("2999", poor.Saved()["coin"]);
	}

	[Fact]
	public void ResetWipesTheProgress() {
		var player = new Player("coin", 500, "0", 1, "c", 1);
		// The frame lets the reset take effect before the coins are printed; the second Run starts
		// a new process to prove the wipe was saved, with the lock back on and car 0 selected
		// again.
		string shown = player.Run("click Reset", "frames 1", "show Coins");
		Assert.Contains("text \"0\"", Line(shown, "Coins"));
		shown = player.Run("show Lock0", "show");
		Assert.Contains("Lock0: active", shown);
		Assert.Equal("CarLabel0: Selected", Line(shown, "CarLabel0"));
	}

	[Fact]
	public void PaintIsPreviewedBoughtAndRefreshed() {
		var player = new Player("coin", 600);
		// Clicking a paint only previews it; buying hides the buy button and plays the body, and
		// GarageBack after previewing paint3 brings back the bought paint2. The last buy is
		// refused, since 100 coins remain after the 500 spent.
		string shown = player.Run("click Paint1-2", "show Body1", "show BuyPaint1", "click BuyPaint1", "show BuyPaint1", "show Body1",
			"click Paint1-3", "click GarageBack", "show Body1", "click Paint1-1", "click BuyPaint1", "show BuyPaint1");
		Assert.Matches("Body1: active.*sprite paint2.*\\nBuyPaint1: active.*\\nBuyPaint1: inactive.*\\nBody1: .*playing True\\nBody1: .*sprite paint2", shown);
		Assert.Contains("BuyPaint1: active", Line(shown, "BuyPaint1"));
		Assert.Equal("2", player.Saved()["color1"]);
		Assert.Equal("100", player.Saved()["coin"]);
	}

	[Fact]
	public void WheelsArePreviewedBoughtAndRefreshed() {
		var player = new Player("coin", 600);
		// Wheels follow the paint flow: rim3 is bought for 500, previewing rim1 is undone by
		// GarageBack, and the buy button shows again.
		string shown = player.Run("click Rim4-3", "show Wheels4", "show BuyWheel4", "click BuyWheel4", "show BuyWheel4",
			"click Rim4-1", "click GarageBack", "show Wheels4", "click BuyWheel4", "show BuyWheel4");
		Assert.Matches("Wheels4: .*sprite rim3\\nBuyWheel4: active.*\\nBuyWheel4: inactive.*\\nWheels4: .*sprite rim3\\nBuyWheel4: active", shown);
		Assert.Equal("3", player.Saved()["teker4"]);
		Assert.Equal("100", player.Saved()["coin"]);
	}

	[Fact]
	public void ThePromoCodePaysOnceAndAWrongCodeShowsTheError() {
		var player = new Player();
		// The code pays 10000 once and disables PromoOk, and the second Run shows the field and
		// button stay locked in a new process, so the used code is saved.
		string shown = player.Run("type PromoCode cami", "click PromoOk", "show Coins", "click PromoOk");
		Assert.Contains("text \"10000\"", Line(shown, "Coins"));
		Assert.Contains("PromoOk is not interactable", shown);
		shown = player.Run("type PromoCode cami", "click PromoOk");
		Assert.Contains("PromoCode takes no input now", shown);
		Assert.Contains("PromoOk is not interactable", shown);
		Assert.Equal("10000", player.Saved()["coin"]);

		shown = new Player().Run("type PromoCode nope", "click PromoOk", "show PromoError", "show Coins");
		Assert.Contains("PromoError: active", shown);
		Assert.Contains("text \"0\"", Line(shown, "Coins"));
	}

	[Fact]
	public void WatchDoesNothingWhileNoAdIsReady() {
		var player = new Player();
		// With no ad loaded, Watch stays clickable but neither shows an ad nor pays.
		string shown = player.Run("click Watch", "show Watch", "show Coins");
		Assert.Contains("interactable True", Line(shown, "Watch"));
		Assert.DoesNotContain("Ad shown", shown);
		Assert.Contains("text \"0\"", Line(shown, "Coins"));
	}

	[Fact]
	public void MuteChoicesAreKeptAcrossRunsAndScenes() {
		var player = new Player("coin", 5000);
		// Muting sound silences the Cash1 purchase sound in the same run.
		string shown = player.Run("click MuteMusic", "click MuteSound", "show Music", "click Car1", "show Cash1");
		Assert.Contains("volume 0,", Line(shown, "Music"));
		Assert.Contains("playing False", Line(shown, "Cash1"));
		// A new run and a level scene both start with the saved mutes: music at volume 0 from the
		// first frame and the coin pickup sound silent. Unmuting in a third run puts music back at
		// 0.5.
		shown = player.Run("show Music", "show UnmuteMusic", "show UnmuteSound", "click Start", "click 1", "frames 1",
			"show Music", "show CoinSound", "touch Coin10", "show CoinSound");
		Assert.Contains("Music: active, position (0.00, 0.00, 0.00), rotation 0, volume 0,", shown);
		Assert.Contains("UnmuteMusic: active", shown);
		Assert.Contains("UnmuteSound: active", shown);
		Assert.Contains("volume 0,", Line(shown, "Music"));
		Assert.Contains("volume 0, pitch 1, playing False", Line(shown, "CoinSound"));
		shown = player.Run("click UnmuteMusic", "show Music");
		Assert.Contains("volume 0.5,", Line(shown, "Music"));
	}
}
