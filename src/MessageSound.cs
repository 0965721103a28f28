/*
 * Message named Sound carrying a sound name; Bgm reacts to EngineStart.
 */
using UnityEngine;

[System.Serializable]
public class MessageSound : Message {
	public string soundName;
	public MessageSound (string soundName)
		: base ("Sound")
	{
		this.soundName = soundName;
	}
}
