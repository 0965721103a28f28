/*
 * Message named StartGame that carries a single GameInfo object.
 */
using UnityEngine;


[System.Serializable]
public class MessageStartGame : Message {
	public GameInfo info;
	public MessageStartGame (GameInfo i)
		: base ("StartGame")
	{
		info = i;
	}
}
