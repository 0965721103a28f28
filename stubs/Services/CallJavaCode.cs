// Stand-in for the Java bridge of the Android build: it logs the store address it would open.
using UnityEngine;

public class CallJavaCode
{
    public void jumpMarketCSharp(string url)
    {
        Debug.Log("CallJavaCode.jumpMarketCSharp: would open " + url);
    }
}
