/*
 * Simulates the player's car as a two-state loop. While state is "Waiting", throttle messages
 * toggle isRev, and each frame the engine either revs toward its limit or falls back. Once a
 * RaceStart message sets state to "Racing", each fixed step adds up engine thrust, optional nitro,
 * drag and rolling resistance into speed, distance, engine speed and a forward move of prefab.
 * Start must register with Messenger before the state loop begins. Times to 60 mph, quarter mile,
 * half mile and first redline are stored once each and reported by GetTextOutput.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerControl : MonoBehaviour
{
    public float disp;
    public GameObject prefab;
    public float time;
    public float timeTo60mph;
    bool timeTo60mphSet;
    public float timeToOneQuarterMile;
    bool timeToOneQuarterMileSet;
    public float timeToHalfMile;
    bool timeToHalfMileSet;
    public float timeToShiftToG2;
    bool timeToShiftToG2Set;
    public float engineSpeedPercentage;

    public bool nitroEnabled;
    public float engineSpeed = 1500;
    public float fd;
    public float frr;
    public float ft;
    public float a;
    public float v;
    public int gearPos = 1;
    public float fnitro;
    public float nitroTime;
    public bool nitroUsed;
    /// <summary>
    /// Static, so all PlayerControl instances share it; Drive rewrites it every racing step and
    /// Awake zeroes it.
    /// </summary>
    [System.NonSerialized] static public float dshake;
    public bool isRev;
    public CarStats stats;
    public float maxFriction;
    public bool wheelSpin;
    public string state;
    
    /// <summary>
    /// Builds a label line followed by a value line for each stat. str starts null, and += on a
    /// null string concatenates as if it were empty; stats must be assigned or the maxEngineSpeed
    /// read throws.
    /// </summary>
    public virtual string GetTextOutput()
    {
        string str = null;
        str += "timeToOneQuarterMile";
        str += "\n";
        str += timeToOneQuarterMile;
        str += "\n";
        str += "timeToHalfMile";
        str += "\n";
        str += timeToHalfMile;
        str += "\n";
        str += "timeToShiftToG2";
        str += "\n";
        str += timeToShiftToG2;
        str += "\n";
        str += "timeTo60mphSet";
        str += "\n";
        str += timeTo60mph;
        str += "\n";
        str += "engineSpeed";
        str += "\n";
        str += engineSpeed;
        str += "\n";
        str += "maxEngineSpeed";
        str += "\n";
        str += stats.maxEngineSpeed;
        str += "\n";
        str += "ET";
        str += "\n";
        str += time;
        str += "\n";
        str += "engineSpeedPercentage";
        str += "\n";
        str += engineSpeedPercentage;
        str += "\n";
        str += "wheelSpin";
        str += "\n";
        str += wheelSpin;
        str += "\n";
        return str;
    }
    
    public virtual void Update()
    {
    }

    
    /// <summary>
    /// Gear shifts are ignored unless racing, but Nitro is accepted in any state; EnableNitro
    /// itself limits it to one use.
    /// </summary>
    public virtual void _ButtonClick( MessageButtonClick msg )
    {
        if ("UpShift" == msg.name){
                if ("Racing" == state)
                    UpShift();
        }
        else if ("DownShift" == msg.name){
                if ("Racing" == state)
                    DownShift();
        }        
        else if ("Nitro" == msg.name)
            StartCoroutine( EnableNitro() );
    }
    
    public virtual void Awake()
    {
        dshake = 0;
        wheelSpin = false;
        maxFriction = 8000;
        fnitro = 2000;
        nitroTime = 1.5f;
        nitroEnabled = false;
        isRev = false;
        nitroUsed = false;
        // Start's loop runs the coroutine named by state, so this makes Waiting the first loop to
        // run.
        state = "Waiting";
    }
    

    public virtual IEnumerator EnableNitro () {
    
    if ( nitroUsed ) //won't enable
        yield break;
   
    
    // nitroUsed is set before the wait, so a second Nitro click during the 3-second burst also
    // stops at the check above.
    nitroUsed = true;
    nitroEnabled = true;
    Debug.Log("NitroEnabled");
    yield return new WaitForSeconds(3);
    nitroEnabled = false;
    Debug.Log("NitroDisabled");
}
    
    public virtual IEnumerator Start()
    {

        Messenger.instance.Listen( "RaceStart", this );        
        Messenger.instance.Listen( "ButtonClick", this );  
        Messenger.instance.Listen( "ThrottleUp", this ); 
        Messenger.instance.Listen( "ThrottleDown", this );
        
        // StartCoroutine with a string runs the method of that name, and yield return waits for it
        // to end. When _RaceStart sets "Racing", Waiting's while exits on its next frame and this
        // loop then starts Racing.
        while( true ) 
            yield return StartCoroutine( state );
    
    }
    
    public virtual void _ThrottleUp( MessageThrottleUp msg )
    {
        isRev = false;       
    }
    
    public virtual void _ThrottleDown( MessageThrottleDown msg )
    {
        Debug.Log("ThrottleDown Called");
        // A ThrottleDown message is what makes the waiting engine rev; ThrottleUp lets it fall.
        isRev = true; 
    }
    
    public virtual IEnumerator Waiting()
    {
        while( "Waiting" == state)
        {
            if (isRev)
                Rev();
            else
                Unrev();
        yield return null;
        }
    }
    
    public virtual IEnumerator Racing()
    {
        while( "Racing" == state )
        {
            Drive( );
            // Drive runs once per physics step rather than once per rendered frame.
            yield return new WaitForFixedUpdate();
        }
    }
    
    public virtual void _RaceStart()
    {
        state = "Racing";
    }
    
    /// <summary>
    /// Also clamps engineSpeed to at least 25 as a side effect; the ratio can exceed 1.
    /// </summary>
    public virtual float GetEngineSpeedPercentage()
    {
        if ( engineSpeed < 25)
            engineSpeed = 25;
    engineSpeedPercentage = engineSpeed / stats.maxEngineSpeed;
    return engineSpeedPercentage;
    }
    
    public virtual void Rev()
    {

        // The 2 and 0.5 cancel, so speed grows by torque(engineSpeed) per second. Past the limit
        // it resets to a random 97.5–100% of max, so the needle jitters at the limiter.
        engineSpeed += stats.torque(engineSpeed)* 2 * Time.deltaTime *0.5f;       
        if ( engineSpeed > stats.maxEngineSpeed)
            engineSpeed = stats.maxEngineSpeed * Random.Range(0.975f,1f);
            //Maximum feels the best
    }
    
    public virtual void Unrev()
    {
        print("Unrev Called");
        // Falls by 80% of the maximum per second, so from the limit it reaches the floor of 25 in
        // about 1.25 seconds.
        engineSpeed -= stats.maxEngineSpeed*Time.deltaTime * 0.8f;        
        if ( engineSpeed < 25)
            engineSpeed = 25;
    }
    
    public virtual bool ShowShiftIndicator()
    {
    // True within 8% of the limit either way; with maxEngineSpeed 7000 that is 6440 to 7560.
    return Mathf.Abs(engineSpeed/ stats.maxEngineSpeed - 1) > 0.08f? false:true;
    }
    
    public virtual bool ShowStartIndicator()
    {
    // True when engine speed is within 8% of maxEngineSpeed from peakTorqueSpeed, measured as a
    // fraction of the maximum.
    return Mathf.Abs( engineSpeed - stats.peakTorqueSpeed)/stats.maxEngineSpeed > 0.08f? false:true;
    }
    
    public virtual float GetDisp()
    {
        return disp;
    }
    
    public virtual void Nitro()
    {
    
    
    }
    
    public virtual void UpShift( )
    {
    gearPos++;
    // Gears stay in 1..6; gearRatio is read at gearPos-1, so it needs six entries for top gear.
    if ( gearPos > 6 )
        gearPos = 6;
    }
    
    public virtual void DownShift()
    {
    gearPos--;
    if ( gearPos < 1)
        gearPos = 1; 
    }
    
    public virtual void Drive() {
    // Time at the start of this step, used below to place the quarter-mile crossing inside the
    // step.
    float t = time;
    time += Time.deltaTime;
    // 26.8224 m/s is 60 mph and 804.672 m is half a mile; each time is recorded only on the first
    // crossing.
    if (!timeTo60mphSet && v >= 26.8224f)
    {timeTo60mphSet = true; timeTo60mph = time;}
    if ( !timeToHalfMileSet && disp >= 804.672f)
    {timeToHalfMileSet = true ; timeToHalfMile = time;}
       
    
    fd = 0.5f * stats.cdar * v * v ;
    // Rolling resistance applies only while moving, so a car at rest feels only thrust.
    if ( v > 0 )
        frr = 0.06f * stats.m * 9.8f;
    else 
        frr = 0;
    float f;
    
    // Thrust comes from the torque at the engine speed this road speed gives in the current gear,
    // scaled by stats.g and that gear's ratio and divided by stats.r.
    ft = stats.torque(stats.VToEngineSpeed(v, gearPos)) *stats.g* stats.gearRatio[gearPos-1]/stats.r;
    
    f = ft - frr - fd;
    if (nitroEnabled)
    {
        f =fnitro + ft - frr - fd;
    }
    //In this game we say : f should not larger than maximum friction, or the wheel spins out.
    if ( f > maxFriction)
    {
        wheelSpin = true;
        f = maxFriction * 0.8f;//Add a punishment
    }
    else
        wheelSpin = false;
    a= f/stats.m;
    
        

    // Speed before this step's update; the displacement formula below needs the starting speed.
    float dv = v;
    v += a * Time.deltaTime;
    // Engine speed follows wheel speed as v·ratio·g/(2π·r), so the engine and road speed are
    // locked in each gear.
    engineSpeed = v * stats.gearRatio[gearPos-1]*stats.g/2/3.1415925f/stats.r;
    
    if (engineSpeed > stats.maxEngineSpeed)
    {       
        // At redline, speed is pulled back by (10+a)·dt. If that drops below the limit, v is set
        // to exactly the redline speed for this gear, which pins the car there until an upshift.
        v -= (10+a) * Time.deltaTime;
        engineSpeed = v * stats.gearRatio[gearPos-1]*stats.g/2/3.1415925f/stats.r;
        if (engineSpeed < stats.maxEngineSpeed)
            v = stats.maxEngineSpeed / stats.gearRatio[gearPos-1]/stats.g*2*3.1415925f*stats.r ;
        if (!timeToShiftToG2Set)
        {
           timeToShiftToG2Set = true ; 
           timeToShiftToG2 = time;
        }       
    }   

    // Distance this step is v0·dt + a·dt²/2, using the speed from before the update.
    float ddax = (dv)*Time.deltaTime + 0.5f* a * Time.deltaTime * Time.deltaTime;

    if (time > 2)
        dshake = Mathf.Cos(-Mathf.PI + time - 2) * 0.0005f + Mathf.Cos ( Mathf.PI +  time*1.78f - 2)*0.0001f;
    else
        dshake = 0;
    
        
    // Forward movement is four times the simulated distance, along the object's local z axis.
    prefab.transform.Translate(dshake, 0, ddax*4);
    
    float dispCopy = disp;
    
    disp+=ddax;
    
    // 402.336 m is a quarter mile; the crossing time is solved from dd = v0*t + a*t^2/2 inside
    // this step, so it is finer than one step. Zero a gives a division by zero.
    if (!timeToOneQuarterMileSet && disp >= 402.336f)
    {
        timeToOneQuarterMileSet = true;
        float dd = 402.336f - dispCopy;
        
        timeToOneQuarterMile = t + (Mathf.Sqrt(dv*dv + 2 * a * dd)-dv)/a;
    }

    
}

}
