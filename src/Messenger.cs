using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Delivers messages by name. A message named N calls _N on each listener, with the message when
/// the method takes one; a coroutine result is started on the listener. The first instance is
/// kept across level loads, later copies destroy themselves.
/// </summary>
[System.Serializable]
public class Messenger : MonoBehaviour {
	public static Messenger instance;
	
	public Queue<Message> queue = new Queue<Message>();
	Dictionary<string, List<Object>> listeners = new Dictionary<string, List<Object>>();
	
	public virtual void Awake()
	{
		if (instance)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}
	
	public virtual void Listen(string name, MonoBehaviour listener)
	{
		Listen(name, (Object)listener);
	}
	
	public virtual void Listen(string name, GameObject listener)
	{
		Listen(name, (Object)listener);
	}
	
	void Listen(string name, Object listener)
	{
		if (!listeners.ContainsKey(name))
			listeners[name] = new List<Object>();
		if (!listeners[name].Contains(listener))
			listeners[name].Add(listener);
	}
	
	public virtual void Update()
	{
		// Messages sent while delivering join the queue and go out in this same Update.
		while (queue.Count > 0)
		{
			Message msg = queue.Dequeue();
			List<Object> list;
			if (!listeners.TryGetValue(msg.name, out list))
				continue;
			list.RemoveAll(l => l == null);
			foreach (Object listener in list.ToArray())
			{
				GameObject go = listener as GameObject ?? ((MonoBehaviour)listener).gameObject;
				if (!go.activeInHierarchy)
					continue;
				MonoBehaviour[] targets = listener is GameObject ? go.GetComponents<MonoBehaviour>() : new MonoBehaviour[] { (MonoBehaviour)listener };
				foreach (MonoBehaviour target in targets)
				{
					MethodInfo method = target.GetType().GetMethod("_" + msg.name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if (method == null)
						continue;
					IEnumerator routine = method.Invoke(target, method.GetParameters().Length == 1 ? new object[] { msg } : null) as IEnumerator;
					if (routine != null)
						target.StartCoroutine(routine);
				}
			}
		}
	}
}
