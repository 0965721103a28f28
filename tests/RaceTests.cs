/*
 * Plays races through the host and, in one check, inside the test process. Racer seeds a Mini
 * Cooper with nitrous stage 2 (i5) and a gameinfo that pairs it with a stock car of the same
 * index, so `scene GameScene` can start a race directly. Drive is a fixed script of frame counts
 * and clicks that puts each upshift in the shift zone. Results are read from the printed widgets
 * and from the RaceStats and gameinfo preferences the game writes.
 */
using System.Collections;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;

/// <summary>Jobs 12-17: races, played from the host.</summary>
public class RaceTests
{
	/// <summary>The Mini Cooper with nitrous stage 2, and a saved test drive against a stock one.</summary>
	const string Racer = "int = carid = 2; int = mycarid = 1; "
		+ "string = mycars = [{\"id\":1,\"i\":2,\"c\":-1,\"i0\":0,\"i1\":0,\"i2\":0,\"i3\":0,\"i4\":0,\"i5\":2}]; "
		+ "string = gameinfo = {\"m\":{\"id\":1,\"i\":2,\"c\":-1,\"i0\":0,\"i1\":0,\"i2\":0,\"i3\":0,\"i4\":0,\"i5\":2},"
		+ "\"o\":{\"id\":-1,\"i\":2,\"c\":-1,\"i0\":0,\"i1\":0,\"i2\":0,\"i3\":0,\"i4\":0,\"i5\":0},\"g\":3,\"l\":0,\"s\":0}";

	/// <summary>Launch, then each upshift as the needle enters the green zone, nitrous on the second.</summary>
	const string Drive = "scene GameScene; tap; click GameUI throttlePressed; frames 210; show; frames 135; click GameUI upGear; "
		+ "frames 1; show; frames 147; click GameUI niro; click GameUI upGear; frames 251; click GameUI upGear; frames 200; show";

	[Fact]
	public void TestDriveAndTutorialSaveTheRaceAndLoadItThroughTheLoadingScene()
	{
		using var player = new Player(Player.TwoCars);
		// A test drive writes gameinfo with g 3, sets the loading and hintindex flags, and loads
		// GameScene through the loading scene.
		string drive = player.Run("click Home1 onCarDealerClick; click DealerScene onCarDealerBrandClick mazda; "
			+ "click Brand testDrive; frames 4; call Application get_loadedLevelName");
		Assert.Contains("\"g\":3", player.Pref("gameinfo"));
		Assert.Equal("1", player.Pref("loading"));
		Assert.Equal("1", player.Pref("hintindex"));
		Assert.Contains("> call Application get_loadedLevelName\nGameScene", drive);
		Assert.Contains("meCar.index13", drive);

		using var first = new Player();
		// A first purchase followed by RACE on the take-it-to-the-track dialog starts the
		// tutorial, which is saved as g 4.
		string tutorial = first.Run("click Home1 onCarDealerClick; click DealerScene onCarDealerBrandClick all; frames 2; "
			+ "click Brand dealerRightPressed; click Brand buyCar; frames 2; click Dialog Button2Click; frames 3; "
			+ "click Dialog Button3Click; frames 4");
		Assert.Contains("...............Tutorial", tutorial);
		Assert.Contains("\"g\":4", first.Pref("gameinfo"));
	}

	[Fact]
	public void DrivingLaunchesShiftsUsesNitrousAndWinsAtTheLine()
	{
		using var player = new Player(Racer);
		string output = player.Run(Drive + "; click GameUI downGear; frames 50; show");
		// shows[3] runs from the last `show` in Drive through the downGear click. shows[4] is the
		// final `show`.
		string[] shows = output.Split("> show");
		Assert.Equal("sprite good-launch", Player.Widget("> show" + shows[1], "hint"));
		Assert.NotNull(Player.Widget("> show" + shows[1], "slip"));
		Assert.Equal("sprite perfect-shift", Player.Widget("> show" + shows[2], "hint"));
		Assert.Contains("you are winner", output);
		Assert.Equal("value 0", Player.Widget("> show" + shows[3], "niroProgress"));
		// The HUD time is 15.15 for the same drive that RaceStats stores as 15.157.
		Assert.Equal("text \"15.15\"", Player.Widget("> show" + shows[3], "time"));
		Assert.Equal("sprite g4", Player.Widget("> show" + shows[4], "gearSprite"));
		// A downshift after the line plays no downshift sound and moves the gear only from g5 to
		// g4. The engine sound that played during the race has stopped by the last `show`.
		Assert.DoesNotContain("PlayOneShot downshift", shows[3]);
		Assert.Contains("Cars/Player: playing", shows[2]);
		Assert.DoesNotContain("Cars/Player: playing", shows[4]);
	}

