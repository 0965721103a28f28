/*
 * Plays the main menu end to end: each test seeds a Player's data folder with preferences, runs
 * the host on ';'-separated commands, and checks the printed widget tree and the PlayerPrefs.txt
 * the game leaves behind. Runs on one Player share its data folder, so saved counters, money and
 * cars carry from one Run to the next. Player.Widget reads only the last `show` block of the text
 * it is given, and tests that check several screens split the output on "> show" and put the
 * prefix back on each piece.
 */
using Xunit;

/// <summary>Jobs 1-11: the main menu, played from the host.</summary>
public class MainMenuTests
{
	/// <summary>
	/// The first launch prints a count of 1 and shows no dialog, and the empty second run only adds
	/// a launch. On the third run the rating dialog is up before any click. Button2Click on it
	/// stores israte as 1, after which a later run shows no dialog.
	/// </summary>
	[Fact]
	public void StartCountsLaunchesAndAsksForARatingFromTheThird()
	{
		using var player = new Player();
		string first = player.Run("show");
		Assert.Contains("opt................1", first);
		Assert.Null(Player.Widget(first, "title"));
		player.Run("");
		string later = player.Run("show; click Dialog Button1Click; show");
		// Only the text before Button1Click is searched, so the rating title has to come from this
		// run's first `show`.
		Assert.Contains("Dialog/dialog/title: sprite rate", later.Substring(0, later.IndexOf("Button1Click")));
		Assert.Null(Player.Widget(later, "title"));
		string rate = player.Run("click Dialog Button2Click");
		Assert.Contains("would open market://", rate);
		Assert.Equal("1", player.Pref("israte"));
		Assert.DoesNotContain("show dialog", player.Run(""));
	}

	[Fact]
	public void DailyBonusPaysTheStreakDayOnce()
	{
		// A tick is 100 ns, so dividing and multiplying by 10,000,000 drops the sub-second part:
		// 638,000,000,012,345,678 becomes 638,000,000,010,000,000.
		long yesterday = System.DateTime.Now.AddDays(-1).Ticks / 10000000 * 10000000;
		using var player = new Player("string = llt = " + yesterday + "; int = bd = 1; int = hcdb = 1");
		string shown = player.Run("show; click DailyBonus okButton; show");
		// A new player starts with cash 17000 and coins 20, as the purchase test shows, so the
		// bonus gives 17000 + 3000 = 20000 and 20 + 15 = 35.
		Assert.Contains("dialog/cashnumber2: text \"3000\"", shown);
		Assert.Contains("dialog/coinsnumber2: text \"15\"", shown);
		Assert.Contains("money: cash 20000, coins 35", shown);
		// A second run on the same data folder shows no bonus widgets and the same totals, so the
		// day is paid only once.
		string again = player.Run("show");
		Assert.Null(Player.Widget(again, "cashnumber2"));
		Assert.Contains("money: cash 20000, coins 35", again);
	}

	[Fact]
	public void NavigationWalksTheScreenStackAndQuitsFromHome()
	{
		using var player = new Player(Player.TwoCars);
		// Each Escape goes back one screen. Escape on home raises the are-you-sure dialog, and
		// Button2Click on it makes the host print that the game quit.
		string output = player.Run("click Home1 onGarbageClick; show; click GarageScene upgrade; show; "
			+ "keyup Escape; show; keyup Escape; click Home1 onProfileClick; show; click ProfileScene back; "
			+ "click Home1 onSettingsClick; frames 2; keyup Escape; click Home1 onRaceClick; keyup Escape; "
			+ "keyup Escape; frames 1; show; click Dialog Button2Click");
		Assert.Contains("GarageScene(Clone)", output);
		Assert.Contains("UpgradeScene(Clone)/title: text \"ENGINE\"", output);
		Assert.Contains("ProfileScene(Clone)/racewinLabel", output);
		Assert.Contains("Dialog/dialog/title: sprite are-you-sure", output);
		Assert.Contains("host: the game quit", output);
		// Escape from the multiplayer screen has to land on HOME, which getNowScene prints.
		string back = player.Run("click Home1 onGarbageClick; click GarageScene race; click GameController onMultiplayerRaceClick; "
			+ "frames 2; click MultiPlayerRaceScene change; keyup Escape; call GameController getNowScene");
		Assert.Contains("> call GameController getNowScene\nHOME", back);
		// With no car owned, the garage button opens the dealer. One step right from the first car
		// reaches the Mini Cooper under the buy-your-first-car title.
		using var newPlayer = new Player();
		string brands = newPlayer.Run("click Home1 onGarbageClick; frames 2; click Brand dealerRightPressed; frames 2; show");
		Assert.Equal("sprite buy-your-first-car", Player.Widget(brands, "title"));
		Assert.Equal("text \"Mini Cooper\"", Player.Widget(brands, "carname"));
	}

