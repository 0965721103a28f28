/*
 * Simulates a drag-racing car's engine, gearbox and straight-line motion in small time steps, and
 * carries editor tools that run the same simulation offline to tune cars and write performance
 * tables. Init copies a car's data from realCar into the public fields and resets the race state;
 * Drive is the step that shifts gears, keeps rpm in step with wheel speed, turns torque into force
 * and distance, and records finish-line times. In a live race FixedUpdate calls Drive ten times
 * per physics tick, while Sim loops it with simulationTimeStep until a finish line or 40 s of race
 * time. The tuning methods repeat Init, override fields, call PrepareOptimalShiftArray, run Sim
 * and read back reachFirstLineTime or reachSecondLineTime. In multiplayer, opponents replay
 * recorded actions given through SetAction and SetActionTime instead of shifting on their own.
 */
using UnityEngine;
using System.Collections;
using System;

using System.Linq;
using System.IO;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class Vehicle : MonoBehaviour {
	public float minRPM;
	public float maxRPM;
	public float maxTorque;
	public float maxTorqueRPM;
	public float maxPower;
	public float maxPowerRPM;

	public float engineFriction;
	public float engineInertia;

    public float forceMultiplier;

    /// <summary>
    /// True while engine rpm runs free of the wheels, after launch or a shift, so
    /// changeRPMOverAngular moves it toward the wheel-driven rpm instead of reading it straight
    /// from speed.
    /// </summary>
    public bool rpmAsync=false;
    /// <summary>
    /// Set by Init to mark the launch phase of an async period; every shift clears it, which
    /// switches changeRPMOverAngular to its post-shift decay rates.
    /// </summary>
    public bool startAsync = false;

    public float rpm;
  
	public float engineAngularSpeed;

	public float engineTorque;
	public bool engineOverRev;

	public bool pstart;
	/// <summary>
	/// Margin kept below maxRPM for any shift point; Init sets it to 50, so with maxRPM 7000 no
	/// shift point goes above 6950.
	/// </summary>
	public float RPMShiftBuffer;

	/// <summary>
	/// Number of bisection halvings in CalcOptimalShiftRPM; Init sets 15, which narrows a 6000 rpm
	/// range to about 0.18 rpm.
	/// </summary>
	public float optimalShiftIteration;

    /// <summary>
    /// Race time of the last shift; CalcForce gives zero force until shiftLag seconds have passed
    /// since it.
    /// </summary>
    public float shiftTime=0;

    public float shiftLag;

	public float[] gearRatios;
	public int gearNumber;
	public float finalGearRatio;
	/// <summary>
	/// Bands of 300 rpm above, 300 below and 800 below each optimal shift point, filled by
	/// PrepareOptimalShiftArray; Drive itself only reads optimalShiftRPM.
	/// </summary>
	public float[] optimalShiftRPMupper;
	public float[] optimalShiftRPM;
	public float[] optimalShiftRPMlower;
	public float[] optimalShiftRPMlower2;

    public int gear;
    public int topGear;
    public float ratio;

	public bool autoShift;
	public int pshiftNum = 0;

    public float brakeTorque;

    /// <summary>
    /// Wheel radius in metres, used both for force at the tyre and for turning speed into rpm.
    /// </summary>
    public float wheelR;
	public float weight;
	public float cdar;
	/// <summary>
	/// Upper limit on traction force; any larger drive force is cut to this and counts as wheel
	/// spin.
	/// </summary>
	public float fgrip;
	public float topSpeed;
    /// <summary>
    /// Length of one Drive step in seconds: simulationTimeStep in Sim, a tenth of the frame delta
    /// in FixedUpdate.
    /// </summary>
    public float localTime;
    public bool braking;
	
	public bool isShake;
	public float dshake;
	
	/// <summary>
	/// Speed in m/s and distance covered in metres, advanced by CalcDisplacement on every geared
	/// step.
	/// </summary>
	public float v;
	public float mph;
	
	public bool throttle;
	
	public bool autoRev;
	
	public bool wheelSpin=false;
	public float s;
	public float time;
	public float shakeDisplacement;
    public float shakeDisplacement2;
    public float shakeDisplacement3;
    
	/// <summary>
	/// Last traction force, drag force and net force from CalcForce and Drive; ft is also sampled
	/// into gearOneF and gearTwoF at upshifts.
	/// </summary>
	public float ft;
	public float fd;
	public float f;

    public float nitroDuration;

    public float nitroTorque;

    /// <summary>
    /// Race time when nitro fired; CalcEngineTorque adds nitroTorque for nitroDuration seconds
    /// after it.
    /// </summary>
    public float nitroStartTime = 0;
    
    public bool hasNitro;

	public bool nitroAvailable;
    public bool nitro;
    	
	public bool autoNitro;
	
	public Transform model;
	public GUIStyle buttonStyle1;
	public GUIStyle buttonStyle2;

    public bool isPrepareOptimalShiftArray;
    public int offlineDebugCarindex = 0;

    public bool offlineDebug = false;
    public RealCar pseudoRealCar;
    public RealCar realCar;
	public string ofString1;
	public string ofString2;
	public string ofString3;
    public string ofStringCombinationTarget;
    public string ofStringUpgradeTarget;
    public string ofStringAllCarTime;
    public float[] ofhalfTime;
    public float[] ofquarterTime;
    /// <summary>
    /// Best first-line and second-line times per level bucket, indexed level-1, filled by TuneCar
    /// and reset by ResetMinTime.
    /// </summary>
    public float[] minTime;
    public float[] minTime2;

    public bool ofLvSpecific = false;
    public bool ofAutoOp = false;

    public string ofStringLv;
    public string ofStringLvLim;
    public int ofLv;


    public float[] ofCarrerTime;
    public float[] ofCarrerTime2;

    /// <summary>
    /// Upgrade levels i0..i5 of the two best candidates from FindCombination, with their first-line
    /// times.
    /// </summary>
    public int[] combination1;
    public int[] combination2;
    public float combination1time;
    public float combination2time;


    public float evTargettime;
    public float evForcemul;
    public float evFgrip ;
    public float evEngineInertia;
    public float evRealtime;
    public float evRealtimewithoutfgrip;
    /// <summary>
    /// Target time and grip read by SelfEvalueateWithGrip and SelfEvaluate; static, so every
    /// Vehicle shares them.
    /// </summary>
    public static float targetEvTime;
    public static float targetEvGrip;
    

    /// <summary>
    /// Traction force recorded when leaving first and second gear; SelfEvaluate reuses gearOneF as
    /// a grip target.
    /// </summary>
    public float gearOneF;
    public float gearTwoF;


    //for sim
    public bool simulation = false;
    /// <summary>
    /// Fixed step for Sim; Init sets 0.002 s, so the 40 s cap allows at most 20000 geared steps.
    /// </summary>
    public float simulationTimeStep;
    /// <summary>
    /// Distance of the first finish line in metres; the second line is twice this.
    /// </summary>
    public float firstLine;
    public float totalLength = 0;
    public float realMatchLength;
    public bool reach60mph = false;
    public float reach60mphTime = 0;
    public bool reach100mph = false;
    public float reach100mphTime = 0;
    public bool reachFirstLine = false;
    public float reachFirstLineTime = 0;

    public bool reachSecondLine = false;
    public float reachSecondLineTime = 0;
    public bool reachEndLine = false;
    public float reachEndLineTime = 0;

    public bool shouldShift;

    //logging
    public bool isLoging = false;
    /// <summary>
    /// Actions and their times recorded while generating logs, pushed as strings by Drive.
    /// </summary>
    public UnityScript.Lang.Array logActions;
    public UnityScript.Lang.Array logTimes;
    public float logSR;
    public int logMile = 0;

    /// <summary>
    /// Recorded actions and their times in milliseconds, replayed by CheckLogEvent and scanned by
    /// ParseLog.
    /// </summary>
    public UnityScript.Lang.Array actions;
    public UnityScript.Lang.Array actionsTime;
    public bool logRev = false;

    public float logRpm = 0;
    public float logNitroTime=0;
    public bool logNitro = false;
    public int logI = 0;

    public bool multi = false;

    public AnimationCurve tsCurve;
    /// <summary>
    /// Opponent skill from GameManager; Drive upshifts skill × 200 rpm before the optimal point.
    /// </summary>
    public float skill = 0;
    /// <summary>
    /// Replaces the time-by-distance curve with an empty one.
    /// </summary>
    public void ClearCurve()
    {
        tsCurve = new AnimationCurve();
    }

    /// <summary>
    /// Adds a key mapping the distance covered so far to the race time, creating the curve on first
    /// use.
    /// </summary>
    public void AddCurrentPoint()
    {
        if(tsCurve==null)
            ClearCurve();


        tsCurve.AddKey(s, time);
    }

    /// <summary>
    /// When this object is the root of its hierarchy it runs standalone: it sets up the level, car
    /// and upgrade tables, then runs a full offline simulation of car 0. Start later calls Init
    /// again, which resets the race state this leaves behind.
    /// </summary>
    public void Awake()
    {
        isPrepareOptimalShiftArray = true;
        if(this.transform.root== this.transform)
        {
            offlineDebug = true;
            LevelManager.init();
            DRCarInit.init();
            Up_p.init();

            ofString1 = Up_p.timeBefore[0].ToString();
            ofString2 = "0";
            ofString3 = "0";
            ofStringCombinationTarget = "0";


            ofStringLvLim = "10";
            
            ofStringLvLim = "1";
            ofStringUpgradeTarget = "0";


            offlineDebugCarindex =0;
            TestOffLineDebug();
            Sim();
        }
        else
            offlineDebug = false;
    }

    /// <summary>
    /// Runs an offline simulation of the car at offlineDebugCarindex and logs the target time and
    /// the car name.
    /// </summary>
    [ContextMenu("test offline-debug")]
    public void TestOffLineDebug()
    {
        ofStringUpgradeTarget = Up_p.timeAfter[offlineDebugCarindex].ToString();
        Debug.Log("ofStringUpgradeTarget"+ofStringUpgradeTarget);
        OfflineDebug(new RealCar(offlineDebugCarindex));
        Debug.Log(pseudoRealCar.car.name);

    }

    //this function handle inited realCar and sim
    public void OfflineDebug(RealCar pseudoCar)
    {
        OfflineDebug(pseudoCar,true);    
    }

    /// <summary>
    /// Makes the given car both pseudoRealCar and realCar, loads it with Init and optionally
    /// simulates it at once.
    /// </summary>
    public void OfflineDebug(RealCar pseudoCar, bool isSim)
    {
        pseudoRealCar = pseudoCar;
        realCar = pseudoCar;
        //init pseudo car.
        Init();
        if(isSim)
            Sim();
    }

    /// <summary>
    /// Scans the replay actions for code 2 (nitro) and stores its time in seconds; if several
    /// exist, the last one wins. Example: actionsTime 2350 gives logNitroTime 2.35, which
    /// CalcEngineTorque uses as a second nitro window.
    /// </summary>
    public void ParseLog()
    {
        for (int i = 0; i < actions.Count; i++)
        {
            //for nitro
            if (RuntimeServices.EqualityOperator(2, actions[i])) //2 for nitro
            {
                logNitro = true;
                float actionTime = Convert.ToSingle(actionsTime[i]);
                logNitroTime = actionTime / 1000;
            }
        }
    }

    /// <summary>
    /// Replays at most one recorded action per Drive step, once race time in milliseconds reaches
    /// its time. Code 0 upshifts and 1 downshifts, both restarting the async rpm phase; any other
    /// code only moves logI on. Example: actionsTime[0] = 1500 runs at the first step with time ≥
    /// 1.5 s.
    /// </summary>
    public void CheckLogEvent()
    {
        if (logI >= actionsTime.Count)
            return;
        
        float actionTime = Convert.ToSingle(actionsTime[logI]);

		if(time*1000 >= actionTime)
        {

			Debug.Log("at "+time+" executed "+actions[logI]);

            if (RuntimeServices.EqualityOperator(0, actions[logI]))//up shift
            {
                gear += 1;
                shiftTime = time;
                rpmAsync = true;
                startAsync = false;
            }
            else if (RuntimeServices.EqualityOperator(1, actions[logI]))//down shift
            {
                gear -= 1;
                shiftTime = time;
                rpmAsync = true;
                startAsync = false;
            }
            logI ++;
        }
    }

    #region Rev


    /// <summary>
    /// Sets engine rpm while still in neutral (gear 0), called from Drive before launch.
    /// </summary>
    public void Rev()
    {
        if (autoRev)
        {

            // Automatic launch puts rpm straight at the torque peak, or at the logged rpm when
            // replaying.
            if (!logRev)
				rpm = CalcOptimalRevRPM();
            else
                rpm = logRpm;

            engineAngularSpeed = rpm / 60 * (2 * Mathf.PI);
            
            //logging
            if (isLoging)
            {
				// While logging, the launch rpm is jittered by an integer in [-1000, 2000) around
				// the torque peak and saved as logSR. Example: maxTorqueRPM 5000 gives 4000 to
				// 6999.
				rpm = maxTorqueRPM + UnityEngine.Random.Range(-1000, 2000);
				logSR = rpm;
                engineAngularSpeed = rpm / 60 * (2 * Mathf.PI);
                
            }
        }
        else if (throttle)
        {
            // With throttle, angular speed grows by torque / inertia × step, and rpm is read back
            // from it.
            engineAngularSpeed += (CalcEngineTorque(rpm) / engineInertia) * localTime;
			rpm = engineAngularSpeed * 60/(2 * Mathf.PI);
        }
        else
        {
			// Off throttle the engine slows at half the torque rate, and stops changing once below
			// minRPM.
			rpm = engineAngularSpeed * 60/(2 * Mathf.PI);
			if(rpm < minRPM)
				return;
            engineAngularSpeed -= (CalcEngineTorque(rpm, true) / engineInertia) * localTime * 0.5f;
        }
    }

    #endregion

	/// <summary>
	/// Runs the whole race at the fixed simulation step without moving the model. The first Drive
	/// in gear 0 only sets launch rpm, so time starts counting after gear 1 is engaged. The loop
	/// ends at the end line, the second line or 40 s.
	/// </summary>
	[ContextMenu("Sim")]
    public void Sim()
    {
        // Simulate and get finish time with given parameters
        
        simulation = true;

        localTime = simulationTimeStep;

		Drive ();

		if (gear == 0)
			gear = 1;
        
		while (!reachEndLine && !reachSecondLine && time < 40.0) {
			Drive ();
		}
    }

    /// <summary>
    /// Runs Sim and returns the second-line time offline, or the end-line time otherwise.
    /// </summary>
    public float GetFinishTime()
    {
        Sim();
        if(offlineDebug)
            return reachSecondLineTime;
        else
            return reachEndLineTime;
    }

    public int GetPerfectShiftNumber()
    {
        return pshiftNum;
    }

	#region	Optimal Array <one off

	// shift for optimal gear

    public float CalcOptimalShiftRPM(int cuGear)
    {
        float minCandidateRPM = minRPM;
        float maxCandidateRPM = maxRPM;
        float measureRPM;

        measureRPM = (minCandidateRPM + maxCandidateRPM) / 2;

        int i = 0;

        if (CompareTorque(maxRPM, cuGear) > 0)
        {
            return maxRPM - RPMShiftBuffer; 
        }
        else
        {
            while (i < optimalShiftIteration)
            {
                if (CompareTorque(measureRPM, cuGear) > 0)
                {
                    minCandidateRPM = measureRPM;
                    measureRPM = (minCandidateRPM + maxCandidateRPM) / 2;
                }
                else
                {
                    maxCandidateRPM = measureRPM;
                    measureRPM = (minCandidateRPM + maxCandidateRPM) / 2;
                }

                i++;
            }
			// The bisection result is capped to the same buffer below maxRPM.
			if (measureRPM <= maxRPM - RPMShiftBuffer)
            {
                return measureRPM;
            }
            else
            {
                return maxRPM - RPMShiftBuffer;
            }
        }
        
    }
	#endregion

    /// <summary>
    /// Fills the shift tables for gears 1 to gearNumber-1 (indices 0 to gearNumber-2); the other
    /// slots of the 10-element arrays stay 0. Example: optimal 6800 with cap 6950 gives upper 6950,
    /// lower 6500 and lower2 6000.
    /// </summary>
    public bool PrepareOptimalShiftArray()
    {
		optimalShiftRPMupper = new float[10];
        optimalShiftRPM = new float[10];
        optimalShiftRPMlower = new float[10];
        optimalShiftRPMlower2 = new float[10];


        int i = 0;
        float buffer = maxRPM - RPMShiftBuffer;
        
        for (i = 0; i < gearNumber-1; i++)
        {
            optimalShiftRPM[i] = CalcOptimalShiftRPM(i + 1);
            optimalShiftRPMupper[i] = (optimalShiftRPM[i] + 300) <= buffer ? (optimalShiftRPM[i] + 300) : buffer;
            optimalShiftRPMlower[i] = (optimalShiftRPM[i] - 300) <= buffer ? (optimalShiftRPM[i] - 300) : buffer;
            optimalShiftRPMlower2[i] = (optimalShiftRPMlower[i] - 500) <= buffer ? (optimalShiftRPMlower[i] - 500) : buffer;
        }

        return true;
    }

    /// <summary>
    /// The launch rpm for automatic revving is always the torque-peak rpm.
    /// </summary>
    public float CalcOptimalRevRPM()
    {
        return maxTorqueRPM; 
    }

    /// <summary>
    /// The constant 9.5492962 is 60 / 2π, turning wheel angular speed times gear ratio into engine
    /// rpm. Example: v 20, wheelR 0.3266, ratio 10 gives about 5848 rpm.
    /// </summary>
    public void changeRPMOverAngular()
    {
        // rpm and angular speed are both variables affecting each other, so the way to interpolate them is necessary.
        // v/wheelR*ratio*9.5492962 is transmission function changing angular speed to rpm

        if (!rpmAsync)
            return;


		float transRpm;
		transRpm = v / wheelR * ratio * 9.5492962f;

        // Engine below wheel rpm: it speeds up at three times the torque rate until it passes the
        // wheel rpm, then locks to it.
        if (transRpm > rpm)
        {
            
			engineAngularSpeed = rpm / 60 * (2 * Mathf.PI);
			engineAngularSpeed += (CalcEngineTorque(rpm, true) / engineInertia) * localTime * 3;
			rpm = engineAngularSpeed * 60/(2 * Mathf.PI);
			if (rpm > transRpm)
                rpmAsync = false;

        }
        else { // torque drop
            // Engine above wheel rpm: it decays at a rate picked by phase. At launch it is 0.08 or
            // 0.1 of torque, after a shift with spin and the lag over it is 0.1, otherwise 0.5; it
            // locks once below wheel rpm.
            if (startAsync)
            {
				if (wheelSpin)
				{
				engineAngularSpeed = rpm / 60 * (2 * Mathf.PI);
					engineAngularSpeed -= (CalcEngineTorque(rpm, true) / engineInertia) * localTime * 0.08f;
				rpm = engineAngularSpeed * 60/(2 * Mathf.PI);
				} 

				else 
				{
					engineAngularSpeed = rpm / 60 * (2 * Mathf.PI);
					engineAngularSpeed -= (CalcEngineTorque (rpm, true) / engineInertia) * localTime * 0.1f;
					rpm = engineAngularSpeed * 60 / (2 * Mathf.PI);
				}
            }

            else if (wheelSpin && time - shiftTime > shiftLag)
            {
                engineAngularSpeed = rpm / 60 * (2 * Mathf.PI);
                engineAngularSpeed -= (CalcEngineTorque(rpm, true) / engineInertia) * localTime * 0.1f;
				rpm = engineAngularSpeed * 60/(2 * Mathf.PI);
            }
            else {
				engineAngularSpeed = rpm / 60 * (2 * Mathf.PI);
				engineAngularSpeed -= (CalcEngineTorque(rpm, true) / engineInertia) * localTime * 0.5f;
				rpm = engineAngularSpeed * 60/(2 * Mathf.PI);
            }
			


            if (rpm < transRpm)
            {
                rpmAsync = false;
                startAsync = false;
            }
        }
    }

    public bool IsStartPerfect()
    {
        return IsStartPerfect(rpm);
    }

    /// <summary>
    /// True only strictly inside ±1000 rpm of the torque peak. Example: peak 5000 accepts 4001 to
    /// 5999 and rejects 4000 and 6000.
    /// </summary>
    public bool IsStartPerfect(float cuRpm)
    {
        if (cuRpm <= maxTorqueRPM - 1000 || cuRpm >= maxTorqueRPM + 1000)
            return false;
        else
            return true;
    }

    public void SetCar(RealCar rCar)
    {
        realCar = rCar;
    }

    public void Init()
    {
        Init(true);
    }

    /// <summary>
    /// Simulates the first 35 career entries, group i/13 and slot i%13, and writes each index,
    /// group + 1, slot and both line times to careerperf.txt. Example: i 14 is group 2, slot 1.
    /// Only the first 35 slots of the time arrays are filled.
    /// </summary>
    [ContextMenu("InitCarrerTime")]
    public void InitCarrerTime()
    {
        string str =null;
        StreamWriter sw = new StreamWriter(Application.persistentDataPath + "/careerperf.txt");
        CarrerManager.init();  
        ofCarrerTime = new float[91];
        ofCarrerTime2 = new float[91];
        for (int i = 0; i < 35; i++) {
            SetCar(CarrerManager.getOneCarrer(i/13,i%13).car);
            Init();
            Sim();
            ofCarrerTime[i] = reachFirstLineTime;
            ofCarrerTime2[i] = reachSecondLineTime;
            str = String.Empty;
            str += string.Empty + i + " " + (i / 13 + 1) + " " + (i % 13) + " " +  ofCarrerTime[i]+" "+ofCarrerTime2[i];

            
            sw.WriteLine(str);

        }
        sw.Close();
    }

    /// <summary>
    /// For each of 42 cars, resets the level buckets, tunes the car and writes the car index and
    /// the best first- and second-line times for levels 1 to 8.
    /// </summary>
    [ContextMenu("TuneAllCar")]
    public void TuneAllCar()
    {
        string str = null;
		string path = Application.persistentDataPath + "/carPerformance.txt";

        StreamWriter sw = new StreamWriter(path);

        for (int carIndex = 0; carIndex < 42; carIndex++)
        {
            ResetMinTime();

            TuneCar(carIndex);
            
            str = String.Empty;
            str += string.Empty + carIndex+" ";
            for (int i = 0; i < 8; i++)
                str += string.Empty + minTime[i]+" ";
            for (int i = 0; i < 8; i++)
                str += string.Empty + minTime2[i] + " ";
            
            sw.WriteLine(str);
        }
        sw.Close();
    }

    /// <summary>
    /// Walks every mix of six upgrade levels 0–5, 46656 = 6^6 codes with i5 as the lowest base-6
    /// digit, and keeps two candidates. combination1 is the slowest mix still under ttime, and
    /// combination2 is the fastest at or over it. Example: hash 7 decodes to i5 = 1, i4 = 1, the
    /// rest 0.
    /// </summary>
    public void FindCombination(float ttime)
    {
        PrepareOptimalShiftArray();

        int i;

        combination1 = new int[6];
        combination2 = new int[6];

        combination1time = 0;
        combination2time = 100;

        for (i = 0; i < 6; i++)
        {
            combination1[i] = 5;
            combination2[i] = 0;
        }

        int eliminated = 0;

        for (int hash = 0; hash < 46656; hash++)
        {
            int x = hash;

            realCar.i5 = x % 6;
            x /= 6;
            realCar.i4 = x % 6;
            x /= 6;
            realCar.i3 = x % 6;
            x /= 6;
            realCar.i2 = x % 6;
            x /= 6;
            realCar.i1 = x % 6;
            x /= 6;
            realCar.i0 = x % 6;

            realCar.resetCarInfo();

            // Whether Init runs PrepareOptimalShiftArray depends on the isPrepareOptimalShiftArray
            // field, not on this argument.
            Init(false);

            // A mix is simulated only if some level is above combination2 and some is below
            // combination1. Because both records change as the search goes, the filter narrows
            // over time; only mixes with i0 at 0 are tried.
            bool overLower = realCar.i0 > combination2[0] || realCar.i1 > combination2[1] || realCar.i2 > combination2[2] || realCar.i3 > combination2[3] || realCar.i4 > combination2[4] || realCar.i5 > combination2[5];
            bool underUpper = realCar.i0 < combination1[0] || realCar.i1 < combination1[1] || realCar.i2 < combination1[2] || realCar.i3 < combination1[3] || realCar.i4 < combination1[4] || realCar.i5 < combination1[5];

            if (overLower && underUpper && realCar.i0 == 0 && realCar.i1 <= 5)
            {
                Sim();
                if (reachFirstLineTime < ttime && reachFirstLineTime > combination1time)
                {
                    x = hash;
                    // Decoding from k = 5 down stores each digit at its own index, so
                    // combination[k] equals ik.
                    for (int k = 5; k >= 0; k--)
                    {
                        combination1[k] = x % 6;
                        x /= 6;
                    }
                    combination1time = reachFirstLineTime;
                }
                else if (reachFirstLineTime >= ttime && reachFirstLineTime < combination2time)
                {
                    x = hash;
                    for (int k = 5; k >= 0; k--)
                    {
                        combination2[k] = x % 6;
                        x /= 6;
                    }
                    combination2time = reachFirstLineTime;
                }
            }
            else
            {
                eliminated++;
            }
        }

        Debug.Log("skipped : " + eliminated);
    }

	# region block
    [ContextMenu("TuneCurrentCar")]
    public void TuneCurrentCar()
    {
        ResetMinTime();
        int carIndex = UnityBuiltins.parseInt(ofString3);
        TuneCar(carIndex);
    }


    /// <summary>
    /// Searches all 46656 upgrade mixes of car ci, here with i0 as the lowest base-6 digit, and
    /// records the best times per player level.
    /// </summary>
    public void TuneCar(int ci)
    {
        
        SetCar(new RealCar(ci));

        Init();

        int currentLv = UnityBuiltins.parseInt(ofString3);
        int collision = 0, noneOptimal = 0;

        bool hit;

        for (int hash = 0; hash < 46656; hash++)  // full search speed = 46656
        {
            int x = hash;
            realCar.i0 = x % 6;
            x /= 6;
            realCar.i1 = x % 6;
            x /= 6;
            realCar.i2 = x % 6;
            x /= 6;
            realCar.i3 = x % 6;
            x /= 6;
            realCar.i4 = x % 6;
            x /= 6;
            realCar.i5 = x % 6;
            x /= 6;

            realCar.resetCarInfo();
            
            // The level of the combination sets the bucket. Minimum times are indexed level-1, one
            // for each of the 11 levels LevelManager gives; the file lists levels 1 to 8.
            currentLv = LevelManager.get_level_from_xp(realCar.price);


            UpgradeItem upgrade;
            hit = false;
            int tmpCurrentLv;
            // A mix counts as not optimal if, for some slot below 5, adding the cash of the item
            // getUpdateItem gives for that slot and index keeps the price within the same level.
            // Only mixes where every such item would raise the level are simulated.
            if (!hit && realCar.i0 < 5)
            {
                upgrade = realCar.car.getUpdateItem(UpgradType.ENGINE, realCar.i0);
                tmpCurrentLv = LevelManager.get_level_from_xp(realCar.price + upgrade.cash);
                if (tmpCurrentLv <= currentLv)
                    hit = true;
            }
            if (!hit && realCar.i1 < 5)
            {
                upgrade = realCar.car.getUpdateItem(UpgradType.TURBO, realCar.i1);
                tmpCurrentLv = LevelManager.get_level_from_xp(realCar.price + upgrade.cash);
                if (tmpCurrentLv <= currentLv)
                    hit = true;
            }
            if (!hit && realCar.i2 < 5)
            {
                upgrade = realCar.car.getUpdateItem(UpgradType.INTAKE, realCar.i2);
                tmpCurrentLv = LevelManager.get_level_from_xp(realCar.price + upgrade.cash);
                if (tmpCurrentLv <= currentLv)
                    hit = true;
            }
            if (!hit && realCar.i3 < 5)
            {
                upgrade = realCar.car.getUpdateItem(UpgradType.BODY, realCar.i3);
                tmpCurrentLv = LevelManager.get_level_from_xp(realCar.price + upgrade.cash);
                if (tmpCurrentLv <= currentLv)
                    hit = true;
            }
            if (!hit && realCar.i4 < 5)
            {
                upgrade = realCar.car.getUpdateItem(UpgradType.TIRES, realCar.i4);
                tmpCurrentLv = LevelManager.get_level_from_xp(realCar.price + upgrade.cash);
                if (tmpCurrentLv <= currentLv)
                    hit = true;
            }
            if (!hit && realCar.i5 < 5)
            {
                upgrade = realCar.car.getUpdateItem(UpgradType.NITOUS, realCar.i5);
                tmpCurrentLv = LevelManager.get_level_from_xp(realCar.price + upgrade.cash);
                if (tmpCurrentLv <= currentLv)
                    hit = true;
            }

            if (!hit)
            {
                Init(false);
                offlineDebug = true;
                Sim();
                // Keeps the smallest time per level bucket; ResetMinTime's 100 is above Sim's 40 s
                // cap, so any finished run replaces it.
                if (minTime[currentLv - 1] > reachFirstLineTime) { minTime[currentLv - 1] = reachFirstLineTime; }
                if (minTime2[currentLv - 1] > reachSecondLineTime) { minTime2[currentLv - 1] = reachSecondLineTime; }
            }
            else { noneOptimal++; }
        }

        Debug.Log("collision : " + collision);
        Debug.Log("noneOptimal : " + noneOptimal);

    }
	#endregion

    #region pseudo Log GeneratingFunction
	// for QuickRace
	[ContextMenu("Generate Log for QuickRace")]
    public void GenerateLogForQuickRace()
    {
        string filename = Application.persistentDataPath + "/QuickRacelog" + ".txt";
        StreamWriter sw = new StreamWriter(filename);
        string str = null;
        int carIndex;

        for (carIndex = 0; carIndex < 42; carIndex++)
        {
            SetCar(new RealCar(carIndex));
            PrepareOptimalShiftArray();


            int iteration;
            if (carIndex == 2 || carIndex == 3)
                iteration = 100;
            else
                iteration = 2000;
            for (int i = 0; i < iteration; i++)
            {
                realCar.i0 = (int)UnityEngine.Random.Range(0, 5.99999f);
                realCar.i1 = (int)UnityEngine.Random.Range(0, 5.99999f);
                realCar.i2 = (int)UnityEngine.Random.Range(0, 5.99999f);
                realCar.i3 = (int)UnityEngine.Random.Range(0, 5.99999f);
                realCar.i4 = (int)UnityEngine.Random.Range(0, 5.99999f);
                realCar.i5 = (int)UnityEngine.Random.Range(0, 5.99999f);

                realCar.resetCarInfo();

                Init(false);
                offlineDebug = true;
                skill = UnityEngine.Random.Range(0, 7);
                Sim();

                str = String.Empty;
                str += LevelManager.get_level_from_xp(realCar.price);
                str += "\t";
                str += carIndex;
                str += "\t";
                str += reachFirstLineTime;
                str += "\t";
                str += reachSecondLineTime;
                str += "\t";
                str += skill;
                str += "\t";
                str += realCar.i0;
                str += "\t";
                str += realCar.i1;
                str += "\t";
                str += realCar.i2;
                str += "\t";
                str += realCar.i3;
                str += "\t";
                str += realCar.i4;
                str += "\t";
                str += realCar.i5;
                sw.WriteLine(str);
            }

        }

        sw.Close();
    }

	//no Nitro
	[ContextMenu("Generate Log")]
	public void GenerateLog()
	{
		string filename = Application.persistentDataPath + "/log" + ".txt";
		StreamWriter sw = new StreamWriter(filename);
		string str = null ,buffer = null;
		int carIndex;

		logActions = new UnityScript.Lang.Array();
		logTimes = new UnityScript.Lang.Array();

		for (carIndex = 0; carIndex < 42; carIndex++)
		{
			for (int i = 0; i < 1000; i++)
			{
			SetCar(new RealCar(carIndex));
				realCar.i0 = (int)UnityEngine.Random.Range(0, 5.99999f);
				realCar.i1 = (int)UnityEngine.Random.Range(0, 5.99999f);
				realCar.i2 = (int)UnityEngine.Random.Range(0, 5.99999f);
				realCar.i3 = (int)UnityEngine.Random.Range(0, 5.99999f);
				realCar.i4 = (int)UnityEngine.Random.Range(0, 5.99999f);
				realCar.i5 = (int)UnityEngine.Random.Range(0, 5.99999f);

				realCar.resetCarInfo();


				Init(false);
				// Logging state is set after Init because Init clears isLoging; nitro is forced on
				// for every logged run.
				isLoging = true;
				logMile = i % 2;

				logActions.Clear();
                logTimes.Clear();

				hasNitro = true;
				nitroAvailable = true;

				PrepareOptimalShiftArray();
				Sim();

				str = String.Empty;
				// Record keys: t holds action times, c the car with upgrade levels, sr the launch
				// rpm, a the action codes ("0" upshift, "2" nitro), m the mile and re the end
				// time.
				str += "{\"d\":0,\"t\":[";
				for (int j = 0; j < logTimes.length -1; j++)
				{
					buffer = (string)logTimes[j];
					str += buffer;
					str += ",";
				}
				if(logTimes.length>0)
					buffer = (string)logTimes[logTimes.length - 1];
				str +=  buffer;
				str += "],\"c\":{\"i0\":";
				str += realCar.i0;
				str += ",\"id\":-1,\"c\":-1,\"i5\":";
			str += realCar.i5;
				str += ",\"i4\":";
				str += realCar.i4;
				str += ",\"i3\":";
				str += realCar.i3;
				str += ",\"i2\":";
				str += realCar.i2;
				str += ",\"i1\":";
				str += realCar.i1;
				str += ",\"i\":";
				str += carIndex;
			str += "},\"sr\":";
			str += logSR;
				str += ",\"a\":[";
				for (int j = 0; j < logActions.length-1; j++)
				{
					buffer = (string)logActions[j];
					str += buffer;
					str += ",";

				}
				if (logActions.length > 0)
					buffer = (string)logActions[logActions.length - 1];
				str += buffer;
				str += "],\"m\":";
				str += logMile;
				str += ",\"re\":";

				str += reachEndLineTime;
				str += "}";

				str += "\t";
				str += LevelManager.get_level_from_xp(realCar.price);
				str += "\t";
				str += reachEndLineTime;
				str += "\t";
				str += logMile;
				sw.WriteLine(str);
			}

		}

		sw.Close();
	}


    #endregion
    /// <summary>
    /// Wraps the recorded action codes that ParseLog and CheckLogEvent read; set this before Init
    /// for a multiplayer opponent, since Init calls ParseLog.
    /// </summary>
    public void SetAction(ArrayList ac)
    {
        actions = new UnityScript.Lang.Array(ac);
    }

    /// <summary>
    /// Wraps the recorded action times in milliseconds, index-aligned with the actions.
    /// </summary>
    public void SetActionTime(ArrayList ac)
    {
        actionsTime = new UnityScript.Lang.Array(ac);
    }



    // Car Data; F/W%, power, torque, rev limit,  
    public void Init(bool prepareOptimalShiftArray)
    {
        gearOneF =0;
        gearTwoF =0;
        logRev = false;
        logRpm = 0;
        //set player and ai

        if (!offlineDebug && GameSceneScript.multi && "Player" != gameObject.tag)
            multi = true;
        else
            multi = false;
        logI = 0;


        if (gameObject.tag == "Player")
        {
            isShake = true;
            shakeDisplacement = 0;
            shakeDisplacement2 = 0;
            shakeDisplacement3 = 1;
            autoShift = false;
            autoNitro = false;
            autoRev = false;
        }
        else
        {
            // Non-player cars get random shake phases of 0–6 and a speed of 1.1–1.2 so two cars do
            // not wobble alike.
            isShake = true;
            shakeDisplacement = UnityEngine.Random.Range(0, 7);
            shakeDisplacement2 = UnityEngine.Random.Range(0, 7);
            shakeDisplacement3 = UnityEngine.Random.Range(1.1f, 1.2f);
            if (!multi)
            {
                autoRev = true;
                autoShift = true;
                autoNitro = true;
            }
            else
            {
                autoRev = false;
                autoShift = false;
                autoNitro = false;
            }
        }



        logNitro = false;
        logNitroTime = -100;

        // pshiftnum init
        pshiftNum = 0;
        topSpeed = 0;
        //initial value 
        RPMShiftBuffer = 50;

        optimalShiftIteration = 15;

        rpmAsync = true;
        startAsync = true;
        
		firstLine = 402.336f;
        
        // Offline runs always use the second line; online the GameManager track-length flag picks
        // one or two quarter miles.
        if(!offlineDebug)
            if (GameManager.instance.GetTrackLength())
                totalLength = firstLine;
            else
                totalLength = firstLine * 2;
        else
			totalLength = firstLine * 2;
        shiftLag = 0.1f;
        shiftTime = 0;

        engineOverRev = false;
        pstart = false;
        reach60mph = false;
        reach100mph = false;
        reach60mphTime = 0;
        reach100mphTime = 0;
        reachFirstLine = false;
        reachFirstLineTime = 0;
        reachSecondLine = false;
        reachSecondLineTime = 0;
        reachEndLine = false;
        reachEndLineTime = 0;

        //get car properties
        DRCar car = realCar.car;


        // Car Data; F/W%, power, torque, rev limit,

        forceMultiplier = car.forceMultiplier;
        minRPM = car.minRPM;
        maxRPM = car.maxRPM;
        // Peak torque scales with the car's current power over its stock peak power. Example:
        // power 300, stock 250 and stock torque 400 give 480.
        maxTorque = (realCar.power / car.maxPower) * car.maxTorque;
        maxTorqueRPM = car.maxTorqueRPM;
        gear = 0;
        topGear = 0;
        gearRatios = new float[8];
        gearRatios[0] = car.gear1;
        gearRatios[1] = car.gear2;
        gearRatios[2] = car.gear3;
        gearRatios[3] = car.gear4;
        gearRatios[4] = car.gear5;
        gearRatios[5] = car.gear6;
        gearRatios[6] = car.gear7;
        gearRatios[7] = car.gear8;
        gearNumber = car.gearNumber;
        finalGearRatio = car.finalRatio;
        weight = realCar.weight;
        fgrip = realCar.grip;
        engineInertia = car.engineInertia;
        ratio = 0;
        time = 0;
        cdar = 0.407511f;
        rpm = 0;
        v = 0;
        wheelR = 0.3266f;
        s = 0;
        dshake = 0;
        engineAngularSpeed = 0;
        engineFriction = 262.5f;
        throttle = false;
        nitro = false;

        if (realCar.hasNiro)
        {
            hasNitro = true;
            nitroAvailable = true;
        }
        else
        {
            hasNitro = false;
            nitroAvailable = false;
        }
        // Nitro upgrade level i5 sets duration and extra torque: 0 gives none, 1 gives 2 s at 25,
        // 2 gives 3 s at 25, and 3, 4 and 5 or more give 3 s at 50, 75 and 100.
        if (realCar.i5 == 0)
        {
            nitroDuration = 0;
            nitroTorque = 0.0001f;
        }
        else if (1 == realCar.i5)
        {
            nitroDuration = 2.0f;
            nitroTorque = 25;
        }
        else if (2 == realCar.i5)
        {
            nitroDuration = 3.0f;
            nitroTorque = 25;
        }
        else if (3 == realCar.i5)
        {
            nitroDuration = 3.0f;
            nitroTorque = 50;
        }
        else if (4 == realCar.i5)
        {
            nitroDuration = 3.0f;
            nitroTorque = 75;
        }
        else
        {
            nitroDuration = 3.0f;
            nitroTorque = 100;
        }
        nitroStartTime = 0;

        // Over-rev braking pushes back with twice the peak torque.
        brakeTorque = maxTorque * 2;
        braking = false;

        simulation = false;

        simulationTimeStep = 0.002f;

        if (multi && gameObject.tag != "Player")
            ParseLog();

        //skill
        skill = 0;

        if (GameManager.instance != null)
        {
            skill = GameManager.instance.GetOppSkill();
        }

        hasNitro = realCar.hasNiro;


        if (isPrepareOptimalShiftArray)
            PrepareOptimalShiftArray();

        isLoging = false;

        logSR = 0;

        // Inertia is recomputed after all the above, overriding the car's value: maxTorque ×
        // forceMultiplier / 1000, divided by the square root of the torque gain. Example: 480
        // torque, multiplier 2 and stock 400 give 0.96 / 1.095 ≈ 0.88.
        engineInertia = maxTorque * forceMultiplier/1000;

        engineInertia /= Mathf.Pow((maxTorque / realCar.car.maxTorque), 0.5f);
    }

    /// <summary>
    /// Runs one simulation with the given grip and force multiplier in place of the car's values;
    /// the shift table is rebuilt because it follows the reloaded torque.
    /// </summary>
    public void TryForcemulti(float forcemulti, float targetgrip)
    {
        Init(false);
        fgrip = targetgrip;
        forceMultiplier = forcemulti;
        PrepareOptimalShiftArray();
        Sim();
    }

    [ContextMenu("GetUpgradesValue 12.0")]
	public void GetUpgradesValue()
	{
		EvaluateUpgrade(12); 
    }

    /// <summary>
    /// Bisects a scale factor in [0, 30] over 13 runs so the upgraded first-line time meets
    /// timeAfterUpgrades; randomly jittered rates scale torque, grip and weight. Example: the first
    /// run at 3 multiplies torque by 3.7, grip by 1.72 and weight by 0.55. The result stays in the
    /// fields and is not returned.
    /// </summary>
    public void EvaluateUpgrade(float timeAfterUpgrades)
    {
        float upF_W;
        float upGrip;
        float upWeight;
        int tryCount = 0;

        float top = 30;
        float bottom = 0;
        float high = 3;
        upF_W = 0.9f + UnityEngine.Random.Range(-0.08f, 0.08f);
        upGrip = 0.24f + UnityEngine.Random.Range(-0.03f, 0.03f);
        upWeight = -0.15f + UnityEngine.Random.Range(-0.025f, 0.025f);

        int maxTry = 13;

        while (tryCount < maxTry)
        {
            tryCount++;

            Init(false);

            maxTorque *= 1 + upF_W * high;
            fgrip *= 1 + upGrip * high;
            weight *= 1 + upWeight * high;  

            PrepareOptimalShiftArray();
            Sim();

            // Still too slow means more upgrade is needed, so the lower bound rises.
            if (reachFirstLineTime >= timeAfterUpgrades)
            {
                bottom = high;
            }
            else
            {
                top = high;
            }

            high = (top + bottom) / 2;
        }
    }

    [ContextMenu("evaluateCarWithGrip")]
    public void SelfEvalueateWithGrip()
    {
        CalcuForcemulti(targetEvTime, targetEvGrip);
        Init(false);
        fgrip = 999999999;
        forceMultiplier = evForcemul;
        PrepareOptimalShiftArray();
        Sim();
        evRealtimewithoutfgrip = reachFirstLineTime;


        Debug.Log("XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX" + " target time : " + evTargettime + " forceMulti " + evForcemul + " realTIme " + evRealtime + " fgrip " + evFgrip + " realtimewithoutgrip: " + evRealtimewithoutfgrip);

        Debug.Log("XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");

        evEngineInertia = maxTorque * evForcemul / 1000;
        Debug.Log("suggested engine inertia  " + evEngineInertia);
        Debug.Log("suggested fgrip  " + evFgrip);
        Debug.Log("suggested forceMultiplier  " + evForcemul);

    }

    [ContextMenu("evaluateCar")]
    public void SelfEvaluate()
    {
        // The first fit with unlimited grip sets gearOneF; the second fit then limits grip to 1.05
        // × that first-gear force.
        CalcuForcemulti(targetEvTime, 999999);

        CalcuForcemulti(targetEvTime, gearOneF * 1.05f);
        Init(false);
        fgrip = 999999999;
        forceMultiplier = evForcemul;
        PrepareOptimalShiftArray();
        Sim();
        evRealtimewithoutfgrip = reachFirstLineTime;


        Debug.Log("XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX" + " target time : " + evTargettime + " forceMulti " + evForcemul + " realTIme " + evRealtime + " fgrip " + evFgrip + " realtimewithoutgrip: " + evRealtimewithoutfgrip +"delta : "+(evRealtime-evRealtimewithoutfgrip));

        Debug.Log("XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");

        evEngineInertia = maxTorque * evForcemul / 1000;
        Debug.Log("suggested engine inertia  " + evEngineInertia);
        Debug.Log("suggested fgrip  " + evFgrip);
        Debug.Log("suggested forceMultiplier  " + evForcemul);

    }

    /// <summary>
    /// Bisects the force multiplier in [0, 30] over 12 runs, starting from 1, until the first-line
    /// time nears quarterTime. Example: if 1 is too slow, the next try is 15.5. The stored
    /// multiplier is the last midpoint from the loop, and evRealtime is the time of the final run.
    /// </summary>
    public void CalcuForcemulti(float quarterTime, float targetGrip)
    {
        int i = 0;
        int maxTry = 12;
        float lo = 0;
        float hi = 30;
        float evForcemulti = 1;
        

        while (i < maxTry)
        {
            i++;

            Init(false);
            
            fgrip = targetGrip;

            forceMultiplier = evForcemulti;
            PrepareOptimalShiftArray();
            Sim();

            if (reachFirstLineTime < quarterTime)
            {
                hi = evForcemulti;
                evForcemulti = (lo + hi) / 2;
            }
            else
            {
                lo = evForcemulti;
                evForcemulti = (lo + hi) / 2;

            }
        }

        Debug.Log("XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX" + " target time : " + quarterTime + " forceMulti " + evForcemulti + " realTIme " + reachFirstLineTime + " fgrip " + fgrip + " gearOneF: " + gearOneF);

        evTargettime = quarterTime;
        evForcemul = evForcemulti;
        evFgrip = fgrip;
        evRealtime = reachFirstLineTime;
    }

    public void Start()
    {
        Init();
    }

    public float sqr(float x)
    {
        return Mathf.Pow(x, 2);
    }

    /// <summary>
    /// Compares wheel torque in cuGear at this rpm with wheel torque in the next gear after the rpm
    /// drop a shift causes; positive means staying is better. Example: ratios 3.0 and 2.0 at 6000
    /// rpm compare against 4000 rpm in the next gear. For the top gear it returns the current wheel
    /// torque alone.
    /// </summary>
    public float CompareTorque(float RPM, int cuGear)
    {

		// cuGear(int 1~8), cuGear is current gear which are using 
		// when cuGear == gearNumber;  // when current gear is final;
		if (cuGear>=gearNumber)
        {
            return CalcEngineTorque(RPM, true) * gearRatios[cuGear - 1] * finalGearRatio;
        }
        else
        {
			float currentGearRatio; // current gear ratio
			float nextGearRatio; // next gear ratio
			currentGearRatio = gearRatios[cuGear - 1] * finalGearRatio;
			nextGearRatio = gearRatios[cuGear] * finalGearRatio;
			float currentRpm = RPM;
			float nextRPM = currentRpm * nextGearRatio/currentGearRatio;


			float currentGearTorque;
            float nextGearTorque;

			// Both rpm values are clamped to the engine range, so a drop below minRPM is judged at
			// minRPM.
			currentRpm = ClampRPM(currentRpm);
			nextRPM = ClampRPM(nextRPM);

			currentGearTorque = CalcEngineTorque(currentRpm, true);
			nextGearTorque = CalcEngineTorque(nextRPM, true);

			return currentGearTorque * currentGearRatio - nextGearTorque * nextGearRatio;
        }

		
    }

    public float ClampRPM(float RPM)
    {
        //minRPM or maxRPM
        if(RPM <= maxRPM)
        {
            if(RPM >= minRPM)
            {
                return RPM;
            } else
            {
                return minRPM;
            }
        } else
        {
            return maxRPM;
        }
    }

    public void UpdateShouldShift()
    {

    }

    /// <summary>
    /// Net forward force for one step. For shiftLag seconds after a shift it is zero, drag
    /// included, to model the clutch gap. Example: torque 400, ratio 10, wheelR 0.3266 and
    /// multiplier 1 give about 12247 N before the grip cap.
    /// </summary>
    public float CalcForce(float torque, float g)
    {
		if (time - shiftTime >= shiftLag) {
	        // does not account for frontal area. assume constant.
	        fd = 0.5f * cdar * sqr (v);
	        ft = torque * g / wheelR * forceMultiplier; // forceMultiplier for general purpose


	        // Force above grip is cut to the grip limit, which sets wheelSpin and plays the wheel
	        // sound when a SoundManager exists.
	        if (ft > fgrip) {
	            ft = fgrip;
                if (SoundManager.instance)
                    SoundManager.instance.PlayWheel();
	            wheelSpin = true;
	        } else {
                if (SoundManager.instance)
                    SoundManager.instance.StopWheel();
                wheelSpin = false;
			}
			return ft - fd;
		} else {
			return 0;
		}
	}

    /// <summary>
    /// Turns force into a speed change and returns the step distance as the average of old and new
    /// speed times the step. Example: v 10, dv 0.02, step 0.002 gives 0.02002 m.
    /// </summary>
    public float CalcDisplacement(float force)
    {

        float accel; // acceleration

        accel = force / weight;

        float vel = accel * localTime;

        float tmpv= v;

        v += vel;

        //displacement
        return tmpv * localTime + 0.5f * vel * localTime;

    }        
    
    /// <summary>
    /// Eleven level buckets, each starting at 100 s so any real run beats it.
    /// </summary>
    public void ResetMinTime()
    {
        //hard code
        minTime = new float[11];
        minTime2 = new float[11];
        for (int i = 0; i < 11; i++)
        {
            minTime[i] = 100;
            minTime2[i] = 100;
        }
    }

    //Drive functions as a step function controlling each driving component - engine rev, gear shift, acceleration, nitro and finish lines
    public void Drive()
    {
        // Skill lowers the upshift point by 200 rpm per point. Example: skill 3 shifts 600 rpm
        // early.
        float tRpm;
        tRpm = skill * 200;
        //shift up
        if (gear > 0 && autoShift && gear < gearNumber)
        {
			// Automatic upshifts wait until rpm is locked to the wheels, so no shift happens
			// during an async phase.
			if(!rpmAsync && rpm > optimalShiftRPM[gear - 1] - tRpm ) // hardcoding

                {
                    if (gear == 1)
                        gearOneF = ft;
                    else if (gear == 2)
                        gearTwoF = ft;
                    else if (gear == 3 && autoNitro)
                        if (hasNitro && nitroAvailable)
                            if (s > 0.5f * firstLine)
                            {
                                nitroAvailable = false;
                                nitro = true;
                                nitroStartTime = time;
                            }
                                

                    gear += 1;
					topGear = topGear <= gear?gear:topGear;
					rpmAsync = true;
					startAsync = false;
					shiftTime = time;                    

					if (isLoging)
                    {
                        logActions.Push("0");
                        logTimes.Push(time.ToString());
                    }
                }
        }

        // Multiplayer opponents replay their logged shifts after the automatic check.
        if (multi)
            CheckLogEvent();


        // engine rev without any acceleration
        if (gear == 0)
        {
            if (rpm < minRPM)
            {
                rpm = minRPM;
                engineAngularSpeed = rpm / 60 * (2 * Mathf.PI);
            }
            if (rpm > maxRPM)
            {
                rpm = maxRPM;
                engineOverRev = true;
            }
            else
            {
                engineOverRev = false;
            }

            Rev();
        }
        else
        {
            // In gear, rpm either follows the async model or is read straight from wheel speed
            // through the ratio.
            time += localTime;
            ratio = gearRatios[gear - 1] * finalGearRatio;
            if (rpmAsync)
                changeRPMOverAngular();
            else
                rpm = v / wheelR * ratio * 9.5492962f;

            if (rpm < minRPM)
                rpm = minRPM;
            // Over the limit rpm is held at maxRPM and braking is turned on, so CalcEngineTorque
            // returns negative torque.
            if (rpm > maxRPM)
            {
                rpm = maxRPM;
                engineOverRev = true;
                braking = true;
            }
            else
            {
                engineOverRev = false;
                braking = false;
            }

            //nitro
            if (autoNitro)
                if (hasNitro && nitroAvailable)
                    if (s > 0.5f * firstLine)
                    {
                        nitroAvailable = false;
                        nitro = true;
                        nitroStartTime = time;

                        if (isLoging)
                        {
                            logActions.Push("2");
                            logTimes.Push(time.ToString());
                        }
                    }


            engineTorque = CalcEngineTorque(rpm);
            f = CalcForce(engineTorque, ratio);
            float d = CalcDisplacement(f);
            s += d;


            if (isShake)
            {
                // The wobble starts after 2 s, then sums two cosines and scales them by 0.1 / 8.
                if (time <= 2f)
                {
                    dshake = 0;
                }
                else
                {
                    dshake = Mathf.Cos(-Mathf.PI + shakeDisplacement + time * shakeDisplacement3 - 2) * 0.05f + Mathf.Cos(Mathf.PI - shakeDisplacement2 + time * 1.78f - 2) * 0.001f;
                }
                dshake *= 0.1f;
                dshake /= 8;
            }

            // The visible model is moved only in a live race, at four times the distance covered.
            if(!simulation)
                model.transform.Translate(dshake, 0, d * 4);

            #region ranking condition
            // 26.822 m/s is 60 mph and 44.704 m/s is 100 mph; each time is recorded once.
            if (!(v < 26.822f) && !reach60mph)
            {
                reach60mph = true;
                reach60mphTime = time;
            }

            if (!(v < 44.704f) && !reach100mph)
            {
                reach100mph = true;
                reach100mphTime = time;
            }

            Vehicle opponent = null;

            // firstLine 402.336 m is a quarter mile and the second line is double that. Which one
            // counts as the end depends on the track-length flag, or on logMile when logging.
            if (!reachFirstLine && !(s < firstLine))
            {

                reachFirstLine = true;
                reachFirstLineTime = time;
                
                if ((!offlineDebug && GameManager.instance.GetTrackLength()) || (isLoging && 0 == logMile))
                {
                    reachEndLine = true;
                    reachEndLineTime = time;

                    if (gameObject.tag == "Player")
                    {
                        // The Player's result message depends on whether the tagged opponent
                        // already finished earlier.
                        opponent = GameObject.FindWithTag("Opponent").GetComponent<Vehicle>();
                        if (opponent && opponent.reachEndLine && opponent.reachEndLineTime < time)
                        {

                            new MessageReachEndLine(false);

                        }
                        else
                        {

                            new MessageReachEndLine(true);
                        }

                    }
                }
            }

            Vehicle opponent2 = null;

            if (!reachSecondLine && !(s < firstLine * 2))
            {

                reachSecondLine = true;
                reachSecondLineTime = time;

                if ((!offlineDebug && !GameManager.instance.GetTrackLength()) || (isLoging && 1 == logMile))
                {
                    reachEndLine = true;
                    reachEndLineTime = time;

                    if (gameObject.tag == "Player")
                    {
                        opponent2 = GameObject.FindWithTag("Opponent").GetComponent<Vehicle>();
                        if (opponent2 && opponent2.reachEndLine && opponent2.reachEndLineTime < time)
                        {
                            new MessageReachEndLine(false);

                        }
                        else
                        {
                            new MessageReachEndLine(true);
                        }

                    }
                }
            }

            // Speed in mph from m/s, using 0.447 as the factor.
            mph = v / 0.447f;

            if (!(topSpeed > v))
                topSpeed = v;

            #endregion

        }
    }

    /// <summary>
    /// A live race splits each physics tick into ten Drive steps of a tenth of Time.deltaTime.
    /// Example: 0.02 s gives steps of 0.002 s, the same as simulationTimeStep.
    /// </summary>
    public void FixedUpdate()
    {
        if (!simulation)
        {
            localTime = Time.deltaTime * 0.1f;
            for (int j = 0; j < 10; j++)
                this.Drive();
        }
    }

    //engine torque from rpm
    public float CalcEngineTorque(float RPM)
    {
        return CalcEngineTorque(RPM, false);
    }

    /// <summary>
    /// Torque follows maxTorque × sqrt(2n - n²) with n = rpm / maxTorqueRPM, clamped at 0. This
    /// peaks at the torque-peak rpm and reaches 0 at n = 0 and n = 2. Example: peak 4000 at 2000
    /// rpm gives n 0.5 and 86.6% of maxTorque.
    /// </summary>
    public float CalcEngineTorque(float RPM, bool ignoreOverrev)
    {
        float torque;

        // Unless ignoreOverrev is set, over-rev gives zero torque, or minus brakeTorque while
        // braking.
        if (engineOverRev == true && ignoreOverrev == false)
        {
            if (!braking)//if control off
                torque = 0;
            else//if control on
                torque = -1 * brakeTorque;
        }
        else
        {


            float n = RPM / maxTorqueRPM;
            torque = Mathf.Sqrt(Mathf.Clamp01(2 * n - this.sqr(n)));

            torque = torque * maxTorque;
            if (nitro)
            {
                // if time is smaller than nitroStartTime + nitroDuration, apply nitroTorque
                if (time - nitroStartTime <= nitroDuration || time - logNitroTime <= nitroDuration)
                {
                    torque += nitroTorque;
                }
                else
                {
                    nitro = false;
                }
            }

			// An opponent in a live race loses 10% torque when GameManager reports cheat mode.
			torque = (!offlineDebug && gameObject.tag == "Opponent" && GameManager.instance.IsCheat()) ? torque * 0.9f : torque;

        }

        return torque;
    }
}
