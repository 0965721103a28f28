/*
 * Simulates a computer-driven car's straight-line acceleration run. Start registers for the
 * "RaceStart" message and then keeps running the coroutine named by state. Once state is "Racing",
 * Drive runs once per physics step. Drive turns the CarStats torque curve, drag, rolling
 * resistance and a traction cap into speed and distance, moves prefab, and shifts up a gear after
 * a short lag at the rev limit. It also records the times to 60 mph, the quarter mile and the half
 * mile, which GetTextOutput formats as label and value lines.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class CPUControl : MonoBehaviour
{
    public string state;

    /// <summary>
    /// Cap on net drive force in newtons. Any force above it counts as wheelspin and is cut back.
    /// </summary>
    public float maxFriction;

    public bool nitroEnabled;

    /// <summary>
    /// Extra force in newtons that is added to the net force while nitroEnabled is true.
    /// </summary>
    public float fnitro;

    public GameObject prefab;

    public CarStats stats;

    public float v; //speed

    public float fd; //drag

    public float frr; //rolling resistance

    public float ft; //traction

    public float a; //acceleration

    /// <summary>
    /// One-based gear number, so stats.gearRatio is always indexed with gearPos - 1.
    /// </summary>
    public int gearPos = 1;

    /// <summary>
    /// Engine speed in revolutions per second, in the same unit as stats.maxEngineSpeed.
    /// </summary>
    public float engineSpeed;

    /// <summary>
    /// Distance covered in metres; 402.336 is a quarter mile and 804.672 is a half mile.
    /// </summary>
    public float disp; //displacement

    public bool  wheelSpin;

    public float timeTo60mph;

    /// <summary>
    /// Each of these Set flags makes sure its timing is written only once, the first time the
    /// threshold is crossed.
    /// </summary>
    private bool timeTo60mphSet;

    public float timeToOneQuarterMile;

    private bool timeToOneQuarterMileSet;

    public float timeToHalfMile;

    private bool timeToHalfMileSet;

    public float timeToShiftToG2;

    private bool timeToShiftToG2Set;

    public bool preparingShift;

    /// <summary>
    /// Seconds spent at the rev limit before the upshift happens; shiftLagTime accumulates toward
    /// this value.
    /// </summary>
    public float shiftLag;

    public float shiftLagTime;

    public float time;

    
    public virtual void Awake()
    {
		state = "Waiting";
		shiftLag = 0.12f;
		wheelSpin = false;
		maxFriction = 8000;
		fnitro = 2000;
		nitroEnabled = false;
    }
    public virtual IEnumerator Start()
    {
		// _RaceStart is the only code here that moves state from "Waiting" to "Racing".
		Messenger.instance.Listen("RaceStart",this);
		while (true)
		{
			// StartCoroutine with a string runs the method of that name. Each state method loops
			// while state still equals its own name, so this line waits until the state changes
			// and then starts the new state's coroutine.
			yield return StartCoroutine(state);
		}
    }

    public virtual IEnumerator Waiting()
    {
		while ("Waiting" == state)
		{
			yield return null;
		}
    }

    public virtual IEnumerator Racing()
    {
        while ("Racing" == state)
        {
            Drive();
            // Yielding WaitForFixedUpdate ties each Drive call to a physics step rather than to a
            // rendered frame.
            yield return new WaitForFixedUpdate();
        }
    }

    public virtual void _RaceStart()
    {
        state = "Racing";
    }

    public virtual string GetTextOutput()
    {
        string textOutput = null;
        
        textOutput = RuntimeServices.op_Addition(textOutput, "timeToOneQuarterMile");
        textOutput = RuntimeServices.op_Addition(textOutput, "\n");
        textOutput = RuntimeServices.op_Addition(textOutput, timeToOneQuarterMile.ToString());
        textOutput = RuntimeServices.op_Addition(textOutput, "\n");

        textOutput = RuntimeServices.op_Addition(textOutput, "timeToHalfMile");
        textOutput = RuntimeServices.op_Addition(textOutput, "\n");
        textOutput = RuntimeServices.op_Addition(textOutput, timeToHalfMile.ToString());
        textOutput = RuntimeServices.op_Addition(textOutput, "\n");

        textOutput = RuntimeServices.op_Addition(textOutput, "shiftLagTime");
        textOutput = RuntimeServices.op_Addition(textOutput, "\n");
        textOutput = RuntimeServices.op_Addition(textOutput, shiftLagTime.ToString());
        textOutput = RuntimeServices.op_Addition(textOutput, "\n");

        textOutput = RuntimeServices.op_Addition(textOutput, "timeTo60mphSet");
        textOutput = RuntimeServices.op_Addition(textOutput, "\n");
        textOutput = RuntimeServices.op_Addition(textOutput, timeTo60mph.ToString());
        textOutput = RuntimeServices.op_Addition(textOutput, "\n");

        textOutput = RuntimeServices.op_Addition(textOutput, "engineSpeed");
        textOutput = RuntimeServices.op_Addition(textOutput, "\n");
        textOutput = RuntimeServices.op_Addition(textOutput, engineSpeed.ToString());
        textOutput = RuntimeServices.op_Addition(textOutput, "\n");

        textOutput = RuntimeServices.op_Addition(textOutput, "maxEngineSpeed");
        textOutput = RuntimeServices.op_Addition(textOutput, "\n");
        textOutput = RuntimeServices.op_Addition(textOutput, stats.maxEngineSpeed.ToString());
        textOutput = RuntimeServices.op_Addition(textOutput, "\n");

        textOutput = RuntimeServices.op_Addition(textOutput, "ET");
        textOutput = RuntimeServices.op_Addition(textOutput, "\n");
        textOutput = RuntimeServices.op_Addition(textOutput, time.ToString());
        textOutput = RuntimeServices.op_Addition(textOutput, "\n");
        return textOutput;
    }

    /// <summary>
    /// Started by Drive when the car first enters gear 2. It adds fnitro to the net force for 1.5
    /// seconds.
    /// </summary>
    public virtual IEnumerator EnableNitro()
    {
        nitroEnabled = true;
        yield return new WaitForSeconds(1.5f);
        nitroEnabled = false;
    }

    public virtual void Drive()
    {
        // nowTime is the time at the start of this step. The 60 mph and quarter-mile timings
        // interpolate forward from it.
        float nowTime = time;
        time += Time.deltaTime;
        // This check uses disp from before this step's distance is added, and it stores the
        // end-of-step time without interpolation.
        if (!timeToHalfMileSet && disp >= 804.672f)
        {
            timeToHalfMileSet = true;
            timeToHalfMile = time;
        }
        // Drag grows with the square of speed. For example, 0.5 × 1.0647 × 20² gives about 213 N
        // at 20 m/s.
        fd = 0.5f * stats.cdar * v * v;
        if (v > 0)
        {
            // Rolling resistance uses the literal 0.06, not stats.crr; with m = 1550 it is about
            // 911 N. It is zero at rest so a stopped car is not pushed backward.
            frr = 0.06f * stats.m * 9.8f;
        }
        else
        {
            frr = 0;
        }
        // Wheel force is torque × final drive × gear ratio ÷ tyre radius. At v = 0 in gear 1 this
        // is 250 × 3.545 × 3.827 / 0.3266 ≈ 10385 N, which exceeds 8000, so the launch is
        // wheelspin with 6400 N, or about 4.13 m/s².
        ft = stats.torque(stats.VToEngineSpeed(v, gearPos)) * stats.g * stats.gearRatio[gearPos - 1] / stats.r;
        float netForce = ft - frr - fd;
        if (nitroEnabled)
            netForce = fnitro + ft - frr - fd;
        // Above the cap, the force is set to 80% of maxFriction rather than to maxFriction itself.
        if (netForce > maxFriction)
        {
            wheelSpin = true;
            netForce = maxFriction*0.8f;
        }
        else
        {
            wheelSpin = false;
        }
        a = netForce / stats.m;
        float prev_v = v;
        v += a * Time.deltaTime;
        // 60 mph is 26.8224 m/s. Assuming a stays constant, the crossing time is nowTime +
        // (26.8224 − prev_v) / a.
        if (!timeTo60mphSet && v >= 60 * 0.44704f)
        {
            timeTo60mphSet = true;
            float remainingSpeed = 60f * 0.44704f - prev_v;
            float remainingTime = remainingSpeed / a;
            timeTo60mph = nowTime + remainingTime;
        }

        engineSpeed = v * stats.gearRatio[gearPos - 1] * stats.g / (2 * (float) Math.PI * stats.r);
        // At the rev limit, speed is bled off by (40 + a) × dt. If that drops the engine below the
        // limit, v is clamped to exactly the rev-limit speed for this gear. Either way an upshift
        // is queued.
        if (engineSpeed >= stats.maxEngineSpeed)
        {
            preparingShift = true;
            v -= (40.0f + a) * Time.deltaTime;
            engineSpeed = v * stats.gearRatio[gearPos - 1] * stats.g / (2 * (float) Math.PI * stats.r);
            if (engineSpeed < stats.maxEngineSpeed)
            {
                v = (float) (stats.maxEngineSpeed / stats.gearRatio[gearPos - 1] / stats.g * 2 * Math.PI * stats.r);
            }
        }
        // The upshift happens only after shiftLag seconds in total have been spent in this state.
        // Entering gear 2 also triggers nitro.
        if (preparingShift)
        {
            shiftLagTime += Time.deltaTime;
            if (shiftLagTime > shiftLag)
            {
                gearPos += 1;
                if (2 == gearPos)
                    StartCoroutine(EnableNitro());
                shiftLagTime = 0;
                preparingShift = false;
            }
        }
        // Distance for this step comes from the constant-acceleration formula using the step's
        // starting speed. The prefab moves four scene units per metre.
        float d = prev_v * Time.deltaTime + 0.5f * a * Time.deltaTime * Time.deltaTime;
        prefab.transform.Translate(0, 0, d * 4);
        float prev_disp = disp;
        disp += d;
        if (!timeToOneQuarterMileSet && disp >= 402.336f)
        {

            timeToOneQuarterMileSet = true;
            float remainingDistance = 402.336f - prev_disp;
            // Solves prev_disp + prev_v·t + ½·a·t² = 402.336 for t, which gives the quarter-mile
            // time within this step.
            timeToOneQuarterMile = nowTime + ((Mathf.Sqrt(prev_v * prev_v + 2 * a * remainingDistance) - prev_v) / a);
        }
    }


    public virtual void Main()
    {
    }
}
