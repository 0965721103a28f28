// Stand-in for the game engine's platform services (UnityEngine, Unity 4 API): levels, resources,
// saved preferences, input fed by the host, HTTP requests and animation curves.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>
		/// Always Android in this stub; Unity reports the platform the player actually runs on.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static string persistentDataPath => Engine.dataPath;
		public static int loadedLevel => Engine.loadedLevel;
		public static string loadedLevelName => Engine.LevelName(Engine.loadedLevel);

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.RequestLevel(name);
		public static void LoadLevel(int index) => Engine.RequestLevel(index);
		public static AsyncOperation LoadLevelAsync(string name) => Engine.RequestLevel(name);

		public static void Quit() => Engine.quit = true;
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone;
	}

	public static class Resources
	{
		public static Object Load(string path) => Engine.resources(path);
		/// <summary>
		/// Does nothing in this stub, while Unity frees loaded assets that nothing references any
		/// more.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}

	/// <summary>Saved as a plain file in persistentDataPath, read back by a new process.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string loadedFrom;

		static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null || loadedFrom != FilePath)
				{
					values = new Dictionary<string, object>();
					loadedFrom = FilePath;
					if (File.Exists(FilePath))
						foreach (var line in File.ReadAllLines(FilePath))
						{
							string[] part = line.Split('\t', 3);
							if (part.Length == 3)
								values[part[1]] = part[0] == "int" ? int.Parse(part[2]) : part[2].Replace("\\n", "\n").Replace("\\\\", "\\");
						}
				}
				return values;
			}
		}

		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static void SetInt(string key, int value) => Values[key] = value;
		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void SetString(string key, string value) => Values[key] = value;
		public static bool HasKey(string key) => Values.ContainsKey(key);

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath, Values.Select(p => p.Value is int i
				? "int\t" + p.Key + "\t" + i
				: "string\t" + p.Key + "\t" + ((string)p.Value).Replace("\\", "\\\\").Replace("\n", "\\n")));
		}
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Input for one frame, fed by the host; held keys stay down until released.</summary>
	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>();
		static readonly HashSet<string> down = new HashSet<string>();
		static readonly HashSet<string> up = new HashSet<string>();
		static Touch[] touchList = new Touch[0];

		public static bool GetButtonDown(string name) => down.Contains(name);
		public static bool GetButtonUp(string name) => up.Contains(name);
		public static bool GetKeyUp(KeyCode key) => up.Contains(key.ToString());
		public static bool anyKey => held.Count > 0 || down.Count > 0;
		public static Touch[] touches => touchList;
		public static int touchCount => touchList.Length;

		public static void Press(string name)
		{
			held.Add(name);
			down.Add(name);
		}

		public static void Release(string name)
		{
			held.Remove(name);
			up.Add(name);
		}

		/// <summary>A touch that begins and ends in the next frame.</summary>
		public static void Tap(Vector2 position) => touchList = new[] { new Touch { position = position, phase = TouchPhase.Ended } };

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
			touchList = new Touch[0];
		}
	}

	/// <summary>A real HTTP GET; the HttpClient honours HTTP_PROXY.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		public string error;
		public string text;
		public bool isDone = true;

		public WWW(string url)
		{
			try
			{
				// The request runs to completion inside the constructor, so isDone is true at
				// once; Unity's WWW downloads in the background and sets isDone later.
				HttpResponseMessage response = client.GetAsync(url).GetAwaiter().GetResult();
				text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				if (!response.IsSuccessStatusCode)
					error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.Message;
				text = "";
			}
		}
	}

	public class AnimationCurve
	{
		readonly List<(float time, float value)> keys = new List<(float, float)>();

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			var curve = new AnimationCurve();
			curve.AddKey(timeStart, valueStart);
			curve.AddKey(timeEnd, valueEnd);
			return curve;
		}

		public int AddKey(float time, float value)
		{
			// A key at a time already present is added beside it and the first matching index is
			// returned; Unity refuses such a key and returns -1.
			keys.Add((time, value));
			keys.Sort((a, b) => a.time.CompareTo(b.time));
			return keys.FindIndex(k => k.time == time);
		}

		/// <summary>Straight lines between the keys, held flat beyond the ends.</summary>
		public float Evaluate(float time)
		{
			if (keys.Count == 0)
				return 0;
			if (time <= keys[0].time)
				return keys[0].value;
			for (int i = 1; i < keys.Count; i++)
				if (time <= keys[i].time)
				{
					var (t0, v0) = keys[i - 1];
					var (t1, v1) = keys[i];
					// Keys (0,0) and (2,10) give 5 at time 1; Unity follows each key's tangents
					// instead, which matches only straight-line tangents such as Linear's.
					return v0 + (v1 - v0) * (time - t0) / (t1 - t0);
				}
			return keys[keys.Count - 1].value;
		}
	}
}
