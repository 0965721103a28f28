/*
 * Message named ShowEnd; it carries no data beyond its name.
 */
using UnityEngine;

[System.Serializable]
public class MessageShowEnd : Message {
	public MessageShowEnd ()
		: base ("ShowEnd")
	{
	}
}