	[Fact]
	public void DealerListsABrandInDisplayOrderAndInfoShowsEachCar()
	{
		using var player = new Player(Player.TwoCars);
		// The mazda list opens on the RX-7, priced in cash. Its left button is disabled because it
		// is the first entry.
		string first = player.Run("click Home1 onCarDealerClick; click DealerScene onCarDealerBrandClick mazda; frames 2; show");
		Assert.Equal("text \"Mazda RX-7\"", Player.Widget(first, "carname"));
		Assert.Equal("text \"$ 29000\"", Player.Widget(first, "price"));
		Assert.Equal("sprite l1", Player.Widget(first, "levelNumber"));
		Assert.Equal("text \"276\"", Player.Widget(first, "powerNumber"));
		Assert.NotNull(Player.Widget(first, "dealerLeftButtonDisable"));
		string next = player.Run("click Home1 onCarDealerClick; click DealerScene onCarDealerBrandClick mazda; "
			+ "click Brand dealerRightPressed; frames 2; show");
		// The second entry is priced in coins, which the coinLabel shows, and its right button is
		// disabled because it is the last entry.
		Assert.Equal("text \"MX-5 Miata\"", Player.Widget(next, "carname"));
		Assert.Equal("text \"1200\"", Player.Widget(next, "price"));
		Assert.NotNull(Player.Widget(next, "coinLabel"));
		Assert.Equal("text \"1139\"", Player.Widget(next, "weightNumber"));
		Assert.Equal("text \"5779\"", Player.Widget(next, "gripNumber"));
		Assert.NotNull(Player.Widget(next, "dealerRightButtonDisable"));
	}

	[Fact]
	public void WithNoCarTheWholeCatalogueShowsWithTheFirstCarDialog()
	{
		using var player = new Player();
		// Even when mazda is picked, a player with no car gets the whole catalogue, starting with
		// the Golf GTi DSG, and no button back to the garage.
		string output = player.Run("click Home1 onCarDealerClick; click DealerScene onCarDealerBrandClick mazda; frames 2; show");
		Assert.Equal("text \"Golf GTi DSG\"", Player.Widget(output, "carname"));
		Assert.Equal("sprite buy-your-first-car", Player.Widget(output, "title"));
		Assert.Null(Player.Widget(output, "brandGarageButton"));
	}

	[Fact]
	public void BuyingTheFirstCarPaysAddsItSnapsItAndOffersTheTrack()
	{
		using var player = new Player();
		string output = player.Run("click Home1 onCarDealerClick; click DealerScene onCarDealerBrandClick all; frames 2; "
			+ "click Brand dealerRightPressed; click Brand buyCar; frames 2; show; click Dialog Button2Click; frames 3; show");
		// 17000 - 13550 leaves 3450 cash. The coins stay at the starting 20.
		Assert.Contains("You are about to buy Mini Cooper for 13550 cash.", output);
		Assert.Contains("money: cash 3450, coins 20", output);
		Assert.Equal("sprite take-it-to-the-track", Player.Widget(output, "title"));
		Assert.Equal("text \"RACE\"", Player.Widget(output, "text3Label"));
		Assert.Null(Player.Widget(output, "text2Label"));
		// The new entry holds id 1, i 2 (the index RealCar(2) uses), c -1 and stages i0 to i5 at
		// zero. carid saves that same index, and 1.png is the car's snapshot.
		Assert.Equal("[{\"id\":1,\"i\":2,\"c\":-1,\"i0\":0,\"i1\":0,\"i2\":0,\"i3\":0,\"i4\":0,\"i5\":0}]", player.Pref("mycars"));
		Assert.Equal("2", player.Pref("carid"));
		Assert.True(player.Saved("1.png"));
		Assert.Contains("GarageScene(Clone)", output);
	}

