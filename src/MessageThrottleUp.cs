/*
 * Message named ThrottleUp; it carries no data beyond its name.
 */
using UnityEngine;

[System.Serializable]
public class MessageThrottleUp : Message {
	public MessageThrottleUp ()
		: base ("ThrottleUp")
	{
	}
}
