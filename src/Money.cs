/*
 * A MonoBehaviour singleton that holds coin and cash balances in static fields. Awake loads them
 * from PlayerPrefs, defaulting to 17000 cash and 20 coins. Each setter and adder clamps the
 * balance at 0, writes it back and flushes PlayerPrefs. The getters return the static values,
 * which stay at 0 until an Awake has loaded them.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Money  : MonoBehaviour{
    
    [System.NonSerialized]
    public static Money instance;
    
    [System.NonSerialized]
    public static int instanceCount;
    
    [System.NonSerialized]
    private static int coins;
    
    [System.NonSerialized]
    private static int cash;
    
    public Money (){}
    
    static Money (){}

    public virtual  void Awake () {

        // A second Money object destroys itself, so only the first one survives scene loads.
        if(null != instance &&  this != instance)
        {
            Destroy(gameObject);
        }
        else
        {
            if(null == instance)
            {

                instance = this;

                DontDestroyOnLoad(gameObject);
            }

            // Reached only by the kept instance; its balances are reloaded from PlayerPrefs each
            // time this Awake runs.
            cash = PlayerPrefs.GetInt("cash" , 17000);
            coins = PlayerPrefs.GetInt("coins" , 20);
        }
    }
    
    public virtual  void Start () {}
    
    public virtual  void Init () {}
    
    public virtual  void OnEnable () {}
    
    /// <summary>
    /// A negative value is saved as 0.
    /// </summary>
    public static void setCoins (int c) {
        
        coins = c;
        
        if(coins < 0) { coins = 0;}
        
        PlayerPrefs.SetInt("coins" , coins);
        
        PlayerPrefs.Save();
    }
    
    public static int getCoins (){
        
        return coins;
    }
    
    /// <summary>
    /// Example: with 5 coins, addCoins(-8) leaves 0, not -3.
    /// </summary>
    public static void addCoins (int dc) {
        
        coins += dc;
        
        if(coins < 0)
        {
            coins = 0;
        }
        
        PlayerPrefs.SetInt("coins" , coins);
        
        PlayerPrefs.Save();
    }
    
    public static void setCash (int c)
    {
        cash = c;
        
        if(cash < 0) { cash = 0;}
        
        PlayerPrefs.SetInt("cash" , cash);
        
        PlayerPrefs.Save();
    }
    
    public static int getCash (){ return cash;}
    
    /// <summary>
    /// Same clamping and saving as addCoins, applied to cash.
    /// </summary>
    public static void addCash (int dc) {
        
        cash += dc;
        
        if(cash < 0) {cash = 0;}
        
        PlayerPrefs.SetInt("cash" , cash);
        
        PlayerPrefs.Save();
    }
    
    public virtual  void Main (){}
}
