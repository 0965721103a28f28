/*
 * Static registry of DRCar objects keyed by index; re-adding an index replaces the earlier car,
 * and reading an unknown index throws.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class DRCarManager
{
	[NonSerialized]
	private static Dictionary<int, DRCar> cars = new Dictionary<int, DRCar>();
	
	public static DRCar  getCar (int index)
	{
		return cars[index];
	}
	
	public static void  addCar (DRCar car)
	{
		cars[car.index] = car;
	}
}
