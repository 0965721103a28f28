using UnityEngine;

/// <summary>
/// The career: 7 levels of 13 stages each, built from the quick-race tables. Stages 0-3, 4-7 and
/// 8-11 race the level's tier 0, 1 and 2 opponents; stage 12 is the boss (tier 3).
/// </summary>
[System.Serializable]
public class CarrerManager {
	
	[System.NonSerialized]
	private static Carrer[,] carrers;
	
	public static void init()
	{
		QuickRaceOppoentInit.init();
		QuickRaceBonus.Init();
		carrers = new Carrer[7, 13];
		for (int l = 0; l < 7; l++)
		{
			for (int s = 0; s < 13; s++)
			{
				int t = s / 4;
				Carrer c = new Carrer();
				c.car = (RealCar)QuickRaceOppoent.getOppoent(l + 1, t);
				c.driverSkill = c.car.skill;
				c.bonuscash = (int)QuickRaceBonus.getCash(l + 1, t, MILETYPE.MILE_QUARTER);
				c.bonuscoins = QuickRaceBonus.getCoins(l + 1, t, MILETYPE.MILE_QUARTER);
				c.level = l + 1;
				c.stage = s;
				c.taskid = l * 13 + s;
				c.gametype = (int)RACETYPE.CARRER;
				carrers[l, s] = c;
			}
		}
	}
	
	/// <summary>
	/// level is the level index (0-6), stage 0-12.
	/// </summary>
	public static Carrer getOneCarrer(int level, int stage)
	{
		return carrers[level, stage];
	}
	
	/// <summary>
	/// The cash prize of the boss race of career stage `stage`, counted from 1.
	/// </summary>
	public static int getStagePrice(int stage)
	{
		return carrers[stage - 1, 12].bonuscash;
	}
}
