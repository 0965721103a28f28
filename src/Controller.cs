/*
 * Turns player input messages into vehicle commands. Start caches the VehicleInterface on the same
 * GameObject and subscribes to button, throttle, race-start and end-line messages, each handled by
 * a method named after the message with a leading underscore. Once ReachEndLine arrives, throttle
 * and button input is ignored, and only Start clears that flag again.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Controller : MonoBehaviour
{
	public VehicleInterface vehicleInterface;
	public bool endlineReached;
	
	public virtual void Start()
	{
		vehicleInterface = GetComponent<VehicleInterface>();
		Messenger.instance.Listen("ButtonClick", this);
		Messenger.instance.Listen("ThrottleDown", this);
		Messenger.instance.Listen("ThrottleUp", this);
		Messenger.instance.Listen("RaceStart", this);
		Messenger.instance.Listen("ReachEndLine", this);
		endlineReached = false;
	}
	
	public virtual void _ReachEndLine()
	{
		endlineReached = true;
	}
	
	public virtual void _RaceStart(MessageRaceStart msg)
	{
		vehicleInterface.StartRace();
	}
	
	public virtual void _ThrottleDown(MessageThrottleDown msg)
	{
		if(endlineReached)
		{
			return;
		}
		vehicleInterface.PressThrottle(true);
	}
	
	public virtual void _ThrottleUp(MessageThrottleUp msg)
	{
		if(endlineReached)
		{
			return;
		}
		vehicleInterface.PressThrottle(false);
	}
	
	public virtual void _ButtonClick(MessageButtonClick msg)
	{
		if(endlineReached)
		{
			return;
		}
		// Button names are matched exactly, so any other name, or different letter case, does
		// nothing.
		if("UpShift" == msg.name)
		{
			vehicleInterface.UpShift();
		}
		else if("DownShift" == msg.name)
		{
			vehicleInterface.DownShift();
		}
		else if("Nitro" == msg.name)
		{
			vehicleInterface.Nitro();
		}
	}
	
	public virtual void Main()
	{
	}
}
