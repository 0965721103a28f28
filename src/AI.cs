/*
 * Starts this vehicle when a RaceStart message arrives, using the VehicleInterface on the same
 * GameObject, which Start finds and caches.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AI : MonoBehaviour
{
	public VehicleInterface vehicleInterface;
	public bool nitroCalled;
	
	public virtual void Start()
	{
		vehicleInterface = GetComponent<VehicleInterface>();
		Messenger.instance.Listen("RaceStart", this);
	}
	
	public virtual void _RaceStart(MessageRaceStart msg)
	{
		vehicleInterface.StartRace();
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