	[Fact]
	public void ACarTheMoneyDoesNotCoverAsksForMoreAndLeadsToTheStore()
	{
		using var player = new Player(Player.TwoCars);
		// TwoCars has 100 coins and the MX-5 costs 1200 coins, so buying fails. The ADD COINS
		// button leads to STORE and the cash is left untouched.
		string output = player.Run("click Home1 onCarDealerClick; click DealerScene onCarDealerBrandClick mazda; "
			+ "click Brand dealerRightPressed; click Brand buyCar; frames 2; show; click Dialog Button3Click; frames 2; call GameController getNowScene");
		Assert.Equal("sprite not-enough-coins", Player.Widget(output, "title"));
		Assert.Equal("text \"ADD COINS\"", Player.Widget(output, "text3Label"));
		Assert.Contains("> call GameController getNowScene\nSTORE", output);
		Assert.Equal("500000", player.Pref("cash"));
	}

	[Fact]
	public void GarageBrowsesOwnedCarsAndPaintPreviewsUntilOk()
	{
		using var player = new Player(Player.TwoCars);
		string output = player.Run("click Home1 onGarbageClick; click GarageScene garageRightPressed; frames 2; show; "
			+ "click GarageScene onPaint; click PaintScene paint color5; show; click GarageScene back; show; "
			+ "click GarageScene onPaint; click PaintScene paint color2; click PaintScene ok; frames 2; show");
		// shows[1] to shows[4] are the four `show` outputs in order. shows[0] is the output from
		// before the first one.
		string[] shows = output.Split("> show");
		Assert.Contains("Mazda MX-5 Miata", shows[1]);
		Assert.Contains("body: colour RGBA(0.871, 0.863, 0.804, 1.000)", shows[1]);
		// color5 only previews. Going back restores the saved paint, and only color2 followed by
		// ok is stored, as c 1 on car id 2, with mycarid set to 2.
		Assert.Contains("body: colour RGBA(0.941, 0.000, 0.000, 1.000)", shows[2]);
		Assert.Contains("body: colour RGBA(0.871, 0.863, 0.804, 1.000)", shows[3]);
		Assert.Contains("body: colour RGBA(1.000, 0.349, 0.349, 1.000)", shows[4]);
		Assert.Equal("2", player.Pref("mycarid"));
		Assert.Contains("{\"id\":2,\"i\":0,\"c\":1,", player.Pref("mycars"));
		Assert.True(player.Saved("1.png") && player.Saved("2.png"));
	}

	[Fact]
	public void UpgradesChargeRaiseTheStageAndRefuseShortMoney()
	{
		using var player = new Player(Player.TwoCars.Replace("cash = 500000", "cash = 600"));
		string output = player.Run("click Home1 onGarbageClick; click GarageScene upgrade; click UpgradeScene buttonPressed body; "
			+ "frames 1; show; click UpgradeScene upgradeItem; frames 2; show; click UpgradeScene upgradeItem; frames 2; show; "
			+ "click UpgradeScene removeItem; frames 2; show");
		string[] shows = output.Split("> show");
		Assert.Equal("text \"Stage 0\"", Player.Widget("> show" + shows[1], "levelLabel"));
		// Prefixing "> show" keeps Widget inside this one block, because Widget starts at the last
		// "> show" in its input.
		Assert.Equal("text \"$542\"", Player.Widget("> show" + shows[1], "cashPrice"));
		Assert.Equal("text \"-12\"", Player.Widget("> show" + shows[1], "weightDeltaNumber"));
		Assert.Equal("text \"Car Stays at level 1\"", Player.Widget("> show" + shows[1], "canstay"));
		Assert.Equal("text \"Stage 1\"", Player.Widget("> show" + shows[2], "levelLabel"));
		Assert.Equal("text \"$ 14092\"", Player.Widget("> show" + shows[2], "price"));
		// One body stage costs 542: 600 - 542 leaves 58 cash and the car's price becomes 13550 +
		// 542 = 14092. The next upgrade is refused because 58 < 542.
		Assert.Contains("money: cash 58, coins 100", shows[2]);
		Assert.Equal("sprite no-enough-cash", Player.Widget("> show" + shows[3], "title"));
		Assert.Equal("text \"Stage 0\"", Player.Widget("> show" + shows[4], "levelLabel"));
		Assert.Contains("\"up\":1", player.Pref("gstat"));
		// removeItem takes the body stage, i3, back to 0, while gstat keeps the count of one
		// upgrade.
		Assert.StartsWith("[{\"id\":1,\"i\":2,\"c\":-1,\"i0\":0,\"i1\":0,\"i2\":0,\"i3\":0,", player.Pref("mycars"));
	}

