/*
 * Message named StartStates carrying a single integer state value.
 */
using UnityEngine;

[System.Serializable]
public class MessageStartStates : Message {
	public int state;
	
	public MessageStartStates (int state)
		: base ("StartStates")
	{
		this.state = state;
	}
}
