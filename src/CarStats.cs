/*
 * Default tuning for one car: mass, tyre radius, drag area, a final drive g, six gear ratios and a
 * piecewise torque curve, with engine speeds in revolutions per second. CPUControl reads these
 * values to convert road speed into engine speed and torque into wheel force.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class CarStats
{
    public float speed;

    public float[] speedMax;

    public float[] a;

    public float deacce;

    public int gear;

    public float g;

    public int gearMax;

    public int gearMin;

    public int gearPos;

    public float[] gearRatio;

    public int gearNumber;

    public float m; //Car Weight

    public float r;   //Tire Radius(m)

    public float crr;  //Coefficient of Rolling Resistance

    public float cdar; //Frontal Area times Drag Coefficient

    public float minTorque; //Minimum Torque(N*m)

    public float maxEngineSpeed; //Revolutions Per Second

    public float peakTorque; //N*m

    public float peakTorqueSpeed; //Revolutions Per Second

    public CarStats()
    {
        gear = 1;
        g = 3.545f;
        gearMax = 6;
        gearMin = 1;
        gearPos = 1;
        gearNumber = 6;
        m = 1550f;
        r = 0.3266f;
        crr = 0.015f;
        cdar = 1.0647453f;
        minTorque = 250f;
        // 8500 rpm is about 141.67 revolutions per second.
        maxEngineSpeed = 8500 / 60f;
        peakTorque = 392f;
        peakTorqueSpeed = 4400 / 60f;
        gearRatio = new float[6];
        gearRatio[0] = 3.827f;
        gearRatio[1] = 2.360f;
        gearRatio[2] = 1.685f;
        gearRatio[3] = 1.312f;
        gearRatio[4] = 1.0f;
        gearRatio[5] = 0.793f;
        speed = 0;
        speedMax = new float[6];
        speedMax[0] = 40.0f;
        speedMax[1] = 60.0f;
        speedMax[2] = 80.0f;
        speedMax[3] = 100.0f;
        speedMax[4] = 120.0f;
        speedMax[5] = 140.0f;
        a = new float[6];
        a[0] = 0;
        a[1] = 35;
        a[2] = 30;
        a[3] = 25;
        a[4] = 20;
        a[5] = 15;
        deacce = 150;
        // This later assignment leaves gearMax at 5, replacing the 6 set above.
        gearMax = 5;
        gearMin = 1;
        gear = gearMin;
    }

    public virtual float GetGearRatio()
    {
        // gearPos is 1-based.
        return gearRatio[gearPos - 1];
    }

    public virtual void SetGearPos(int gearPos)
    {
        this.gearPos = gearPos;
    }

    /// <summary>
    /// Top speed in a gear is 2πr × maxEngineSpeed ÷ g ÷ ratio. In gear 1 that is 2.052 × 141.67 /
    /// 3.545 / 3.827 ≈ 21.4 m/s.
    /// </summary>
    public virtual float MaxSpeedAtGearPos(int gearPos)
    {
        return 6.283185f * r * maxEngineSpeed / g / gearRatio[gearPos - 1];
    }

    /// <summary>
    /// Returns the fixed peak figure whatever the engine speed.
    /// </summary>
    public virtual float torque()
    {
        return 392f;
    }

    /// <summary>
    /// Torque is a flat 250 up to 5 rev/s, rises linearly to 392 at peakTorqueSpeed (73.33 rev/s),
    /// falls linearly back to 250 at maxEngineSpeed, and is 0 above that. For example, at 39.17
    /// rev/s the fraction is 0.5, giving 321.
    /// </summary>
    public virtual float torque(float engineSpeed)
    {
        float fraction = 0.0f;
        if (engineSpeed <= 300 / 60f)
        {
            return minTorque;
        }
        else if (300 / 60f < engineSpeed && engineSpeed <= peakTorqueSpeed)
        {
            fraction = (engineSpeed - 300 / 60f) / (peakTorqueSpeed - 300 / 60f);
            return fraction * (peakTorque - minTorque) + minTorque;
        }
        else if (peakTorqueSpeed < engineSpeed && engineSpeed <= maxEngineSpeed)
        {
            fraction = (engineSpeed - peakTorqueSpeed) / (maxEngineSpeed - peakTorqueSpeed);
            return peakTorque - fraction * (peakTorque - minTorque);
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// This is the inverse of MaxSpeedAtGearPos: 20 m/s in gear 1 gives 20 × 3.545 × 3.827 / 2.052
    /// ≈ 132 rev/s.
    /// </summary>
    public virtual float VToEngineSpeed(float v, int gearPos)
    {
        return v * g * gearRatio[gearPos - 1] / (2 * (float) Math.PI * r);
    }
}
