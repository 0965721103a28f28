using System.Collections;

/// <summary>
/// One car of the catalogue, as DRCarInit fills it: figures, prices, paints and the upgrade
/// items of its six parts.
/// </summary>
[System.Serializable]
public class DRCar {
	public int index;
	public string name;
	public string brand;
	public string shortname;
	public int lvl;
	public int cash;
	public int gold;
	public int realcash;
	public int displayseq;
	public int texturecolor;
	
	public float forceMultiplier;
	public float weight;
	public float grip;
	public float engineInertia;
	public float minRPM;
	public float maxRPM;
	public float maxTorque;
	public float maxTorqueRPM;
	public float maxPower;
	public float maxPowerRPM;
	
	public float finalRatio;
	public int gearNumber;
	public float gear1;
	public float gear2;
	public float gear3;
	public float gear4;
	public float gear5;
	public float gear6;
	public float gear7;
	public float gear8;
	
	public int colorNumber;
	// Boxed ints, one per addColor call.
	public ArrayList colors = new ArrayList();
	
	// [part, stage]: the item that takes the part from that stage (0-4) to the next.
	public UpgradeItem[,] upgradeItems = new UpgradeItem[6, 5];
	
	public void addColor(int color)
	{
		colors.Add(color);
	}
	
	/// <summary>
	/// DRCarInit installs the items before it sets realcash, so their cash price, 4% x (stage+1)
	/// of realcash, is set here.
	/// </summary>
	public UpgradeItem getUpdateItem(UpgradType type, int stage)
	{
		UpgradeItem item = upgradeItems[(int)type, stage];
		item.cash = realcash * 4 * (stage + 1) / 100;
		return item;
	}
}
