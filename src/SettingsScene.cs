using UnityEngine;

/// <summary>
/// The settings screen. The saved settings are ints in PlayerPrefs, 1 (the default) meaning on.
/// </summary>
[System.Serializable]
public class SettingsScene : MonoBehaviour {
	
	public static bool GetSound()
	{
		return PlayerPrefs.GetInt("sound", 1) == 1;
	}
	
	public static bool GetMusic()
	{
		return PlayerPrefs.GetInt("music", 1) == 1;
	}
	
	public static bool GetVibrate()
	{
		return PlayerPrefs.GetInt("vibrate", 1) == 1;
	}
}
