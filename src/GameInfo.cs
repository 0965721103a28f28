/*
 * Holds one race's setup and its recorded run: both cars, game type, distance, opponent skill,
 * start rpm, result time and reward amounts. It also serializes them as a compact JSON object. The
 * first constructor sets up a new race with empty action and time lists. The second rebuilds a
 * race from stored values, including lists already recorded. toJson builds the object from string
 * pieces, embedding each car's own RealCar.toJson output and the arrays built by getActionJson and
 * getTimeJson.
 */
using UnityEngine;

[System.Serializable]
public class GameInfo  
{

    /// <summary>
    /// Both constructors keep this in the range 0 to 4; any other g becomes 0.
    /// </summary>
    public int gametype;

    public int miles;

    public RealCar opponent;

    public int opponentDriverSkill;

    public RealCar mine;

    /// <summary>
    /// Elements are read back as int by getActionJson; an element that is not a boxed int throws
    /// when the foreach casts it.
    /// </summary>
    public UnityScript.Lang.Array action;

    /// <summary>
    /// Read the same way as action by getTimeJson, so every element must be a boxed int.
    /// </summary>
    public UnityScript.Lang.Array time;

    public int startrpm;

    public int resulttime;

    public int bonuscoins;

    /// <summary>
    /// Written to JSON under "ca", while bonuscoins goes under "co".
    /// </summary>
    public int bounscash;

    /// <summary>
    /// The parameter ca (cash) comes before co (coins). startrpm and resulttime stay 0 here, and
    /// both lists start empty.
    /// </summary>
    public GameInfo(int g  , MILETYPE m , RealCar oppCar , RealCar mineCar , int driverskill , int ca , int co  )
    {
		
        // miles is 0 for MILE_QUARTER, 1 for MILE_HALF and 2 for every other MILETYPE.
        if(MILETYPE.MILE_QUARTER == m)
        {
            miles = 0 ;
        }
        else if(MILETYPE.MILE_HALF == m)
        {
            miles = 1 ;
        }
        else
        {
            miles = 2 ;
        }

        // For example, g = 3 stores 3, while g = 7 or g = -1 stores 0.
        if(0 == g)
        {
            gametype = 0 ;
        }
        else if(1 == g)
        {
            gametype = 1 ;
        }
        else if(2 == g)
        {
            gametype = 2 ;
        }
        else if(3 == g)
        {
            gametype = 3 ;
        }
        else if(4 == g)
        {
            gametype = 4 ;
        }
        else
        {
            gametype = 0 ;
        }
        
        opponentDriverSkill = driverskill ;
        opponent = oppCar ;
        mine = mineCar ;
        bonuscoins = co ;
        bounscash = ca ;
        action = new UnityScript.Lang.Array();
        time = new UnityScript.Lang.Array();
    }

    /// <summary>
    /// Here m of 0 gives miles 0, 1 gives 1 and any other m gives 2.
    /// </summary>
    public GameInfo (int g  , int m , RealCar oppCar , RealCar mineCar , int driverskill , UnityScript.Lang.Array a , UnityScript.Lang.Array t , int start , int re , int ca , int co )
    {

        if(0 == m)
        {
            miles = 0 ;
        }
        else if(1 == m)
        {
            miles = 1 ;
        }
        else
        {
            miles = 2 ;
        }
        
        if(0 == g)
        {
            gametype = 0 ;
        }
        else if(1 == g)
        {
            gametype = 1 ;
        }
        else if(2 == g)
        {
            gametype = 2 ;
        }
        else if(3 == g)
        {
            gametype = 3 ;
        }
        else if(4 == g)
        {
            gametype = 4 ;
        }
        else
        {
            gametype = 0 ;
        }
        
        opponentDriverSkill = driverskill ;
        opponent = oppCar ;
        mine = mineCar ;
        // The caller's Array instances are kept, not fresh ones, so later pushes to a or t appear
        // in toJson; a null list makes toJson throw.
        action = a ;
        time = t ;
        startrpm = start ;
        resulttime = re ;
        bonuscoins = co ;
        bounscash = ca ;
    }

    /// <summary>
    /// mine and opponent must be non-null; a race without a recorded run writes empty action and
    /// time lists.
    /// </summary>
    public virtual string toJson() 
    {

        // Both cars are serialized first and inserted as raw JSON values, not as quoted strings.
        string mineJson = mine.toJson();
        string opponentJson = opponent.toJson();
        
        // The keys are m = mine, o = opponent, g = gametype, l = miles, s = opponentDriverSkill,
        // sr = startrpm, re = resulttime, co = bonuscoins and ca = bounscash, e.g.
        // {"m":{...},"o":{...},"g":1,"l":0,...}.
        UnityScript.Lang.Array json = new UnityScript.Lang.Array();
        json.push("{");
        json.push("\"m\":");
        json.push(mineJson);
        json.push(",");
        json.push("\"o\":");
        json.push(opponentJson);
        json.push(",");
        json.push("\"g\":");
        json.push(gametype);
        json.push(",");
        json.push("\"l\":");
        json.push(miles);
        json.push(",");
        json.push("\"s\":");
        json.push(opponentDriverSkill);
        json.push(",");
        json.push("\"sr\":");
        json.push(startrpm);
        json.push(",");
        json.push("\"re\":");
        json.push(resulttime);
        json.push(",");
        json.push("\"action\":");
        json.push(getActionJson());
        json.push(",");
        json.push("\"time\":");
        json.push(getTimeJson());
        json.push(",");
        json.push("\"co\":");
        json.push(bonuscoins);
        json.push(",");
        json.push("\"ca\":");
        json.push(bounscash);
        
        json.push("}");
        
        // Joining with an empty separator concatenates the pieces, and each pushed number is
        // written as its text.
        return json.join(string.Empty);
    }

    /// <summary>
    /// Builds a JSON array by hand. first is false until one element is written, so a comma goes
    /// before every element except the first: [3, 5, 7] gives "[3,5,7]", and an empty list gives
    /// "[]".
    /// </summary>
    public virtual string getActionJson() 
    {
        UnityScript.Lang.Array actionJsonArray = new UnityScript.Lang.Array();
        
        actionJsonArray.Push("[");
        
        bool first = false;
        foreach( int  act in action)
        {
            if(first)
            {
                actionJsonArray.Push(",");
            }
            first = true;
            actionJsonArray.Push(act);
        }
        
        actionJsonArray.Push("]");
        
        return actionJsonArray.join(string.Empty);
    }

    /// <summary>
    /// Same comma logic as getActionJson, applied to the time list.
    /// </summary>
    public virtual string getTimeJson() 
    {
        UnityScript.Lang.Array timeJsonArray = new UnityScript.Lang.Array();
        
        timeJsonArray.Push("[");
        
        bool first = false;
        foreach(int  t  in time)
        {
            if(first)
            {
                timeJsonArray.Push(",");
            }
            first = true;
            timeJsonArray.Push(t);
        }
        
        timeJsonArray.Push("]");
        
        return timeJsonArray.join(string.Empty);
    }
}
