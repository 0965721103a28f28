// The start: a console program that does the engine's part for this game and takes typed
// commands (see README.md).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
	public static int Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		int at = Array.IndexOf(args, "--data");
		Engine.dataPath = Path.GetFullPath(at >= 0 && at + 1 < args.Length ? args[at + 1] : "data");
		Directory.CreateDirectory(Engine.dataPath);
		Scenes.Register();
		Engine.Load("MainScene");
		Frames(1);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
				continue;
			Console.WriteLine("> " + line.Trim());
			try
			{
				if (!Run(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries)))
					break;
			}
			catch (Exception e)
			{
				Console.WriteLine("host: " + e.Message);
			}
		}
		Engine.Exit();
		Console.WriteLine("host: exceptions " + Engine.exceptions);
		return 0;
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n && !Engine.quit; i++)
			Engine.Frame();
	}

	static string Rest(string[] w, int from) => string.Join(" ", w.Skip(from));

	static bool Run(string[] w)
	{
		switch (w[0])
		{
			case "scene":
				Application.LoadLevel(w[1]);
				Frames(2);
				break;
			case "click":
				var target = Active(w[1]);
				var sender = new GameObject(w.Length > 3 ? w[3] : w[2]);
				target.SendMessage(w[2], sender);
				Object.Destroy(sender);
				Frames(1);
				break;
			case "key":
				Input.Press(w[1]);
				Frames(1);
				break;
			case "keyup":
				Input.Release(w[1]);
				Frames(1);
				break;
			case "tap":
				if (w.Length > 1)
					GameObject.Find(w[1]).SendMessage("OnClick");
				else
					Input.Tap(new Vector2(Screen.width / 2, Screen.height / 2));
				Frames(1);
				break;
			case "gui":
				GUI.Press(Rest(w, 1));
				Frames(1);
				break;
			case "type":
				GUI.Type(int.Parse(w[1]), Rest(w, 2));
				Frames(1);
				break;
			case "frames":
				Frames(int.Parse(w[1]));
				break;
			case "fps":
				Engine.frameLength = 1f / float.Parse(w[1]);
				break;
			case "wait":
				Frames((int)Math.Round(float.Parse(w[1]) / Time.deltaTime));
				break;
			case "show":
				Show();
				break;
			case "prefs":
				string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
				if (File.Exists(file))
					Console.Write(File.ReadAllText(file));
				break;
			case "add":
				var go = new GameObject(w[1]);
				go.SetActive(false);
				if (w.Length > 2 && w[2] != "-")
					go.transform.parent = GameObject.Find(w[2]).transform;
				if (w.Length > 3)
					go.tag = w[3];
				foreach (Component part in w[1].Split('+').Select(name => go.AddComponent(Type(name))).ToList())
					Scenes.Fill(part);
				go.SetActive(true);
				break;
			case "get":
				object value = Self(Type(w[1]));
				foreach (string name in w[2].Split('.'))
				{
					MemberInfo member = value.GetType().GetMember(name).First();
					value = member is FieldInfo f ? f.GetValue(value) : ((PropertyInfo)member).GetValue(value);
				}
				Console.WriteLine(Format(value));
				break;
			case "set":
				var component = Active(w[1]);
				FieldInfo field = component.GetType().GetField(w[2]);
				field.SetValue(component, Convert(Rest(w, 3), field.FieldType));
				break;
			case "call":
				Console.WriteLine(Format(Call(w[1], w[2], w.Skip(3).ToArray())));
				break;
			case "menu":
				var mb = (MonoBehaviour)Active(w[1]);
				MethodInfo item = mb.GetType().GetMethods().First(m => m.GetCustomAttribute<ContextMenu>()?.menuItem == Rest(w, 2));
				Engine.Send(mb, item.Name);
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("host: unknown command " + w[0]);
				break;
		}
		if (Engine.quit)
			Console.WriteLine("host: the game quit");
		return true;
	}

	static Type Type(string name) => new[] { typeof(GameController).Assembly, typeof(Object).Assembly }
		.Select(a => a.GetType(name) ?? a.GetType("UnityEngine." + name)).First(t => t != null);

	static Component Active(string type) => (Component)Object.FindObjectsOfType(Type(type)).FirstOrDefault()
		?? throw new Exception("no active " + type);

	/// <summary>What `call TYPE new` made last, for each plain class.</summary>
	static readonly Dictionary<Type, object> made = new Dictionary<Type, object>();

	static object Self(Type type) => typeof(Component).IsAssignableFrom(type) ? Active(type.Name) : made[type];

	static object Convert(string value, Type type)
	{
		if (type == typeof(GameObject))
			return GameObject.Find(value);
		if (typeof(Component).IsAssignableFrom(type))
			return GameObject.Find(value).GetComponent(type);
		if (type.IsEnum)
			return Enum.Parse(type, value);
		return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
	}

	static object Call(string typeName, string method, string[] args)
	{
		Type type = Type(typeName);
		if (method == "new")
		{
			ConstructorInfo c = type.GetConstructors().First(x => x.GetParameters().Length == args.Length);
			return made[type] = c.Invoke(c.GetParameters().Select((p, i) => Convert(args[i], p.ParameterType)).ToArray());
		}
		MethodInfo m = type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance)
			.First(x => x.Name == method && x.GetParameters().Length == args.Length);
		object self = m.IsStatic ? null : Self(type);
		object result = m.Invoke(self, m.GetParameters().Select((p, i) => Convert(args[i], p.ParameterType)).ToArray());
		if (result is IEnumerator routine)
			((MonoBehaviour)self).StartCoroutine(routine);
		return result;
	}

	static string Format(object o)
	{
		if (o == null)
			return "null";
		if (o is RealCar car)
			return car.toJson();
		if (o is IEnumerable list && !(o is string))
			return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
		return System.Convert.ToString(o, CultureInfo.InvariantCulture);
	}

	static string PathOf(GameObject go) => go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;

	/// <summary>Active widgets with their text, sprite, value or check; the playing sounds; the
	/// money; the chosen car; the colours of the car bodies.</summary>
	static void Show()
	{
		foreach (var c in Object.FindObjectsOfType(typeof(Component)).Cast<Component>())
		{
			string value = c switch
			{
				UILabel l => "text \"" + l.text + "\"",
				UISprite s => "sprite " + s.spriteName,
				UISlider s => "value " + s.sliderValue.ToString("0.###"),
				UICheckbox b => "checked " + b.isChecked,
				UITexture t => "texture " + (t.mainTexture != null ? t.mainTexture.name : "none"),
				UIButton _ => "button",
				UIImageButton _ => "button",
				AudioSource a when a.isPlaying => "playing " + (a.clip != null ? a.clip.name : "nothing"),
				_ => null,
			};
			if (value != null)
				Console.WriteLine("  " + PathOf(c.gameObject) + ": " + value);
			if (c is Renderer r && c.name == "body")
				Console.WriteLine("  " + PathOf(c.gameObject) + ": colour " + r.material.GetColor("_MainColor"));
		}
		Console.WriteLine("  money: cash " + Money.getCash() + ", coins " + Money.getCoins());
		RealCar car = MyCarsManager.getMyCar();
		if (car != null)
			Console.WriteLine("  my car: " + car.toJson() + " " + car.car.name + ", level " + car.level);
	}
}
