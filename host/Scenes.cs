// The engine's part for this game: what its levels and prefabs hold, and the art placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Scenes
{
	static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

	public static void Register()
	{
		Engine.Level(0, "GameScene", GameScene);
		Engine.Level(1, "MainScene", MainScene);
		Engine.Level(2, "LoadingScene", LoadingScene);
		Engine.resources = path => loaded.TryGetValue(path, out var o) ? o : loaded[path] = Load(path);
	}

	/// <summary>A root object, built inactive so that its fields are set before Awake.</summary>
	static GameObject Root(string name)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	static GameObject Child(GameObject parent, string name, bool active = true)
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static T Add<T>(GameObject go) where T : Component => (T)go.AddComponent(typeof(T));

	/// <summary>Widget and game object fields left null get the object's own component of that type,
	/// or a child named after the field, holding that component, as the screen's prefab would;
	/// texture, material and clip fields get blank art placeholders (ten textures for an array: the
	/// digits 0-9).</summary>
	public static T Fill<T>(T screen, GameObject under = null) where T : Component
	{
		foreach (var f in screen.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			Type t = f.FieldType;
			if (f.GetValue(screen) != null)
				continue;
			if (t == typeof(Texture) || t == typeof(Texture2D))
				f.SetValue(screen, new Texture2D(1, 1) { name = f.Name });
			else if (t == typeof(Material))
				f.SetValue(screen, new Material());
			else if (t == typeof(AudioClip))
				f.SetValue(screen, new AudioClip { name = f.Name });
			else if (t == typeof(Texture2D[]))
				f.SetValue(screen, Enumerable.Range(0, 10).Select(i => new Texture2D(1, 1) { name = f.Name + i }).ToArray());
			if (t != typeof(GameObject) && !(typeof(Component).IsAssignableFrom(t) && t.Assembly == typeof(Object).Assembly))
				continue;
			if (t != typeof(GameObject) && t != typeof(Transform) && screen.GetComponent(t) is Component own)
			{
				f.SetValue(screen, own);
				continue;
			}
			GameObject child = Child(under ?? screen.gameObject, f.Name);
			f.SetValue(screen, t == typeof(GameObject) ? child : t == typeof(Transform) ? child.transform : child.AddComponent(t));
		}
		return screen;
	}

	static void Activate(params GameObject[] roots)
	{
		foreach (var root in roots)
			root.SetActive(true);
	}

	/// <summary>Every scene holds the kept managers; copies remove themselves.</summary>
	static GameObject[] Managers() => new[] { typeof(Messenger), typeof(GameManager), typeof(SoundManager), typeof(Money) }
		.Select(t => { var go = Root(t.Name); go.AddComponent(t); return go; }).ToArray();

	static GameObject SnapshotCamera(string name)
	{
		GameObject go = Root(name);
		Add<Camera>(go);
		Add<SnapshotCameraScript>(go);
		return go;
	}

	static GameObject Dialog()
	{
		GameObject dialogObject = Root("Dialog");
		var dialog = Add<Dialog>(dialogObject);
		dialog.dialog = Child(dialogObject, "dialog", false);
		Fill(dialog, dialog.dialog);
		dialog.text1Label.transform.parent = dialog.button1.transform;
		dialog.text2Label.transform.parent = dialog.button2.transform;
		dialog.text3Label.transform.parent = dialog.button3.transform;
		return dialogObject;
	}

	static void MainScene()
	{
		GameObject[] managers = Managers();
		GameObject ui = Root("UI Root");
		GameObject p = Child(ui, "P");
		GameObject home = Child(p, "HomeScene");
		Add<Home1>(home);
		var bonus = Add<DailyBonus>(home);
		bonus.dialog = Child(home, "dialog", false);
		Fill(bonus, bonus.dialog);
		GameObject coins = Child(p, "CoinsScene");
		GameObject common = Child(p, "CommenScene");
		Fill(Add<Info>(common));
		GameObject snap = SnapshotCamera("snapShotCamera");
		GameObject booth = Root("booth");
		GameObject logo = Child(booth, "logo");
		logo.tag = "boothlogo";
		Add<Renderer>(logo).sharedMaterial = new Material("_MainTex");
		GameObject controllerObject = Root("GameController");
		var controller = Add<GameController>(controllerObject);
		controller.P = p;
		controller.HomeScene = home;
		controller.CoinsScene = coins;
		controller.CommenScene = common;
		controller.Panel = Add<UIPanel>(ui);
		controller.snapShotCamera = snap;
		controller.booth = booth;
		foreach (string bg in new[] { "bg1", "bg2", "bg3", "bg4" })
			typeof(GameController).GetField(bg).SetValue(controller, Add<UITexture>(Child(ui, bg)));
		controller.carCamera = Add<Camera>(Root("carCamera"));
		controller.careerCamera = Add<Camera>(Root("careerCamera"));
		GameObject dialogObject = Dialog();
		GameObject quit = Root("FlurryQuit");
		Add<FlurryQuit>(quit);
		Activate(managers);
		Activate(snap, booth, controller.carCamera.gameObject, controller.careerCamera.gameObject, ui, dialogObject, quit, controllerObject);
	}

	static void GameScene()
	{
		GameObject[] managers = Managers();
		GameObject cars = Root("Cars");
		GameObject player = Child(cars, "Player");
		player.tag = "Player";
		Add<Vehicle>(player);
		Add<Controller>(player);
		Add<VehicleInterface>(player);
		Add<EngineSound>(player);
		GameObject cpu = Child(cars, "CPU");
		cpu.tag = "Opponent";
		Add<Vehicle>(cpu);
		Add<AI>(cpu);
		Add<VehicleInterface>(cpu);
		GameObject snap = SnapshotCamera("snapshotCamera");
		GameObject sceneObject = Root("GameScene");
		var scene = Add<GameSceneScript>(sceneObject);
		Add<GameCameraControl>(Child(sceneObject, "Camera"));
		scene.Player = player;
		scene.CPU = cpu;
		scene.snapshotCamera = snap;
		scene.snap = snap.GetComponent<SnapshotCameraScript>();
		GameObject anchors = Root("anchors");
		foreach (var (tag, z) in new[] { ("first1", 100f), ("SecondlineAnchor", 300f), ("PaningOutAnchor", 120f) })
		{
			GameObject anchor = Child(anchors, tag);
			anchor.tag = tag;
			anchor.transform.localPosition = new Vector3(0, 0, z);
		}
		GameObject uiObject = Root("GameUI");
		var ui = Add<GameUI>(uiObject);
		ui.ResultScene = Child(uiObject, "ResultScene", false);
		ui.UIScene = Child(uiObject, "UIScene");
		ui.ENVIRONMENT = Child(uiObject, "ENVIRONMENT");
		ui.tapPanel = Add<UIPanel>(Child(ui.UIScene, "tapPanel"));
		ui.mainPanel = Add<UIPanel>(Child(ui.UIScene, "mainPanel", false));
		Fill(ui, ui.mainPanel.gameObject);
		foreach (Component c in new Component[] { ui.redGreenLight, ui.topPanel.transform, ui.timeLabel, ui.time })
			c.gameObject.SetActive(false);
		GameObject debug = Root("af");
		Add<af>(debug);
		Activate(managers);
		Activate(cars, snap, anchors, sceneObject, uiObject, debug, Dialog());
	}

	static void LoadingScene()
	{
		GameObject[] managers = Managers();
		GameObject loading = Root("LoadingScene");
		Fill(Add<LoadingScene>(loading));
		Activate(managers);
		Activate(loading);
	}

	static Object Load(string path)
	{
		string[] part = path.Split('/');
		if (part[0] == "Sound")
			return new AudioClip { name = part[part.Length - 1], length = 2 };
		if (part[0] == "logo" || (part[0] == "import" && part.Length > 2))
			return new Texture2D(1, 1) { name = path };
		if (part[0] == "import")
			return CarModel(part[1]);
		if (part[0] != "scene")
			return null;
		return Engine.Prefab(part[1], root =>
		{
			switch (part[1])
			{
				case "GarageScene":
					var garage = Fill(Add<GarageScene>(root));
					var paint = Add<PaintScene>(garage.paintGameObject);
					paint.paintGameObject = garage.paintGameObject;
					paint.upgradGameObject = garage.upgradGameObject;
					Fill(paint);
					break;
				case "UpgradeScene": Fill(Add<UpgradeScene>(root)); break;
				case "MyCarsScene":
					var cars = Fill(Add<MyCarsScene>(root));
					Wire(cars, root.transform, (cars.c1, "onItemClick1"), (cars.c2, "onItemClick2"), (cars.c3, "onItemClick3"),
						(cars.c4, "onItemClick4"), (cars.c5, "onItemClick5"), (cars.c6, "onItemClick6"));
					break;
				case "BrandScene": Fill(Add<Brand>(root)); break;
				case "DealerScene": Fill(Add<DealerScene>(root)); break;
				case "ProfileScene": Fill(Add<ProfileScene>(root)); break;
				case "MultiPlayerRaceScene":
					var multi = Fill(Add<MultiPlayerRaceScene>(root));
					Wire(multi, Child(root, "tiers").transform, (multi.beginnerChoose, "onClickBeginner"),
						(multi.amaterChoose, "onClickAmateur"), (multi.proChoose, "onClickPro"), (multi.bossChoose, "onClickBoss"));
					Wire(multi, null, (multi.mileBox, "onMile"));
					break;
				case "SettingsScene": Fill(Add<SettingsScene>(root)); break;
			}
		});
	}

	/// <summary>Checkboxes as a screen's prefab wires them: a tap sends the handler to the screen;
	/// under a group root they are one radio group.</summary>
	static void Wire(Component screen, Transform group, params (UICheckbox box, string handler)[] boxes)
	{
		foreach (var (box, handler) in boxes)
		{
			box.eventReceiver = screen.gameObject;
			box.functionName = handler;
			if (group != null)
				box.transform.parent = box.radioButtonRoot = group;
		}
	}

	/// <summary>A car model: its body renderer takes a colour, a texture and a light cube.</summary>
	static GameObject CarModel(string name) => Engine.Prefab(name, root =>
	{
		GameObject model = Child(root, "model");
		Add<Renderer>(Child(model, "body")).sharedMaterial = new Material("_MainColor", "_MainTex", "_MyCUBE");
		Child(root, "shadow and light");
	});
}
