/// <summary>
/// Shows the dealer's cars one at a time, filtered by a brand string, and lets the player step
/// through them, buy one, test-drive it or open the garage. OnEnable rebuilds the list each time
/// the screen is enabled. It collects the display sequence numbers of the matching cars, sorts
/// them, and then adds the cars in that order. The static brand and brandindex outlive the
/// component, so the screen reopens on the last viewed car until resetBrand starts over at index 0.
/// </summary>
[System.Serializable]
public class Brand : UnityEngine.MonoBehaviour {
  public UIImageButton dealerLeftButton;
  public UIImageButton dealerRightButton;
  public UISprite dealerLeftButtonDisable;
  public UISprite dealerRightButtonDisable;
  public UIButton brandGarageButton;
  public UIButton brandTestDriverButton;
  [System.NonSerialized]
  private static int currentIndex;
  [System.NonSerialized]
  private static RealCar currentDisplayCar;
  [System.NonSerialized]
  private static UnityScript.Lang.Array displayCarList;
  [System.NonSerialized]
  private static int brandindex;
  public Brand() {
  }
  [System.NonSerialized]
  private static string brand = "all";
  /// <summary>
  /// Sets the brand filter used by the next OnEnable and puts the view back on the first car of the
  /// list.
  /// </summary>
  public static void  resetBrand(string b) {
    Brand.brand = b;
    Brand.brandindex = 0;
  }
  public virtual void  Awake() {
  }
  public virtual void  Start() {
    this.Init();
  }
  public virtual void  Init() {
  }
  public virtual void  OnEnable() {
    // A player who owns no car sees every brand. Further down, the garage and test-drive buttons
    // are hidden and the first-purchase dialog opens.
    if (MyCarsManager.getCarNumber() == 0) {
      Brand.resetBrand("all");
    }
    displayCarList = new UnityScript.Lang.Array();
    UnityScript.Lang.Array tmpList = new UnityScript.Lang.Array();
    int i = 0;
    displayCarList.Clear();
    // The catalogue is read as cars 0 to 41. The filter "all" keeps every car; any other value
    // keeps only the cars whose brand equals it.
    for (i = 0; i < 42; ++i) {
      DRCar c = DRCarManager.getCar(i);
      if (Brand.brand == "all") {
        tmpList.Push(c.displayseq);
      } else
      if (c.brand == Brand.brand) {
        tmpList.Push(c.displayseq);
      }
    }
    tmpList.Sort();
    int j = 0;
    for (j = 0; j < tmpList.Count; ++j) {
      // This second pass turns the sorted sequence numbers back into cars by matching each number
      // against all 42 cars. Object.Equals compares values, so equal numbers match even though the
      // array holds them as objects.
      for (i = 0; i < 42; ++i) {
        DRCar d = DRCarManager.getCar(i);
        if (System.Object.Equals(d.displayseq, tmpList[j])) {
          displayCarList.Push(new RealCar(d.index));
        }
      }
    }
    this.reset();
    // Reopens on the index that the arrow handlers last saved.
    Brand.currentIndex = Brand.brandindex;
    Brand.currentDisplayCar = (RealCar)displayCarList[Brand.currentIndex];
    new MessageShowCar(Brand.currentDisplayCar.index);
    new MessageCarInfoChange(Brand.currentDisplayCar, true);
    if (MyCarsManager.getCarNumber() == 0) {
      this.brandGarageButton.active = false;
      this.brandTestDriverButton.active = false;
      new MessageShowDialog(DialogType.BUY_FIRST_CAR);
    } else {
      this.brandGarageButton.active = true;
      this.brandTestDriverButton.active = true;
    }
    this.reset();
  }
  public virtual void  reset() {
    if (Brand.currentIndex == 0) {
      this.dealerLeftButton.active = false;
      this.dealerLeftButtonDisable.active = true;
    } else {
      this.dealerLeftButton.active = true;
      this.dealerLeftButtonDisable.active = false;
    }
    // The right arrow turns off on the last car. With a single car in the list, both arrows are
    // disabled.
    if (Brand.currentIndex + 1 == displayCarList.length) {
      this.dealerRightButton.active = false;
      this.dealerRightButtonDisable.active = true;
    } else {
      this.dealerRightButton.active = true;
      this.dealerRightButtonDisable.active = false;
    }
  }
  public virtual void  dealerLeftPressed() {
    if (Brand.currentIndex - 1 < 0) {
      return;
    }
    SoundManager.instance.PlayClick();
    Brand.currentIndex--;
    Brand.currentDisplayCar = (RealCar)displayCarList[Brand.currentIndex];
    // Saved so that the next OnEnable starts on this car.
    Brand.brandindex = Brand.currentIndex;
    this.reset();
    new MessageShowCar(Brand.currentDisplayCar.index);
    new MessageCarInfoChange(Brand.currentDisplayCar, true);
  }
  public virtual void  dealerRightPressed() {
    if (Brand.currentIndex + 1 == displayCarList.length) {
      return;
    }
    SoundManager.instance.PlayClick();
    Brand.currentIndex++;
    Brand.currentDisplayCar = (RealCar)displayCarList[Brand.currentIndex];
    Brand.brandindex = Brand.currentIndex;
    this.reset();
    new MessageShowCar(Brand.currentDisplayCar.index);
    new MessageCarInfoChange(Brand.currentDisplayCar, true);
  }
  public virtual void  back() {
    SoundManager.instance.PlayBack();
    new MessageBack(SceneType.BRAND);
  }
  public virtual void  testDrive() {
    SoundManager.instance.PlayClick();
    // Starts a quarter-mile test drive in which the displayed car is passed as both the player's
    // and the opponent's car.
    GameInfo gameInfo = new GameInfo((int)RACETYPE.TESTDRIVE, MILETYPE.MILE_QUARTER, Brand.currentDisplayCar, Brand.currentDisplayCar, 2, 0, 0);
    new MessageStartGame(gameInfo);
  }
  public virtual void  buyCar() {
    SoundManager.instance.PlayClick();
    // A purchase needs both prices covered: the cash price by cash and the gold price by coins.
    // Otherwise the not-enough-money dialog opens for the same car.
    if (Brand.currentDisplayCar.getCash() <= Money.getCash() && Brand.currentDisplayCar.getGold() <= Money.getCoins()) {
      new MessageShowDialog(DialogType.BUT_CAR, Brand.currentDisplayCar.index);
    } else {
      new MessageShowDialog(DialogType.NOT_ENOUGH_MONEY, Brand.currentDisplayCar.index);
    }
  }
  public virtual void  onGarbageClick() {
    SoundManager.instance.PlayClick();
    new MessageEnterScene(SceneType.GARAGE);
  }
  public virtual void  Main() {
  }
}
