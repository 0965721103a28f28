/*
 * xUnit facts that run the game under a Player host with a semicolon-separated command script
 * (add, call, menu, set, get, frames, scene, tap), then check its text output and the files left
 * in player.Data. Each result is found by splitting the output at the echoed command, "> " plus
 * the command, and reading the lines after it; each Player is disposed by its using declaration.
 */
using System.IO;
using System.Linq;
using Xunit;

/// <summary>Jobs 18-20: the editor's tuning rig, the snapshot camera and the first-generation race
/// parts, driven from the host.</summary>
public class EditorTests
{
	[Fact]
	public void TuningRigSimulatesCarZeroAndWritesTheCareerTimes()
	{
		using var player = new Player();
		string output = player.Run("add Vehicle; call Vehicle GetFinishTime; call Vehicle GetPerfectShiftNumber; "
			+ "menu Vehicle InitCarrerTime; menu Vehicle evaluateCar");
		Assert.Contains("Mazda MX-5 Miata", output);
		float half = float.Parse(output.Split("> call Vehicle GetFinishTime\n")[1].Split('\n')[0]);
		Assert.InRange(half, 15f, 40f);
		Assert.Contains("suggested forceMultiplier", output);
		string[] career = File.ReadAllLines(Path.Combine(player.Data, "careerperf.txt"));
		// careerperf.txt must hold 35 runs, and in each one field 3 must exceed 5 and stay below
		// field 4.
		Assert.Equal(35, career.Length);
		foreach (string[] run in career.Select(l => l.Split(' ')))
			Assert.True(float.Parse(run[3]) > 5 && float.Parse(run[3]) < float.Parse(run[4]), string.Join(" ", run));
		Assert.Equal("2 1 2", string.Join(" ", career[2].Split(' ').Take(3)));
		Assert.Equal("14 2 1", string.Join(" ", career[14].Split(' ').Take(3)));
	}

	[Fact]
	public void SnapshotCameraWritesPicturesThatCheckExistsFinds()
	{
		using var player = new Player();
		string output = player.Run("menu SnapshotCameraScript snap and save to file; call SnapshotCameraScript CheckExists 123; "
			+ "call SnapshotCameraScript CheckExists 124; menu SnapshotCameraScript snap of resolution");
		// A called method's result is printed on the line right after the echoed command.
		Assert.Contains("CheckExists 123\nTrue", output);
		Assert.Contains("CheckExists 124\nFalse", output);
		byte[] png = File.ReadAllBytes(Path.Combine(player.Data, "123.png"));
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, png.Take(4));
		// Bytes 16 to 23 are the IHDR width and height, big-endian: 0,0,1,4 is 260, so the
		// snapshot is 260 by 260.
		Assert.Equal(new byte[] { 0, 0, 1, 4, 0, 0, 1, 4 }, png.Skip(16).Take(8));
		Assert.Single(Directory.GetFiles(player.Data, "snap_*.png"));
	}

	[Fact]
	public void FirstGenerationCarsRaceAndTheDashboardRevsOnATouch()
	{
		using var player = new Player(RaceTestsPrefs);
		string output = player.Run("add CPUControl; add PlayerControl; call MessageRaceStart new; frames 1100; "
			+ "call CPUControl GetTextOutput; scene GameScene; add PlayerControl; add PointerControl; add UI GameScene; "
			+ "set UI Player PlayerControl; set UI pointer PointerControl; frames 2; tap; frames 10; call PlayerControl GetTextOutput; get PointerControl angle");
		// The test reads GetTextOutput as a name line followed by its value line, e.g. "ET" at
		// index 12, and engineSpeedPercentage at 14 with its value at 15.
		string[] cpu = output.Split("> call CPUControl GetTextOutput\n")[1].Split('\n');
		Assert.InRange(float.Parse(cpu[1]), 14f, 16f);
		Assert.Equal("ET", cpu[12]);
		Assert.Contains("ThrottleDown Called", output);
		string[] dashboard = output.Split("> call PlayerControl GetTextOutput\n")[1].Split('\n');
		Assert.Equal("engineSpeedPercentage", dashboard[14]);
		Assert.InRange(float.Parse(dashboard[15]), 0.9f, 1f);
		Assert.InRange(float.Parse(output.Split("> get PointerControl angle\n")[1].Split('\n')[0]), -87f, -86f);
	}

	/// <summary>
	/// Seeds the gameinfo preference with a race of car index 2 against an opponent of index 2,
	/// with "g" set to 3.
	/// </summary>
	const string RaceTestsPrefs = "string = gameinfo = {\"m\":{\"id\":1,\"i\":2,\"c\":-1,\"i0\":0,\"i1\":0,\"i2\":0,\"i3\":0,\"i4\":0,\"i5\":0},"
		+ "\"o\":{\"id\":-1,\"i\":2,\"c\":-1,\"i0\":0,\"i1\":0,\"i2\":0,\"i3\":0,\"i4\":0,\"i5\":0},\"g\":3,\"l\":0,\"s\":0}";
}
