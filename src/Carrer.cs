/// <summary>
/// Plain data record for one career task: its ids, level, stage, game type, skill, cash and coin
/// rewards, and car.
/// </summary>
[System.Serializable]
public class Carrer {
  public int taskid;
  public int level;
  public int stage;
  public int gametype;
  public int driverSkill;
  public int bonuscash;
  public int bonuscoins;
  public int afterbounscash;
  public int afterbonuscoins;
  public RealCar car;
  public Carrer() {
  }
}
