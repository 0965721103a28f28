/// <summary>
/// Runs the race HUD. Each frame, Update copies the player Vehicle's speed, gear, rpm, time, track
/// progress, nitro and wheel spin into NGUI widgets. It also runs the start-light countdown begun
/// by the first throttle press and colours the shift lamp by rpm band. Init finds the Player- and
/// Opponent-tagged vehicles, picks the tachometer scale, places the red and green band arcs and
/// subscribes to race messages. The rpm dial is a half circle, so rpm values become angles out of
/// 180 degrees. getFillRate turns those angles into slider fill through the map1/map2 table that
/// Awake builds; Start calls Init afterwards, once the table is ready.
/// </summary>
[System.Serializable]
public class GameUI : UnityEngine.MonoBehaviour {
  [System.NonSerialized]
  public static GameUI instance;
  [System.NonSerialized]
  public static int instanceCount;
  public UISprite zhen;
  public UISlider opp;
  public UISlider me;
  public UISlider niroProgress;
  public UIButton niroBg;
  public UIButton throttle;
  public UISprite gearSprite;
  public UISprite mph1Sprite;
  public UISprite mph2Sprite;
  public UISprite mph3Sprite;
  public UILabel time;
  public UnityEngine.GameObject ResultScene;
  public UnityEngine.GameObject UIScene;
  public UnityEngine.GameObject ENVIRONMENT;
  public UISprite redGreenLight;
  public UISprite hint;
  public UISprite result;
  public UISprite deng;
  public UISprite slip;
  public UISprite timeLabel;
  public UnityEngine.GameObject topPanel;
  public UISprite clock;
  public UISprite hand1;
  public UISprite hand2;
  /// <summary>
  /// Copied from the player's maxRPM in Init. It is the start of the red band and the upper cap for
  /// the green and blue bands.
  /// </summary>
  private float maxRpm;
  private float rpmRotate;
  private int mph;
  public Vehicle playerVehicle;
  public Vehicle opponentVehicle;
  private float nitroP;
  public UIPanel mainPanel;
  public UIPanel tapPanel;
  /// <summary>
  /// The rpm shown at the far end of the dial's 180 degrees, chosen in Init from maxRpm.
  /// </summary>
  private float displayMaxRPM;
  public UISprite whiteBg;
  public UISlider greenLabel;
  public UISlider redLabel;
  public UISlider blueLabel;
  /// <summary>
  /// The rotation last applied to each band. Transform.Rotate is relative, so the next call rotates
  /// only by the difference.
  /// </summary>
  private float greenrpmRotate;
  private float bluerpmRotate;
  private int minBlue;
  private int maxBlue;
  private int minGreen;
  private int maxGreen;
  private int minRed;
  private int maxRed;
  /// <summary>
  /// The gear the bands were last computed for. It starts at 0, which Update treats as the
  /// pre-launch state.
  /// </summary>
  private int oldGear;
  private int rpmNow;
  /// <summary>
  /// Cleared by _ReachEndLine, which freezes everything in Update after the Escape check.
  /// </summary>
  private bool needUpdate;
  private UnityEngine.GameObject diaog;
  private bool hasDengStart;
  private bool isStart;
  private float deltaTime;
  private int dengIndex;
  private float hintStartTime;
  private bool isShowHint;
  private bool isFirstTime;
  private int nowmph;
  private int gearn;
  private float meProgressValue;
  private float oppProgressValue;
  /// <summary>
  /// Seconds per fps sample; the constructor sets it to 2.
  /// </summary>
  public float updateInterval;
  private float accum;
  private int frames;
  private float timeleft;
  private bool calFps;
  /// <summary>
  /// cc sums the average fps of each finished interval and cf counts those intervals; _GameFinish
  /// divides one by the other.
  /// </summary>
  private int cc;
  private int cf;
  public GameUI() {
    this.needUpdate = true;
    this.updateInterval = 2f;
  }
  [System.NonSerialized]
  public static UnityScript.Lang.Array map1;
  [System.NonSerialized]
  public static UnityScript.Lang.Array map2;
  public virtual void  Update() {
    bool f = true;
    if (this.calFps == f) {
      this.timeleft -= UnityEngine.Time.deltaTime;
      // timeScale/deltaTime is the frame rate of this frame. At a steady 60 fps, a 2 s interval
      // has 120 frames, accum is about 7200, and 60 is added to cc.
      this.accum += UnityEngine.Time.timeScale / UnityEngine.Time.deltaTime;
      ++this.frames;
      if (this.timeleft <= 0) {
        this.cc += (int)(this.accum / this.frames);
        ++this.cf;
        this.timeleft = this.updateInterval;
        this.accum = 0;
        this.frames = 0;
      }
    }
    // Escape opens the pause dialog. It is created from Resources only once and reused afterwards,
    // and this check still runs after the race has ended.
    if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape)) {
      if (this.diaog == null) {
        this.diaog = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("scene/GameDialog"));
      }
      this.diaog.active = true;
    }
    if (!this.needUpdate) {
      return;
    }
    // A launch or shift hint stays up for 1.2 s after the handler that showed it reset
    // hintStartTime.
    if (this.isShowHint == f) {
      this.hintStartTime += UnityEngine.Time.deltaTime;
      if (this.hintStartTime > 1.2f) {
        this.hintStartTime = 0;
        this.isShowHint = false;
        this.hint.active = false;
      }
    }
    // Counts whole seconds from the first throttle press. Ticks 1 to 3 switch to deng2, deng3 and
    // deng4; the fourth tick destroys the light and shows the top panel and timer.
    if (this.isStart == f) {
      this.deltaTime += UnityEngine.Time.deltaTime;
      if (this.deltaTime > 1) {
        ++this.dengIndex;
        // Subtracting one second instead of zeroing keeps the leftover fraction, so the ticks stay
        // one second apart.
        --this.deltaTime;
        if (this.dengIndex == 1) {
          this.redGreenLight.spriteName = "deng2";
          this.redGreenLight.MarkAsChanged();
        } else if (this.dengIndex == 2) {
          this.redGreenLight.spriteName = "deng3";
          this.redGreenLight.MarkAsChanged();
        } else if (this.dengIndex == 3) {
          this.redGreenLight.spriteName = "deng4";
          this.redGreenLight.MarkAsChanged();
        } else {
          NGUITools.DestroyImmediate(this.redGreenLight);
          this.isStart = false;
          this.topPanel.active = true;
          this.timeLabel.active = true;
          this.time.active = true;
        }
      }
    }
    // The digit, gear and needle widgets are refreshed only when the value changes.
    if (this.nowmph != this.playerVehicle.mph) {
      this.setMph((int)this.playerVehicle.mph);
      this.nowmph = (int)this.playerVehicle.mph;
    }
    if (this.gearn != this.playerVehicle.gear) {
      this.setGearSprite(this.playerVehicle.gear);
      this.gearn = this.playerVehicle.gear;
    }
    if (this.rpmNow != this.playerVehicle.rpm) {
      this.rpmNow = (int)this.playerVehicle.rpm;
      this.setRpm(this.playerVehicle.rpm);
    }
    // Flooring to hundredths before formatting truncates, so 12.349 shows as 12.34 rather than
    // 12.35.
    this.time.text = string.Empty + (UnityEngine.Mathf.Floor(this.playerVehicle.time * 100) / 100f).ToString("F2");
    // Each car's progress is the distance covered divided by its track length, with 1 meaning the
    // end of the track.
    float myrate = this.playerVehicle.s / this.playerVehicle.totalLength;
    float opprate = this.opponentVehicle.s / this.opponentVehicle.totalLength;
    this.meProgressValue = myrate;
    this.setMe(myrate);
    this.oppProgressValue = opprate;
    this.setOpp(opprate);
    if (this.playerVehicle.nitroAvailable) {
      this.nitroP = 1;
    } else {
      // After launch the nitro bar drains linearly. With a 3 s duration and 1.5 s elapsed since
      // nitroStartTime, it reads 1 - 0.5 = 0.5.
      this.nitroP = 1 - UnityEngine.Mathf.Clamp01((this.playerVehicle.time - this.playerVehicle.nitroStartTime) / this.playerVehicle.nitroDuration);
    }
    // At 0 the slider is not written, so it keeps its last positive value.
    if (!(this.nitroP <= 0)) {
      this.niroProgress.sliderValue = this.nitroP;
    }
    if (this.playerVehicle.wheelSpin == f) {
      if (!this.slip.active) {
        this.slip.active = true;
      }
    } else
    if (this.slip.active == f) {
      this.slip.active = false;
    }
    // On a gear change the bands are rebuilt for that gear, with table index gear - 1, so gear 1
    // reads entry 0. Green runs from optimalShiftRPMlower to optimalShiftRPMupper. Blue runs from
    // optimalShiftRPMlower2 up to where green starts. Both are capped at maxRpm.
    if (this.oldGear != this.playerVehicle.gear) {
      if ((double)this.playerVehicle.gear > 0 && !this.blueLabel.active) {
        this.blueLabel.active = true;
      }
      this.rotaRed2((float)this.minRed, (float)this.maxRed);
      this.minGreen = (int)this.playerVehicle.optimalShiftRPMlower[this.playerVehicle.gear - 1];
      this.maxGreen = (int)this.playerVehicle.optimalShiftRPMupper[this.playerVehicle.gear - 1];
      if (!(this.maxGreen <= this.maxRpm)) {
        this.maxGreen = (int)this.maxRpm;
      }
      if (!(this.minGreen <= this.maxRpm)) {
        this.minGreen = (int)this.maxRpm;
      }
      this.rotaGreen((float)this.minGreen, (float)this.maxGreen);
      this.minBlue = (int)this.playerVehicle.optimalShiftRPMlower2[this.playerVehicle.gear - 1];
      this.maxBlue = (int)this.playerVehicle.optimalShiftRPMlower[this.playerVehicle.gear - 1];
      if (!(this.maxBlue <= this.maxRpm)) {
        this.maxBlue = (int)this.maxRpm;
      }
      if (!(this.minBlue <= this.maxRpm)) {
        this.minBlue = (int)this.maxRpm;
      }
      this.rotaBlue((float)this.minBlue, (float)this.maxBlue);
      this.oldGear = this.playerVehicle.gear;
      // The throttle button is shown only in gear 0.
      if (this.oldGear != 0) {
        this.throttle.active = false;
      } else {
        this.throttle.active = true;
      }
    }
    // In gear 0 the lamp uses only the green launch band from Init and red. In a gear, blue is
    // checked before green. With bands 4000-5000 and 5000-6000 and maxRpm 7000, 5000 rpm shows
    // blue, 5500 green, 6500 nothing and 7000 red.
    if (this.oldGear == 0)
    if (this.rpmNow >= this.minGreen && this.rpmNow <= this.maxGreen) {
      this.deng.active = true;
      this.deng.spriteName = "d-green";
      this.deng.MarkAsChanged();
    } else
    if (this.rpmNow >= this.minRed) {
      this.deng.active = true;
      this.deng.spriteName = "d-red";
      this.deng.MarkAsChanged();
    } else {
      this.deng.active = false;
    } else
    if (this.rpmNow >= this.minBlue && this.rpmNow <= this.maxBlue) {
      this.deng.active = true;
      this.deng.spriteName = "d-blue";
      this.deng.MarkAsChanged();
    } else
    if (this.rpmNow >= this.minGreen && this.rpmNow <= this.maxGreen) {
      this.deng.active = true;
      this.deng.spriteName = "d-green";
      this.deng.MarkAsChanged();
      // On a first run, the upshift hand hint appears the first time rpm enters the green band.
      if (this.isFirstTime && !this.hand2.active) {
        this.hand2.active = true;
      }
    } else
    if (this.rpmNow >= this.minRed) {
      this.deng.active = true;
      this.deng.spriteName = "d-red";
      this.deng.MarkAsChanged();
    } else {
      this.deng.active = false;
    }
  }
  /// <summary>
  /// Builds the angle-to-fill table in 9-degree steps from 0 to 144, then one point at 180.
  /// Clearing first matters because the static lists outlive this component.
  /// </summary>
  public virtual void  Awake() {
    map1.Clear();
    map2.Clear();
    this.Push(0, 0.3f);
    this.Push(9, 0.347f);
    this.Push(18, 0.388f);
    this.Push(27, 0.429f);
    this.Push(36, 0.47f);
    this.Push(45, 0.511f);
    this.Push(54, 0.552f);
    this.Push(63, 0.592f);
    this.Push(72, 0.634f);
    this.Push(81, 0.662f);
    this.Push(90, 0.703f);
    this.Push(99, 0.744f);
    this.Push(108, 0.78f);
    this.Push(117, 0.821f);
    this.Push(126, 0.854f);
    this.Push(135, 0.887f);
    this.Push(144, 0.92f);
    this.Push(180, 1);
  }
  public virtual void  Push(float angle, float v) {
    map1.Push(angle);
    map2.Push(v);
  }
  /// <summary>
  /// Interpolates linearly between the table's neighbouring points. For example, 30 degrees lies
  /// between 27 (0.429) and 36 (0.47), giving 0.429 + 0.041 × 3/9 ≈ 0.443. Negative angles count as
  /// 0 and angles above 180 become 179.
  /// </summary>
  public virtual float  getFillRate(float angle) {
    if (!(angle >= 0)) {
      angle = 0;
    }
    if (!(angle <= 180)) {
      angle = 179;
    }
    int count = map1.Count;
    for (int i = 0; i < count - 1; ++i) {
      float v1a = (float)map1[i];
      float v1b = (float)map1[i + 1];
      float v2a = (float)map2[i];
      float v2b = (float)map2[i + 1];
      if (angle < v1b) {
        return v2a + (v2b - v2a) * (angle - v1a) / (v1b - v1a);
      }
    }
    return 0;
  }
  /// <summary>
  /// Init runs here, after Awake has filled the table that rotaRed2 and rotaGreen read.
  /// </summary>
  public virtual void  Start() {
    this.Init();
    this.timeleft = this.updateInterval;
  }
  public virtual void  Init() {
    this.hint.active = false;
    this.result.active = false;
    this.diaog = null;
    this.rpmRotate = 90;
    this.greenrpmRotate = 0;
    this.bluerpmRotate = 0;
    this.oldGear = 0;
    // A stored "ft" of 0 marks a first run, which turns on the hand hints and fps sampling. upGear
    // writes 1.
    int isFirst = UnityEngine.PlayerPrefs.GetInt("ft", 0);
    if (isFirst == 0) {
      this.isFirstTime = true;
      this.hand1.active = true;
      this.hand2.active = false;
      this.calFps = true;
    } else {
      this.isFirstTime = false;
      this.hand1.active = false;
      this.hand2.active = false;
      this.calFps = false;
    }
    // This needs scene objects tagged Player and Opponent, each carrying a Vehicle component.
    this.playerVehicle = (Vehicle)UnityEngine.GameObject.FindWithTag("Player").GetComponent("Vehicle");
    this.opponentVehicle = (Vehicle)UnityEngine.GameObject.FindWithTag("Opponent").GetComponent("Vehicle");
    this.maxRpm = this.playerVehicle.maxRPM;
    // The dial top is the next 1000 step above maxRpm, with at least 1000 rpm to spare, and never
    // more than 10000. For example, maxRPM 7500 gives 9000 and the cicle9 background.
    if (!(this.maxRpm > 6000)) {
      this.displayMaxRPM = 7000;
    } else
    if (!(this.maxRpm > 7000)) {
      this.displayMaxRPM = 8000;
    } else
    if (!(this.maxRpm > 8000)) {
      this.displayMaxRPM = 9000;
    } else
    if (!(this.maxRpm > 9000)) {
      this.displayMaxRPM = 10000;
    } else {
      this.displayMaxRPM = 10000;
    }
    if (this.displayMaxRPM == 7000) {
      this.whiteBg.spriteName = "cicle7";
    } else
    if (this.displayMaxRPM == 8000) {
      this.whiteBg.spriteName = "cicle8";
    } else
    if (this.displayMaxRPM == 9000) {
      this.whiteBg.spriteName = "cicle9";
    } else
    if (this.displayMaxRPM == 10000) {
      this.whiteBg.spriteName = "cicle10";
    } else {
      this.whiteBg.spriteName = "cicle10";
    }
    this.whiteBg.MarkAsChanged();
    this.minBlue = 0;
    this.maxBlue = 0;
    // The launch green band is maxTorqueRPM ± 1000, with the top capped at maxRpm. For example,
    // 4500 gives 3500-5500.
    this.minGreen = (int)(this.playerVehicle.maxTorqueRPM - 1000);
    this.maxGreen = (int)(this.playerVehicle.maxTorqueRPM + 1000);
    if (!(this.maxGreen <= this.maxRpm)) {
      this.maxGreen = (int)this.maxRpm;
    }
    // Red covers everything from maxRpm to the top of the dial.
    this.minRed = (int)this.maxRpm;
    this.maxRed = (int)this.displayMaxRPM;
    this.rotaRed2((float)this.minRed, (float)this.maxRed);
    this.rotaGreen((float)this.minGreen, (float)this.maxGreen);
    this.blueLabel.active = false;
    if (this.playerVehicle.hasNitro) {
      this.niroProgress.active = true;
      this.niroBg.active = true;
    } else {
      this.niroProgress.active = false;
      this.niroBg.active = false;
    }
    this.hasDengStart = false;
    this.isStart = false;
    this.deltaTime = 0;
    this.dengIndex = 0;
    this.hintStartTime = 0;
    this.isShowHint = false;
    // The handlers below carry these message names with a leading underscore.
    Messenger.instance.Listen("ReachEndLine", this.gameObject);
    Messenger.instance.Listen("GameFinish", this.gameObject);
    Messenger.instance.Listen("StartStates", this.gameObject);
    Messenger.instance.Listen("GearShifted", this.gameObject);
    Messenger.instance.Listen("ShowEnd", this.gameObject);
  }
  public virtual void  _ShowEnd(MessageShowEnd msg) {
    this.mainPanel.active = true;
    this.tapPanel.active = false;
    this.mainPanel.Refresh();
  }
  /// <summary>
  /// Stops the per-frame HUD and writes the final time. A win keeps the current result sprite; a
  /// loss switches it to "you-lose".
  /// </summary>
  public virtual void  _ReachEndLine(MessageReachEndLine msg) {
    bool win = true;
    this.needUpdate = false;
    this.time.text = string.Empty + (UnityEngine.Mathf.Floor(this.playerVehicle.time * 100) / 100f).ToString("F2");
    this.result.active = true;
    if (msg.win == win) {
    } else {
      this.result.spriteName = "you-lose";
      this.result.MakePixelPerfect();
      this.result.MarkAsChanged();
    }
  }
  public virtual void  _GameFinish(MessageGameFinish msg) {
    if (this.diaog != null) {
      this.diaog.active = false;
    }
    this.ResultScene.active = true;
    if (this.calFps) {
      // On a first run, if the average sampled frame rate is below 50, a settings hint dialog is
      // raised.
      float fps = (float)this.cc / this.cf;
      if (!(fps >= 50)) {
        MessageShowDialog instance = new MessageShowDialog(DialogType.HINT_SETTINGS);
      }
    }
    this.UIScene.active = false;
    this.ENVIRONMENT.active = false;
  }
  /// <summary>
  /// State 0 hides the hint, 1 shows good-launch and 2 shows perfect-launch. Update hides a shown
  /// hint after 1.2 s.
  /// </summary>
  public virtual void  _StartStates(MessageStartStates msg) {
    if (msg.state == 0) {
      this.hint.active = false;
      this.hintStartTime = 0;
      this.isShowHint = false;
    } else {
      this.hint.active = true;
      if (msg.state == 1) {
        this.hint.spriteName = "good-launch";
      } else
      if (msg.state == 2) {
        this.hint.spriteName = "perfect-launch";
      }
      this.hint.MakePixelPerfect();
      this.hint.MarkAsChanged();
      this.hintStartTime = 0;
      this.isShowHint = true;
    }
  }
  /// <summary>
  /// Works like _StartStates, but for shifts, with state 3 showing last-shift.
  /// </summary>
  public virtual void  _GearShifted(MessageGearShifted msg) {
    if (msg.state == 0) {
      this.hint.active = false;
      this.hintStartTime = 0;
      this.isShowHint = false;
    } else {
      this.hint.active = true;
      if (msg.state == 1) {
        this.hint.spriteName = "good-shift";
      } else
      if (msg.state == 2) {
        this.hint.spriteName = "perfect-shift";
      } else
      if (msg.state == 3) {
        this.hint.spriteName = "last-shift";
      }
      this.hint.MakePixelPerfect();
      this.hint.MarkAsChanged();
      this.hintStartTime = 0;
      this.isShowHint = true;
    }
  }
  /// <summary>
  /// Converts the band width into degrees and then into fill, and rotates the band so that it lines
  /// up with mar. For example, with a 8000 dial and a 5000-6000 band, the share is 0.125, which is
  /// 22.5 degrees, fill ≈ 0.4085 and a rotation of 45 degrees.
  /// </summary>
  public virtual void  rotaBlue(float mir, float mar) {
    float share = (mar - mir) / this.displayMaxRPM;
    float blueDegree = share * 180;
    this.blueLabel.sliderValue = this.getFillRate(blueDegree);
    float needRotate = (1 - mar / this.displayMaxRPM) * 180;
    this.blueLabel.transform.Rotate(new UnityEngine.Vector3(0, 0, -1 * this.bluerpmRotate + needRotate));
    this.bluerpmRotate = needRotate;
  }
  public virtual void  rotaGreen(float mir, float mar) {
    float share = (mar - mir) / this.displayMaxRPM;
    float greenDegree = share * 180;
    this.greenLabel.sliderValue = this.getFillRate(greenDegree);
    float needRotate = (1 - mar / this.displayMaxRPM) * 180;
    this.greenLabel.transform.Rotate(new UnityEngine.Vector3(0, 0, -1 * this.greenrpmRotate + needRotate));
    this.greenrpmRotate = needRotate;
  }
  /// <summary>
  /// Only sets the fill; the red band is never rotated.
  /// </summary>
  public virtual void  rotaRed2(float mir, float mar) {
    float share = (mar - mir) / this.displayMaxRPM;
    float redDegree = share * 180;
    this.redLabel.sliderValue = this.getFillRate(redDegree);
  }
  /// <summary>
  /// Sets the red fill to one minus share/90/0.0174532924. For example, share 0.9 gives about 1 -
  /// 0.573 = 0.427.
  /// </summary>
  public virtual void  rotaRed(float mir, float mar) {
    float share = 1 - (mar - mir) / this.displayMaxRPM;
    float fill = share / 90 / 0.0174532924f;
    fill = 1 - fill;
    float rate = share * 0.0174532924f / UnityEngine.Mathf.PI * 2;
    float angle = UnityEngine.Mathf.Clamp01(rate);
    angle = 1f - angle;
    angle *= 1.5707963705063f;
    this.redLabel.sliderValue = fill;
  }
  public virtual void  OnEnable() {
  }
  /// <summary>
  /// Opens the same lazily created dialog as the Escape key.
  /// </summary>
  public virtual void  pause() {
    if (this.diaog == null) {
      this.diaog = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("scene/GameDialog"));
    }
    this.diaog.active = true;
  }
  /// <summary>
  /// Sends the Nitro click only while nitro is still available.
  /// </summary>
  public virtual void  niro() {
    if (this.playerVehicle.nitroAvailable) {
      MessageButtonClick instance = new MessageButtonClick("Nitro");
    }
  }
  /// <summary>
  /// The first press starts the start-light countdown at deng1. Every press sends a throttle-down
  /// message.
  /// </summary>
  public virtual void  throttlePressed() {
    if (!this.hasDengStart) {
      this.hasDengStart = true;
      this.isStart = true;
      this.redGreenLight.active = true;
      this.redGreenLight.spriteName = "deng1";
      this.redGreenLight.MarkAsChanged();
      this.dengIndex = 0;
    }
    if (this.isFirstTime) {
      this.hand1.active = false;
    }
    MessageThrottleDown instance = new MessageThrottleDown();
  }
  public virtual void  throttleRelease() {
    MessageThrottleUp instance = new MessageThrottleUp();
  }
  /// <summary>
  /// The first upshift ends first-run mode and saves "ft" = 1, so later races skip the hints and
  /// fps sampling.
  /// </summary>
  public virtual void  upGear() {
    if (this.isFirstTime) {
      this.isFirstTime = false;
      this.hand2.active = false;
      UnityEngine.PlayerPrefs.SetInt("ft", 1);
      UnityEngine.PlayerPrefs.Save();
    }
    MessageButtonClick instance = new MessageButtonClick("UpShift");
  }
  public virtual void  downGear() {
    MessageButtonClick instance = new MessageButtonClick("DownShift");
  }
  /// <summary>
  /// Gear sprites are named g0 to g9. Gears outside that range leave the sprite unchanged.
  /// </summary>
  public virtual void  setGearSprite(int gear) {
    string gearName = "g";
    if (gear >= 0 && gear <= 9) {
      gearName = gearName + gear;
      this.gearSprite.spriteName = gearName;
      this.gearSprite.MarkAsChanged();
    }
  }
  public virtual void  setOpp(float f) {
    this.opp.sliderValue = f;
  }
  public virtual void  setMe(float f) {
    this.me.sliderValue = f;
  }
  public virtual void  setNiroProgress(float f) {
    this.niroProgress.sliderValue = f;
  }
  /// <summary>
  /// Splits the speed into hundreds, tens and ones, so 137 shows 1, 3, 7. A hundreds value above 9
  /// is ignored by setMphSprite and leaves that digit as it was.
  /// </summary>
  public virtual void  setMph(int m) {
    this.mph = m;
    this.setMphSprite(this.mph / 100, this.mph1Sprite);
    this.setMphSprite(this.mph / 10 % 10, this.mph2Sprite);
    this.setMphSprite(this.mph % 10, this.mph3Sprite);
  }
  public virtual void  setMphSprite(int m, UISprite sprite) {
    string gearName = "g";
    if (m >= 0 && m <= 9) {
      gearName = gearName + m;
      sprite.spriteName = gearName;
      sprite.MarkAsChanged();
    }
  }
  /// <summary>
  /// Maps rpm to a needle angle from -90 at 0 rpm to +90 at displayMaxRPM, and rotates by the
  /// previous angle minus the new one. Init's starting rpmRotate of 90 turns the needle 180 degrees
  /// on a first call at 0 rpm.
  /// </summary>
  public virtual void  setRpm(float rpm) {
    float share = rpm / this.displayMaxRPM;
    float zhenDegree = share * 180;
    float final = -90 + zhenDegree;
    float needRotate = this.rpmRotate - final;
    this.rpmRotate = final;
    this.zhen.transform.Rotate(new UnityEngine.Vector3(0, 0, needRotate));
  }
  public virtual void  Main() {
  }
  /// <summary>
  /// Creates the shared tables before any Awake clears and fills them.
  /// </summary>
  static GameUI() {
    GameUI.map1 = new UnityScript.Lang.Array();
    GameUI.map2 = new UnityScript.Lang.Array();
  }
}
