using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>The game run inside this test process, for the parts whose state only code can read:
/// the host's scenes, started at the main menu once.</summary>
public static class Session
{
	static Session()
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.dataPath = Path.Combine(Path.GetTempPath(), "game-session-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Engine.dataPath);
		Scenes.Register();
		Engine.Load("MainScene");
		Engine.Frame();
	}

	public static void Start() { }

	public static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			Engine.Frame();
	}
}
