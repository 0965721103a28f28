using UnityEngine;

/// <summary>
/// Base of every message. Constructing one sends it: it is queued with the Messenger under name,
/// and the Messenger hands it to the listeners of that name in its next Update.
/// </summary>
[System.Serializable]
public class Message {
	public string name;
	
	public Message (string name)
	{
		this.name = name;
		if (Messenger.instance)
			Messenger.instance.queue.Enqueue(this);
	}
}
