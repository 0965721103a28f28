/*
 * Message named ThrottleDown; it carries no data beyond its name.
 */
using UnityEngine;

[System.Serializable]
public class MessageThrottleDown : Message {
	public MessageThrottleDown ()
		: base ("ThrottleDown")
	{
	}
}
