/// <summary>
/// Fills a car's upgrade items with one default rule scaled by the car's own figures.
/// </summary>
[System.Serializable]
public class DRDefaultSettings {
	
	/// <summary>
	/// Stage s (0-4) of every part costs s gold, and 4% x (s+1) of realcash: DRCarInit sets
	/// realcash after this call, so DRCar.getUpdateItem fills that price in. ENGINE, TURBO and
	/// INTAKE add 4% x (s+1) of maxPower; BODY takes 1% x (s+1) of the weight and 0.5% x (s+1) of
	/// the grip off; TIRES add 2% x (s+1) of the grip; NITOUS changes no figure (its stage is the
	/// nitrous tier).
	/// </summary>
	public static void installUpgradeItem(DRCar car)
	{
		for (int t = 0; t < 6; t++)
		{
			for (int s = 0; s < 5; s++)
			{
				UpgradType type = (UpgradType)t;
				UpgradeItem item = new UpgradeItem();
				item.gold = s;
				if (type == UpgradType.ENGINE || type == UpgradType.TURBO || type == UpgradType.INTAKE)
					item.deltaPower = (int)(car.maxPower * 4 * (s + 1) / 100);
				else if (type == UpgradType.BODY)
				{
					item.deltaWeight = -(int)(car.weight * (s + 1) / 100);
					item.deltaGrip = -(int)(car.grip * (s + 1) / 200);
				}
				else if (type == UpgradType.TIRES)
					item.deltaGrip = (int)(car.grip * 2 * (s + 1) / 100);
				car.upgradeItems[t, s] = item;
			}
		}
	}
}
