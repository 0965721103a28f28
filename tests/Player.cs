using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game from the host as a player would: a new host process for each run,
/// typed commands in, its output back; the data folder stands for the device.</summary>
public sealed class Player : IDisposable
{
	public readonly string Data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	public Player(string prefs = null)
	{
		Directory.CreateDirectory(Data);
		if (prefs != null)
			File.WriteAllText(Path.Combine(Data, "PlayerPrefs.txt"), prefs.Replace("; ", "\n").Replace(" = ", "\t"));
	}

	/// <summary>Runs the host on the commands and returns what it printed; a script exception
	/// fails the run.</summary>
	public string Run(string commands, string proxy = "http://127.0.0.1:9", bool exceptionsAllowed = false)
	{
		var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Host.dll"));
		start.ArgumentList.Add("--data");
		start.ArgumentList.Add(Data);
		foreach (string name in new[] { "HTTP_PROXY", "http_proxy" })
			start.Environment[name] = proxy;
		start.Environment.Remove("NO_PROXY");
		start.Environment.Remove("no_proxy");
		using var host = Process.Start(start);
		host.StandardInput.Write(commands.Replace("; ", "\n") + "\nquit\n");
		host.StandardInput.Close();
		string output = host.StandardOutput.ReadToEnd();
		Assert.True(host.WaitForExit(300000));
		if (!exceptionsAllowed)
			Assert.Contains("host: exceptions 0", output);
		return output;
	}

	/// <summary>A saved preference, as the game wrote it.</summary>
	public string Pref(string key) => File.ReadAllLines(Path.Combine(Data, "PlayerPrefs.txt"))
		.Select(l => l.Split('\t')).Where(p => p[1] == key).Select(p => p[2]).FirstOrDefault();

	public bool Saved(string file) => File.Exists(Path.Combine(Data, file));

	public void Dispose() => Directory.Delete(Data, true);

	/// <summary>The text shown after `show` for a widget path ending in name.</summary>
	public static string Widget(string output, string name)
	{
		string shown = output.Substring(output.LastIndexOf("> show", StringComparison.Ordinal));
		return shown.Split('\n').Where(l => l.TrimStart().Split(':')[0].EndsWith("/" + name))
			.Select(l => l.Substring(l.IndexOf(": ", StringComparison.Ordinal) + 2).Trim()).FirstOrDefault();
	}

	/// <summary>Two owned cars (the Mini Cooper, and the MX-5 Miata with an engine stage and paint 3)
	/// and plenty of money.</summary>
	public const string TwoCars = "int = cash = 500000; int = coins = 100; int = carid = 3; int = mycarid = 1; "
		+ "string = mycars = [{\"id\":1,\"i\":2,\"c\":-1,\"i0\":0,\"i1\":0,\"i2\":0,\"i3\":0,\"i4\":0,\"i5\":0},"
		+ "{\"id\":2,\"i\":0,\"c\":3,\"i0\":1,\"i1\":0,\"i2\":0,\"i3\":0,\"i4\":0,\"i5\":0}]";
}
