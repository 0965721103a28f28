// Stand-in for the Google in-app billing plugin: nothing in the game buys, and it never answers paid.
using UnityEngine;

public class GoogleIAB
{
    private static string publicKey;

    public static void init(string key)
    {
        publicKey = key;
        Debug.Log("GoogleIAB.init: billing stand-in started with a key of " + (publicKey == null ? 0 : publicKey.Length) + " characters");
    }
}
