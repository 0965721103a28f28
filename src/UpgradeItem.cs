/// <summary>
/// One upgrade step of a part: its price and what it changes on the car.
/// </summary>
[System.Serializable]
public class UpgradeItem {
	public int cash;
	public int gold;
	public int deltaPower;
	public int deltaWeight;
	public int deltaGrip;
}
