// Stand-in for the game engine's object model (UnityEngine, Unity 4 API): objects, game objects,
// components and behaviours, as far as the game's scripts use them. Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);

		public static implicit operator bool(Object o) => o != null;

		public override bool Equals(object o) => o is Object other ? this == other : o == null && destroyed;

		public override int GetHashCode() => base.GetHashCode();

		/// <summary>
		/// Gives only the name. Unity's ToString adds the type in parentheses, as in "Player
		/// (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() => name;

		/// <summary>Destroyed at the end of the frame.</summary>
		public static void Destroy(Object o)
		{
			if (o != null)
				Engine.destroyQueue.Add(o);
		}

		public static void DestroyObject(Object o) => Destroy(o);

		public static void DestroyImmediate(Object o)
		{
			if (o != null)
				o.DestroyNow();
		}

		internal virtual void DestroyNow()
		{
			destroyed = true;
		}

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? (o as Component)?.gameObject;
			if (go != null)
				go.transform.root.gameObject.kept = true;
		}

		public static Object Instantiate(Object original)
		{
			if (original is GameObject go)
				return Engine.Copy(go);
			if (original is Component c)
				return Engine.Copy(c.gameObject).GetComponent(c.GetType());
			// Any other object comes back as the same instance, whereas Unity's Instantiate clones
			// it.
			return original;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Position and rotation are set only after the copy's Awake and OnEnable have run.
			// Unity places the clone first, so its Awake already sees the new transform.
			Object copy = Instantiate(original);
			GameObject go = copy as GameObject ?? (copy as Component)?.gameObject;
			if (go != null)
			{
				go.transform.position = position;
				go.transform.rotation = rotation;
			}
			return copy;
		}

		/// <summary>Active scene objects of the type, as an array of that type.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			IEnumerable<Object> found = type == typeof(GameObject)
				? Engine.ActiveObjects()
				: Engine.ActiveObjects().SelectMany(g => g.components).Where(type.IsInstanceOfType);
			Object[] list = found.ToArray();
			System.Array typed = System.Array.CreateInstance(type, list.Length);
			System.Array.Copy(list, typed, list.Length);
			return (Object[])typed;
		}

		public static Object[] FindSceneObjectsOfType(Type type) => FindObjectsOfType(type);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool kept;
		internal bool prefab;

		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			prefab = Engine.buildingPrefab;
			components.Add(new Transform { gameObject = this });
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];

		public bool activeSelf => activeSelfValue;

		public bool activeInHierarchy => !destroyed && activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>The Unity 3 property: reads activeInHierarchy, writes SetActive.</summary>
		public bool active
		{
			get => activeInHierarchy;
			set => SetActive(value);
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue != value)
				Engine.ChangeActivation(this, () => activeSelfValue = value);
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			var list = new List<T>();
			Engine.Walk(this, g => { if (g.activeInHierarchy) list.AddRange(g.components.OfType<T>()); });
			return list.ToArray();
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			Engine.InitSerializedFields(c);
			components.Add(c);
			if (c is MonoBehaviour mb && activeInHierarchy && !prefab)
				Engine.Activate(mb);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Renderer renderer => GetComponent<Renderer>();
		public Camera camera => GetComponent<Camera>();
		public AudioSource audio => GetComponent<AudioSource>();
		public GUIText guiText => GetComponent<GUIText>();

		public void SendMessage(string method) => SendMessage(method, null, false);

		public void SendMessage(string method, object value) => SendMessage(method, value, true);

		/// <summary>
		/// A message that no script handles is dropped silently here. Unity's SendMessage logs an
		/// error when no script on the object has the method.
		/// </summary>
		void SendMessage(string method, object value, bool hasValue)
		{
			if (!activeInHierarchy)
				return;
			foreach (var mb in components.OfType<MonoBehaviour>().ToList())
				Engine.Send(mb, method, value, hasValue);
		}

		public void BroadcastMessage(string method)
		{
			var all = new List<GameObject>();
			Engine.Walk(this, all.Add);
			foreach (var g in all)
				g.SendMessage(method);
		}

		/// <summary>
		/// Matches the bare name only. Unity's Find also accepts a path with slashes.
		/// </summary>
		public static GameObject Find(string name) => Engine.ActiveObjects().FirstOrDefault(g => g.name == name);

		/// <summary>
		/// A tag that is not defined gives null here, whereas Unity throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Engine.ActiveObjects().FirstOrDefault(g => g.tag == tag);

		internal override void DestroyNow()
		{
			if (destroyed)
				return;
			foreach (Transform child in transform.children.ToList())
				child.gameObject.DestroyNow();
			if (activeInHierarchy && !prefab)
				foreach (var mb in components.OfType<MonoBehaviour>())
					Engine.Deactivate(mb);
			foreach (var c in components.ToList())
			{
				if (c is MonoBehaviour mb && mb.awoken)
					Engine.Call(mb, "OnDestroy");
				c.destroyed = true;
			}
			transform.parent?.children.Remove(transform);
			destroyed = true;
			Engine.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public string tag
		{
			get => gameObject.tag;
			set => gameObject.tag = value;
		}

		/// <summary>The Unity 3 property, standing for the game object's.</summary>
		public bool active
		{
			get => gameObject.active;
			set => gameObject.active = value;
		}

		public Renderer renderer => gameObject.renderer;
		public Camera camera => gameObject.camera;
		public AudioSource audio => gameObject.audio;
		public GUIText guiText => gameObject.guiText;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(string type) => gameObject.GetComponent(type);
		public T[] GetComponentsInChildren<T>() where T : Component => gameObject.GetComponentsInChildren<T>();
		public void SendMessage(string method) => gameObject.SendMessage(method);
		public void SendMessage(string method, object value) => gameObject.SendMessage(method, value);
		public void BroadcastMessage(string method) => gameObject.BroadcastMessage(method);

		internal override void DestroyNow()
		{
			if (destroyed)
				return;
			if (this is MonoBehaviour mb && !gameObject.prefab)
			{
				if (gameObject.activeInHierarchy)
					Engine.Deactivate(mb);
				if (mb.awoken)
					Engine.Call(mb, "OnDestroy");
			}
			gameObject.components.Remove(this);
			destroyed = true;
		}
	}

	public class Behaviour : Component
	{
		bool enabledValue = true;

		public bool enabled
		{
			get => enabledValue;
			set
			{
				if (enabledValue == value)
					return;
				enabledValue = value;
				if (this is MonoBehaviour mb && gameObject.activeInHierarchy && !gameObject.prefab)
					Engine.Call(mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public static void print(object message) => Debug.Log(message);

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

		public Coroutine StartCoroutine(string method) => Engine.StartCoroutine(this, Engine.Call(this, method) as IEnumerator);

		public Coroutine StartCoroutine(string method, object value) => Engine.StartCoroutine(this, Engine.Call(this, method, value, true) as IEnumerator);

		public void StopAllCoroutines() => Engine.coroutines.RemoveAll(c => c.owner == this);
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get => parentValue;
			set
			{
				// Only the world position is kept across a change of parent. Unity keeps world
				// rotation and scale as well.
				Vector3 world = position;
				Engine.ChangeActivation(gameObject, () =>
				{
					parentValue?.children.Remove(this);
					parentValue = value;
					value?.children.Add(this);
				});
				position = world;
			}
		}

		public Transform root => parentValue == null ? this : parentValue.root;

		public int childCount => children.Count;

		public Vector3 position
		{
			// The parent's position is added unchanged here. Unity first applies the parent's
			// rotation and scale to localPosition.
			get => parentValue == null ? localPosition : parentValue.position + localPosition;
			set => localPosition = parentValue == null ? value : value - parentValue.position;
		}

		public Quaternion rotation
		{
			get => Quaternion.Euler(eulerAngles);
			set => eulerAngles = value.eulerAngles;
		}

		public Vector3 eulerAngles
		{
			get => parentValue == null ? localEulerAngles : parentValue.eulerAngles + localEulerAngles;
			set => localEulerAngles = parentValue == null ? value : value - parentValue.eulerAngles;
		}

		/// <summary>
		/// Searches direct children by bare name. Unity's Transform.Find also follows paths such as
		/// "a/b".
		/// </summary>
		public Transform Find(string name) => children.FirstOrDefault(c => c.name == name);

		public Transform GetChild(int index) => children[index];

		/// <summary>
		/// Adds to localPosition directly. Unity's Translate moves along the object's own rotated
		/// axes by default, so rotation changes the result.
		/// </summary>
		public void Translate(float x, float y, float z) => localPosition += new Vector3(x, y, z);

		public void Translate(Vector3 v) => localPosition += v;

		public void Rotate(Vector3 angles) => localEulerAngles += angles;

		public void Rotate(float x, float y, float z) => localEulerAngles += new Vector3(x, y, z);

		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		internal int readyFrame;
		internal float resumeTime;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForFixedUpdate : YieldInstruction { }
}
