/*
 * Registers with the Messenger for Sound messages and plays the engine clip once whenever one
 * names EngineStart.
 */
using UnityEngine;

[System.Serializable]
public class Bgm : MonoBehaviour {
	public
	AudioClip engine;
	public
	void Start()
	{
		Messenger.instance.Listen("Sound", this);
	}
	
	public void _Sound(MessageSound msg)
	{
		if ("EngineStart" == msg.soundName)
		{
			Debug.Log("play one shot");
			audio.PlayOneShot(engine);
		}
	}
	
	public
	void Update()
	{
	}
}
