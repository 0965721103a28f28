// Stand-in for the game engine's player loop (UnityEngine, Unity 4 behaviour): the scene, the
// frame, messages to scripts by name, coroutines and level loading. The host program registers
// the levels and resources and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static bool buildingPrefab;
		static readonly Dictionary<int, (string name, Action build)> levels = new Dictionary<int, (string, Action)>();
		static int pendingLevel = -1;
		internal static AsyncOperation pendingOperation;
		internal static int loadedLevel = -1;

		/// <summary>What Resources.Load hands out; null where the host has nothing.</summary>
		public static Func<string, Object> resources = path => null;
		public static string dataPath = ".";
		public static int frame;
		/// <summary>Seconds each frame lasts (50 fps unless the host runs a slower device).</summary>
		public static float frameLength = 0.02f;
		public static bool quit;
		/// <summary>Exceptions thrown by scripts so far; each is logged as the engine would.</summary>
		public static int exceptions;

		public static void Level(int index, string name, Action build) => levels[index] = (name, build);

		internal static string LevelName(int index) => levels.TryGetValue(index, out var l) ? l.name : null;

		internal static AsyncOperation RequestLevel(string name)
		{
			foreach (var l in levels)
				if (l.Value.name == name)
					return RequestLevel(l.Key);
			Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			return new AsyncOperation();
		}

		internal static AsyncOperation RequestLevel(int index)
		{
			if (!levels.ContainsKey(index))
			{
				Debug.LogError("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
				return new AsyncOperation();
			}
			pendingLevel = index;
			return pendingOperation = new AsyncOperation();
		}

		/// <summary>Loads a level at once, as the player does at its start.</summary>
		public static void Load(string name)
		{
			RequestLevel(name);
			LoadPending();
		}

		static void LoadPending()
		{
			int index = pendingLevel;
			pendingLevel = -1;
			foreach (var root in objects.Where(g => !g.prefab && !g.kept && g.transform.parent == null).ToList())
				root.DestroyNow();
			loadedLevel = index;
			levels[index].build();
			DestroyQueued();
			foreach (var mb in Behaviours(false))
				Send(mb, "OnLevelWasLoaded", index, true);
			if (pendingOperation != null)
				pendingOperation.isDone = true;
			pendingOperation = null;
		}

		/// <summary>The application ends: scripts hear OnApplicationQuit and the preferences are
		/// written, as the engine does on quitting.</summary>
		public static void Exit()
		{
			foreach (var mb in Behaviours(true))
				Send(mb, "OnApplicationQuit");
			PlayerPrefs.Save();
		}

		/// <summary>Builds a prefab: its objects are kept out of the scene and never run.</summary>
		public static GameObject Prefab(string name, Action<GameObject> build)
		{
			buildingPrefab = true;
			try
			{
				var root = new GameObject(name);
				build(root);
				return root;
			}
			finally
			{
				buildingPrefab = false;
			}
		}

		/// <summary>
		/// Each frame here runs FixedUpdate exactly once and then Update. Unity runs FixedUpdate
		/// zero or more times a frame on its own fixed timestep. Unity also calls LateUpdate after
		/// Update, and that is never sent here.
		/// </summary>
		public static void Frame()
		{
			frame++;
			Time.time += Time.deltaTime;
			foreach (var mb in Behaviours(false).Where(b => !b.started))
				if (Running(mb))
				{
					mb.started = true;
					Send(mb, "Start");
				}
			foreach (var mb in Behaviours(true))
				if (Running(mb))
					Call(mb, "FixedUpdate");
			Resume(true);
			foreach (var mb in Behaviours(true))
				if (Running(mb))
					Call(mb, "Update");
			Resume(false);
			foreach (var source in ActiveObjects().SelectMany(g => g.components).OfType<AudioSource>().ToList())
				source.Tick(Time.deltaTime);
			// OnGUI is called once a frame here. Unity calls it at least twice a frame, once for
			// layout and once for repaint, and once more for each input event.
			foreach (var mb in Behaviours(true))
				if (Running(mb))
					Call(mb, "OnGUI");
			DestroyQueued();
			if (pendingLevel >= 0)
				LoadPending();
			Input.EndFrame();
			GUI.EndFrame();
		}

		static void DestroyQueued()
		{
			var queue = destroyQueue.ToList();
			destroyQueue.Clear();
			foreach (var o in queue)
				o.DestroyNow();
		}

		internal static IEnumerable<GameObject> ActiveObjects() => objects.Where(g => !g.prefab && g.activeInHierarchy).ToList();

		static List<MonoBehaviour> Behaviours(bool startedOnly) => ActiveObjects()
			.SelectMany(g => g.components.OfType<MonoBehaviour>())
			.Where(b => b.enabled && b.awoken && (b.started || !startedOnly)).ToList();

		static bool Running(MonoBehaviour mb) => mb != null && mb.enabled && mb.gameObject.activeInHierarchy;

		internal static void Walk(GameObject go, Action<GameObject> visit)
		{
			visit(go);
			foreach (Transform child in go.transform)
				Walk(child.gameObject, visit);
		}

		/// <summary>Applies a change of activation and sends Awake, OnEnable and OnDisable.</summary>
		internal static void ChangeActivation(GameObject go, Action change)
		{
			var before = new List<(GameObject g, bool was)>();
			Walk(go, g => before.Add((g, g.activeInHierarchy)));
			change();
			foreach (var (g, was) in before)
			{
				if (g.prefab)
					continue;
				foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
				{
					bool now = g.activeInHierarchy;
					if (now && !was)
						Activate(mb);
					else if (was && !now)
						Deactivate(mb);
				}
			}
		}

		internal static void Activate(MonoBehaviour mb)
		{
			if (!mb.awoken)
			{
				mb.awoken = true;
				Send(mb, "Awake");
			}
			if (mb.enabled && mb != null && mb.gameObject.activeInHierarchy)
				Send(mb, "OnEnable");
		}

		internal static void Deactivate(MonoBehaviour mb)
		{
			if (mb.enabled && mb.awoken)
				Send(mb, "OnDisable");
			coroutines.RemoveAll(c => c.owner == mb);
		}

		static readonly Dictionary<(Type, string), List<MethodInfo>> methods = new Dictionary<(Type, string), List<MethodInfo>>();

		static List<MethodInfo> Methods(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out var list))
			{
				list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && !list.Any(d => d.GetBaseDefinition() == m.GetBaseDefinition())));
				methods[(type, name)] = list;
			}
			return list;
		}

		/// <summary>Calls a script's method by name, public or not, with the value when it takes one.</summary>
		public static object Call(MonoBehaviour mb, string name, object value = null, bool hasValue = false)
		{
			var list = Methods(mb.GetType(), name);
			MethodInfo m = (hasValue ? list.FirstOrDefault(x => x.GetParameters().Length == 1) : null)
				?? list.FirstOrDefault(x => x.GetParameters().Length == 0);
			if (m == null)
				return null;
			try
			{
				return m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { value } : null);
			}
			catch (Exception e)
			{
				LogException(e);
				return null;
			}
		}

		/// <summary>Calls a method by name and runs an IEnumerator result as a coroutine.</summary>
		public static void Send(MonoBehaviour mb, string name, object value = null, bool hasValue = false)
		{
			if (Call(mb, name, value, hasValue) is IEnumerator routine)
				StartCoroutine(mb, routine);
		}

		internal static void LogException(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null)
				e = e.InnerException;
			exceptions++;
			Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine, done = routine == null };
			if (!co.done)
			{
				Step(co);
				if (!co.done)
					coroutines.Add(co);
			}
			return co;
		}

		static void Step(Coroutine co)
		{
			try
			{
				co.done = !co.routine.MoveNext();
			}
			catch (Exception e)
			{
				LogException(e);
				co.done = true;
			}
			co.readyFrame = frame + 1;
			if (co.routine.Current is WaitForSeconds wait)
				co.resumeTime = Time.time + wait.seconds;
		}

		static void Resume(bool fixedPhase)
		{
			foreach (var co in coroutines.ToList())
			{
				if (co.done || co.owner == null)
				{
					coroutines.Remove(co);
					continue;
				}
				object wait = co.routine.Current;
				if (frame < co.readyFrame || (wait is WaitForFixedUpdate) != fixedPhase)
					continue;
				bool ready = wait switch
				{
					WaitForSeconds _ => Time.time >= co.resumeTime,
					Coroutine nested => nested.done,
					WWW www => www.isDone,
					AsyncOperation operation => operation.isDone,
					_ => true,
				};
				if (!ready)
					continue;
				Step(co);
				if (co.done)
					coroutines.Remove(co);
			}
		}

		/// <summary>Fields of the game's own [Serializable] classes start as new instances, as the
		/// engine's serializer makes them.</summary>
		internal static void InitSerializedFields(Component c)
		{
			foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				Type t = f.FieldType;
				if (f.GetValue(c) == null && t.IsClass && t.IsSerializable && !typeof(Object).IsAssignableFrom(t)
					&& t.Assembly != typeof(Object).Assembly && t.Assembly != typeof(object).Assembly
					&& t.GetConstructor(Type.EmptyTypes) != null)
					f.SetValue(c, Activator.CreateInstance(t));
			}
		}

		/// <summary>Copies a hierarchy into the scene; references inside it point at the copies.</summary>
		internal static GameObject Copy(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			GameObject root = CopyTree(original, null, map);
			root.name = original.name + "(Clone)";
			foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)).ToList())
				CopyFields(pair.Key, pair.Value, map);
			root.activeSelfValue = false;
			root.SetActive(original.activeSelf);
			return root;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer, activeSelfValue = parent == null ? false : source.activeSelf };
			map[source] = copy;
			map[source.transform] = copy.transform;
			Transform t = copy.transform;
			t.localPosition = source.transform.localPosition;
			t.localEulerAngles = source.transform.localEulerAngles;
			t.localScale = source.transform.localScale;
			if (parent != null)
			{
				t.parentValue = parent;
				parent.children.Add(t);
			}
			foreach (var c in source.components.Skip(1))
			{
				var cc = (Component)Activator.CreateInstance(c.GetType());
				cc.gameObject = copy;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform)
				CopyTree(child.gameObject, t, map);
			return copy;
		}

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			bool engineType = from.GetType().Assembly == typeof(Object).Assembly;
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Fields holding a serializable class instance, an array or a list are copied
					// by reference, so the original and the clone share them, whereas Unity's
					// Instantiate gives the clone its own copies. Private [SerializeField] fields
					// of the game's scripts are skipped here, though Unity copies them.
					if (!engineType && (!f.IsPublic || f.IsNotSerialized))
						continue;
					object value = f.GetValue(from);
					if (value is Object o && map.TryGetValue(o, out var mapped))
						value = mapped;
					f.SetValue(to, value);
				}
		}
	}
}
