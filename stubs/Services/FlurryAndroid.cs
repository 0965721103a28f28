// Stand-in for the Flurry analytics plugin: it only logs what it is told.
using UnityEngine;

public class FlurryAndroid
{
    public static void onStartSession(string apiKey, bool enableLocationTracking, bool reportErrors)
    {
        Debug.Log("FlurryAndroid.onStartSession " + apiKey + " " + enableLocationTracking + " " + reportErrors);
    }

    public static void onEndSession()
    {
        Debug.Log("FlurryAndroid.onEndSession");
    }

    public static void logEvent(string eventName, bool isTimed)
    {
        Debug.Log("FlurryAndroid.logEvent " + eventName + " " + isTimed);
    }
}
