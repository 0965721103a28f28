using UnityEngine;

/// <summary>
/// Drives the Vehicle on the same GameObject from the driver's commands, the way the Vehicle's
/// own auto-shift and replay do. Only the Player-tagged car reports launches and shifts and plays
/// their sounds.
/// </summary>
[System.Serializable]
public class VehicleInterface : MonoBehaviour {
	public Vehicle vehicle;
	
	public virtual void Awake()
	{
		vehicle = GetComponent<Vehicle>();
	}
	
	public virtual void PressThrottle(bool pressed)
	{
		vehicle.throttle = pressed;
	}
	
	/// <summary>
	/// Puts the car from neutral into first, its top gear so far; the launch is perfect (2) within
	/// 1000 rpm of the torque peak, else good (1).
	/// </summary>
	public virtual void StartRace()
	{
		if (vehicle.gear == 0)
			vehicle.gear = vehicle.topGear = 1;
		vehicle.pstart = vehicle.IsStartPerfect();
		if (gameObject.tag == "Player")
			new MessageStartStates(vehicle.pstart ? 2 : 1);
	}
	
	/// <summary>
	/// Rates the shift against the current gear's bands: lower..upper perfect (2), lower2..lower
	/// good (1), above upper late (3), else 0.
	/// </summary>
	public virtual void UpShift()
	{
		if (vehicle.gear < 1 || vehicle.gear >= vehicle.gearNumber)
			return;
		int i = vehicle.gear - 1;
		float rpm = vehicle.rpm;
		int rating = 0;
		if (rpm >= vehicle.optimalShiftRPMlower[i] && rpm <= vehicle.optimalShiftRPMupper[i])
		{
			rating = 2;
			vehicle.pshiftNum++;
		}
		else if (rpm >= vehicle.optimalShiftRPMlower2[i] && rpm < vehicle.optimalShiftRPMlower[i])
			rating = 1;
		else if (rpm > vehicle.optimalShiftRPMupper[i])
			rating = 3;
		vehicle.gear += 1;
		vehicle.topGear = vehicle.topGear <= vehicle.gear ? vehicle.gear : vehicle.topGear;
		vehicle.shiftTime = vehicle.time;
		vehicle.rpmAsync = true;
		vehicle.startAsync = false;
		if (gameObject.tag == "Player")
		{
			new MessageGearShifted(rating);
			SoundManager.instance.PlayUpshift();
		}
	}
	
	public virtual void DownShift()
	{
		if (vehicle.gear <= 1)
			return;
		vehicle.gear -= 1;
		vehicle.shiftTime = vehicle.time;
		vehicle.rpmAsync = true;
		vehicle.startAsync = false;
		if (gameObject.tag == "Player")
			SoundManager.instance.PlayDownshift();
	}
	
	public virtual void Nitro()
	{
		if (!vehicle.nitroAvailable)
			return;
		vehicle.nitroAvailable = false;
		vehicle.nitro = true;
		vehicle.nitroStartTime = vehicle.time;
		if (gameObject.tag == "Player")
			SoundManager.instance.PlayNitro();
	}
}
