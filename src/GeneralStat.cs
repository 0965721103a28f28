/*
 * Keeps lifetime player statistics in static fields, stored in PlayerPrefs under "gstat" as a
 * small JSON object. init must run before the fields are read, because it loads every field from
 * the stored string or from the built-in default. Save writes toJson's output back under the same
 * key and flushes PlayerPrefs at once.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class GeneralStat  
{
    [System.NonSerialized]
    public static int win;

    [System.NonSerialized]
    public static int totalgames;

    [System.NonSerialized]
    public static float best4time;

    [System.NonSerialized]
    public static float best2time;

    [System.NonSerialized]
    public static int totalcashearned;

    [System.NonSerialized]
    public static int totalcoinsearned;

    [System.NonSerialized]
    public static int totalperfectshift;

    [System.NonSerialized]
    public static int totalmiles;

    [System.NonSerialized]
    public static int upgradeinstalled;

    [System.NonSerialized]
    public static int bossdefeated;

    public GeneralStat()
    {

    }

    public static void init()
    {
        // With no saved entry, every counter starts at 0 and both best times start at 1000.0.
        string statJsonStr  = PlayerPrefs.GetString("gstat" , "{ \"win\": 0, \"tg\":0,\"b4\":1000.0,\"b2\":1000.0,\"cash\":0,\"coins\":0,\"ps\":0,\"mi\":0,\"up\":0,\"bd\":0 }");
        
        Boo.Lang.Builtins.print("..................................." + statJsonStr );
    
        // The decoded value is cast to Hashtable. A key missing from a stored string gives null,
        // and Convert turns null into 0.
        Hashtable statJson = (Hashtable)MiniJSON.jsonDecode(statJsonStr);
   
            win = Convert.ToInt32(statJson["win"]);

            totalgames = Convert.ToInt32(statJson["tg"]);

            best4time = Convert.ToSingle(statJson["b4"]);

            best2time = Convert.ToSingle(statJson["b2"]);

            totalcashearned = Convert.ToInt32(statJson["cash"]);

            totalcoinsearned = Convert.ToInt32(statJson["coins"]);

            totalperfectshift = Convert.ToInt32(statJson["ps"]);

            totalmiles = Convert.ToInt32(statJson["mi"]);

            upgradeinstalled = Convert.ToInt32(statJson["up"]);

            bossdefeated = Convert.ToInt32(statJson["bd"]);
       
    }

    /// <summary>
    /// PlayerPrefs.Save is called so the stats are written right away.
    /// </summary>
    public static void Save()
    {
        PlayerPrefs.SetString("gstat" , toJson());
        PlayerPrefs.Save();  
    }

    /// <summary>
    /// Uses the same short keys that init reads, so a saved string loads back into the same fields.
    /// </summary>
    public static string toJson ()
    {
    
        UnityScript.Lang.Array json = new UnityScript.Lang.Array();
            
            json.push("{");
            json.push("\"win\":");
            json.push(win);
            json.push(",");
        
            json.push("\"tg\":");
            json.push(totalgames);
            json.push(",");

            json.push("\"b4\":");
            json.push(best4time);
            json.push(",");

            json.push("\"b2\":");
            json.push(best2time);
            json.push(",");

            json.push("\"cash\":");
            json.push(totalcashearned);
            json.push(",");

            json.push("\"coins\":");
            json.push(totalcoinsearned);
            json.push(",");

            json.push("\"ps\":");
            json.push(totalperfectshift);
            json.push(",");
            
            json.push("\"mi\":");
            json.push(totalmiles);
            json.push(",");

            json.push("\"up\":");
            json.push(upgradeinstalled);
            json.push(",");

            json.push("\"bd\":");
            json.push(bossdefeated);
    
            json.push("}");

        return json.join(string.Empty);
    }
}