	[Fact]
	public void MyCarsChoosesAndSellsButNotTheLastCar()
	{
		using var player = new Player(Player.TwoCars.Replace("cash = 500000", "cash = 600"));
		string output = player.Run("click Home1 onGarbageClick; click GarageScene mycars; frames 2; show; "
			+ "tap c2; frames 2; click GarageScene mycars; frames 2; show; click MyCarsScene Sell; frames 2; show; "
			+ "click Dialog Button2Click; frames 2; show");
		string[] shows = output.Split("> show");
		Assert.Equal("sprite m2", Player.Widget("> show" + shows[1], "lv2"));
		Assert.NotNull(Player.Widget("> show" + shows[1], "sellButton"));
		Assert.Equal("checked True", Player.Widget("> show" + shows[2], "c2"));
		Assert.Equal("checked False", Player.Widget("> show" + shows[2], "c1"));
		// Selling the MX-5 adds 22568, so 600 + 22568 = 23168. With one car left, the list has no
		// lv2 row and no sell button.
		Assert.Contains("Do you really want to sell Mazda MX-5 Miata for 22568 cash.", shows[3]);
		Assert.Contains("money: cash 23168, coins 100", shows[4]);
		Assert.Null(Player.Widget("> show" + shows[4], "lv2"));
		Assert.Null(Player.Widget("> show" + shows[4], "sellButton"));
		Assert.DoesNotContain("\"id\":2", player.Pref("mycars"));
	}

	[Fact]
	public void ProfileShowsTheSavedStats()
	{
		// Stats come from gstat: win 3 of tg 5 shows "3/5" and b4 12.5 shows "12.500s", while a b2
		// of 1000 shows "N/A".
		using var player = new Player("string = gstat = {\"win\":3,\"tg\":5,\"b4\":12.5,\"b2\":1000,\"cash\":900,\"coins\":7,\"ps\":11,\"mi\":9,\"up\":2,\"bd\":1}");
		string output = player.Run("click Home1 onProfileClick; show");
		Assert.Equal("text \"3/5\"", Player.Widget(output, "racewinLabel"));
		Assert.Equal("text \"12.500s\"", Player.Widget(output, "best4miletimeLabel"));
		Assert.Equal("text \"N/A\"", Player.Widget(output, "best2miletimeLabel"));
		Assert.Equal("text \"900\"", Player.Widget(output, "totalCashEarndLabel"));
		Assert.Equal("text \"11\"", Player.Widget(output, "perfectShiftLabel"));
		Assert.Equal("text \"4 mi\"", Player.Widget(output, "totalMileageLabel"));
		Assert.Equal("text \"1\"", Player.Widget(output, "bossesDefeatedLabel"));
		// A second ProfileScene added to the same run must format the best time in the same way.
		string second = player.Run("add ProfileScene1; show");
		Assert.Equal("text \"12.500s\"", Player.Widget(second, "best4miletimeLabel"));
	}

	[Fact]
	public void APurchasedPackIsCreditedAndConfirmed()
	{
		using var player = new Player();
		string output = player.Run("call MessagePurchaseSucced new com.zenvilin.dragracing3d1.coins3300; frames 2; show");
		// The pack adds 3300 to the starting 20 coins, giving 3320, and leaves the cash at 17000.
		Assert.Contains("money: cash 17000, coins 3320", output);
		Assert.Contains("You have successfully purchased 3300 coins.", output);
		Assert.Equal("3320", player.Pref("coins"));
	}

	[Fact]
	public void SoundFollowsTheSavedSettings()
	{
		using var player = new Player("int = sound = 0; int = music = 0");
		string output = player.Run("show; click Home1 onProfileClick; call PlayerPrefs SetInt sound 1; call PlayerPrefs SetInt music 1; "
			+ "call MessageSettingsChanged new; frames 3; click ProfileScene back; show");
		// The text before the first SetInt is the part of the run played with sound and music set
		// to 0.
		string before = output.Substring(0, output.IndexOf("SetInt"));
		Assert.DoesNotContain("PlayOneShot click", before);
		Assert.DoesNotContain("playing bgm", before);
		Assert.Contains("PlayOneShot click2", output.Substring(output.IndexOf("SetInt")));
		// After the settings message, both a click and the background music play. The pattern
		// accepts either bgm or bgm2.
		Assert.Matches("SoundManager: playing bgm2?\n", output.Substring(output.IndexOf("SetInt")));
	}
}
