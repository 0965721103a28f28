/*
 * Message named test; it carries no data beyond its name.
 */
using UnityEngine;

[System.Serializable]
public class MessageTest : Message {
	public MessageTest ()
		: base ("test")
	{
	}
}
