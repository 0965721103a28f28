/*
 * Ends the Flurry session when the app quits or goes to the background, and starts a new one on
 * resume, so background time is not counted.
 */
using UnityEngine;

[System.Serializable]
public class FlurryQuit : MonoBehaviour
{
	public virtual void OnApplicationQuit()
	{
		Debug.Log("..............................................................OnApplicationPause true..............................................................");
		FlurryAndroid.onEndSession();
	}

	public virtual void OnApplicationPause(bool pause)
	{
		// Unity passes true when pausing and false when resuming.
		if (pause)
		{
			Debug.Log("OnApplicationPause true.............................");
			FlurryAndroid.onEndSession();
		}
		else
		{
			Debug.Log("OnApplicationPause false.............................");
			FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", false, false);
		}
	}

	public virtual void Main()
	{
	}
}