	[Fact]
	public void HudShowsLightsHandsGearSpeedAndShiftZones()
	{
		using var player = new Player(Racer);
		// The five shows are: before the tap, one frame after it, 60 frames into the throttle, 150
		// frames later, and then the pause dialog.
		string output = player.Run("scene GameScene; show; tap; frames 1; show; click GameUI throttlePressed; frames 60; show; "
			+ "frames 150; show; click GameUI pause; call GameObject Find GameDialog(Clone)");
		string[] shows = output.Split("> show");
		// The race panel is absent until the first tap.
		Assert.DoesNotContain("mainPanel", shows[1]);
		Assert.NotNull(Player.Widget("> show" + shows[2], "hand1"));
		Assert.Equal("sprite cicle8", Player.Widget("> show" + shows[2], "whiteBg"));
		Assert.Equal("value 0.511", Player.Widget("> show" + shows[2], "greenLabel"));
		Assert.Equal("sprite deng2", Player.Widget("> show" + shows[3], "redGreenLight"));
		Assert.Null(Player.Widget("> show" + shows[3], "hand1"));
		Assert.Equal("sprite g1", Player.Widget("> show" + shows[4], "gearSprite"));
		Assert.Equal("sprite g1", Player.Widget("> show" + shows[4], "mph2Sprite"));
		Assert.Equal("value 0.335", Player.Widget("> show" + shows[4], "greenLabel"));
		Assert.Equal("value 0.357", Player.Widget("> show" + shows[4], "blueLabel"));
		Assert.Equal("value 0.006", Player.Widget("> show" + shows[4], "me"));
		Assert.Contains("GameDialog(Clone)", shows[4].Split("Find GameDialog(Clone)")[1]);
	}

	[Fact]
	public void RaceEndSavesTheStatsAndShowsTheResult()
	{
		using var slow = new Player(Racer);
		// A win sent from the debug GUI is followed by a second, slower race at 30 fps that is
		// quit after 6 seconds. That race gets the hint dialog and saves ts 0.
		string slowRun = slow.Run("scene GameScene; gui win; frames 2; fps 30; scene GameScene; tap; "
			+ "click GameUI throttlePressed; wait 6; gui quit; frames 2; show");
		Assert.Equal("sprite hint", Player.Widget(slowRun, "title"));
		Assert.Contains("\"ts\":0,", slow.Pref("RaceStats"));
		using var player = new Player(Racer);
		string output = player.Run(Drive + "; gui quit; frames 10; show; call GameObject Find ResultScene");
		string stats = player.Pref("RaceStats");
		// A full Drive saves mt 15.157, r 2, ps 3 and ts 3. Quitting then shows no dialog title
		// and leads to ResultScene.
		Assert.StartsWith("{\"mt\":15.157", stats);
		Assert.Null(Player.Widget(output, "title"));
		Assert.Contains("SoundManager: playing winlose", output);
		Assert.Contains("\"mn\":\"Mini Cooper\"", stats);
		Assert.Contains("\"r\":2,\"ps\":3,\"ts\":3,\"pr\":0,\"suc\":0}", stats);
		Assert.DoesNotContain("mainPanel", output.Split("> show")[4]);
		Assert.Contains("Find ResultScene\nResultScene", output);
		player.Run("scene GameScene; gui win; frames 2");
		// A forced win saves mt 0.01 and a forced loss saves mt 1000 with suc 1.
		Assert.StartsWith("{\"mt\":0.01,", player.Pref("RaceStats"));
		player.Run("scene GameScene; gui lose; frames 2");
		Assert.StartsWith("{\"mt\":1000,", player.Pref("RaceStats"));
		Assert.EndsWith("\"suc\":1}", player.Pref("RaceStats"));

		SceneHelperTests.Race();
		// de-DE writes a comma as the decimal separator. Decoding RaceStats as a Hashtable shows
		// that the numbers it writes still form valid JSON under that culture.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		new MessageGameSceneEnd();
		Session.Frames(2);
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Assert.IsType<Hashtable>(MiniJSON.jsonDecode(UnityEngine.PlayerPrefs.GetString("RaceStats")));
	}

