/*
 * Holds the level table as a static list of XP thresholds and converts between XP and level. init
 * must run before either lookup, because both read m_xps.
 */
using System;

using UnityEngine;

[System.Serializable]
public class LevelManager : MonoBehaviour {
    
    [System.NonSerialized]
    private static UnityScript.Lang.Array m_xps;
    
    [NonSerialized]
    private static int max_level = 10;
    
    public LevelManager (){}
    
    public static void init (){
        
        // Twelve thresholds; index n is the XP needed for level n + 1.
        m_xps = new UnityScript.Lang.Array();
        m_xps.Push(0);
        m_xps.Push(30000);
        m_xps.Push(80000);
        m_xps.Push(120000);
        m_xps.Push(250000);
        m_xps.Push(510000);
        m_xps.Push(750000);
        m_xps.Push(1300000);
        m_xps.Push(2300000);
        m_xps.Push(3000000);
        m_xps.Push(8000000);
        m_xps.Push(80000000);
    }
    
    /// <summary>
    /// Scans down from index max_level (10) until a threshold is not above xp, then returns that
    /// index + 1. Example: xp 100000 passes 8000000 down to 120000 and stops at index 2 (80000),
    /// giving level 3. xp 0 gives level 1.
    /// </summary>
    public static int get_level_from_xp (int xp){
        
        int level;
        
        if(xp < 0)
        {
            // Negative xp returns max_level - 1 = 9.
            level = max_level - 1;
        }
        else
        {
            int i = max_level ;
            for(int threshold = (int) m_xps[i]; xp < threshold; threshold = (int)m_xps[i]){i--;}
            level = i + 1;
        }
        
        return level;
    }
    
    /// <summary>
    /// Returns the boxed threshold, which callers cast. level must be 0 to 11, or the index is out
    /// of range.
    /// </summary>
    public static object get_xp_from_level (int level){return m_xps[level];}
    
    public virtual  void Main (){}
}