	[Fact]
	public void MultiplayerRacesARecordedRunForABetAndReportsNetworkErrors()
	{
		string records = Path.Combine(System.AppContext.BaseDirectory, "records.txt");
		using var stop = new CancellationTokenSource();
		// Port 0 lets the server pick a free port, which is returned through `port`. Passing it as
		// the proxy routes the host's HTTP requests to this server.
		RaceServer.Run(0, Path.GetFullPath(records), stop.Token, out int port);
		using var player = new Player(Player.TwoCars.Replace("coins = 100", "coins = 3"));
		const string open = "click Home1 onRaceClick; click GameController onMultiplayerRaceClick; ";
		string race = player.Run(open + "tap amaterChoose; tap mileBox; tap mileBox; show; click MultiPlayerRaceScene race; frames 8; "
			+ "tap; click GameUI throttlePressed; frames 900", proxy: "http://127.0.0.1:" + port);
		// Exactly one difficulty row is checked, and it is amaterChoose.
		Assert.Single(race.Split('\n'), l => l.Contains("Choose: checked True"));
		Assert.Equal("checked True", Player.Widget(race, "amaterChoose"));
		Assert.Contains("multiplayer", race);
		Assert.Matches("at [0-9.]+ executed 0", race);
		// The bet takes one of the 3 coins.
		Assert.Equal("2", player.Pref("coins"));
		Assert.Contains("\"g\":2,\"l\":0", player.Pref("gameinfo"));
		player.Run(open + "tap mileBox; click MultiPlayerRaceScene race; frames 3", proxy: "http://127.0.0.1:" + port);
		// A different mileBox choice changes l in gameinfo.
		Assert.DoesNotContain("\"l\":0", player.Pref("gameinfo"));

		string refused = player.Run(open + "click MultiPlayerRaceScene onClickBoss; click MultiPlayerRaceScene race; frames 2; show");
		// With 2 coins left, the boss bet is refused.
		Assert.Contains("You don't have enough coins to bet.", refused);

		// This run uses Run's default proxy instead of the test server, so the beginner race
		// reports a network error.
		string offline = player.Run(open + "click MultiPlayerRaceScene onClickBeginner; click MultiPlayerRaceScene race; frames 2; show");
		Assert.Equal("text \"Network error ...\"", Player.Widget(offline, "networkResult"));
		stop.Cancel();
	}

	[Fact]
	public void DebugOverlayDrivesTheRaceAndTogglesTheCheat()
	{
		using var player = new Player(Racer);
		// Keys a, w and s drive the throttle, upshift and downshift through the debug overlay. The
		// two cheat toggles have to make IsCheat print both True and False.
		string output = player.Run("scene GameScene; key n; tap; gui Pump Gas; frames 1; key a; frames 200; keyup a; key w; "
			+ "frames 5; key s; frames 5; gui Stop opp; gui sim; gui addKey; gui clearCurve; type 1 -; frames 1; type 1 1500; type 2 800000; gui selfEvalue; "
			+ "gui ToggleCheat-Fair; frames 2; call GameManager IsCheat; gui ToggleCheat-Cheat; frames 2; gui Reload Level; frames 2; "
			+ "call GameManager IsCheat");
		Assert.Contains("a Down", output);
		Assert.Contains("a Up", output);
		Assert.Contains("w pressed", output);
		Assert.Contains("PlayOneShot upshift", output);
		Assert.Contains("s pressed", output);
		Assert.Contains("PlayOneShot downshift", output);
		Assert.Contains("suggested forceMultiplier", output);
		Assert.Contains("> call GameManager IsCheat\nTrue", output);
		Assert.Contains("> call GameManager IsCheat\nFalse", output);
		Assert.Contains("Reload Level", output);
	}
}
