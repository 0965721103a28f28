/*
 * Shows the stats panel for one car: power, weight and grip bars with their numbers, the name, the
 * price or cost, and the level with XP progress. It listens for CarInfoChange and CarInfoUpgrade.
 * A change stores the car and redraws it from its base values; an upgrade preview overlays deltas,
 * with an indicator sprite, colored delta text and a second slider marking the old or new value.
 * resetUpgrad reads currentDisplayCar, so a CarInfoChange must arrive before any CarInfoUpgrade.
 * Bars are scaled against fixed maxima of 1400 power, 4300 weight and 18000 grip.
 */
using UnityEngine;

public class Info : MonoBehaviour{
    
    [System.NonSerialized]
    public static Coins instance;
    
    [System.NonSerialized]
    public static int instanceCount;
    
    public UISprite coinLabel;
    public UILabel price;
    public UISlider priceProgress;
    public UISprite levelNumber;
    
    public UILabel powerNumber;
    
    public UISlider powerProgress;
    
    public UISlider powerDownProgress;
    
    public UISlider powerUpProgress;
    
    public UISprite powerInd;
    
    public UILabel powerDeltaNumber;
    
    public UISlider weightProgress;
    
    public UISlider weightDownProgress;

    public UISlider weightUpProgress;

    public UILabel weightNumber;

    public UISprite weightInd;

    public UILabel weightDeltaNumber;

    public UISlider gripProgress;

    public UISlider gripDownProgress;

    public UISlider gripUpProgress;

    public UILabel gripNumber;

    public UISprite gripInd;

    public UILabel gripDeltaNumber;

    public UILabel carname;

    /// <summary>
    /// Set only by _CarInfoChange; every redraw reads it.
    /// </summary>
    private RealCar currentDisplayCar;

    public Info(){}


    static Info(){}


    public virtual  void Awake (){
        
        print("Info Message Awake...........................");
        // Registers this object for both message names on the shared Messenger.
        Messenger.instance.Listen("CarInfoChange" , gameObject);
        Messenger.instance.Listen("CarInfoUpgrade" , gameObject);
    }
    

    public virtual  void Start () {
        Init();
    }
    

    public virtual  void Init () {
        
        print("Info MessageInit...........................");
        Messenger.instance.Listen("CarInfoChange" , gameObject);
        Messenger.instance.Listen("CarInfoUpgrade" , gameObject);

    }
    

    public virtual  void OnEnable (){}
    

    /// <summary>
    /// msg.isbrand decides how the price is shown in resetCarInfo.
    /// </summary>
    public virtual  void _CarInfoChange (MessageCarInfoChange msg) {

        currentDisplayCar = msg.car;

        resetCarInfo(msg.isbrand);
    }
    

    public virtual  void _CarInfoUpgrade (MessageCarInfoUpgrade msg) {

        resetUpgrad(msg.power , msg.weight , msg.grip);
    }
    

    /// <summary>
    /// Hides every delta visual first, so an earlier upgrade preview does not stay on screen. For
    /// example, power 700 sets the power slider to 700 / 1400 = 0.5.
    /// </summary>
    public virtual  void resetCarInfo (bool isbrand) {

        powerInd.active = false;
        powerDeltaNumber.active = false;
        powerDownProgress.active = false;
        powerUpProgress.active = false;
        
        weightInd.active = false;
        weightDeltaNumber.active = false;
        weightDownProgress.active = false;
        weightUpProgress.active = false;
        
        gripInd.active = false;
        gripDeltaNumber.active = false;
        gripDownProgress.active = false;
        gripUpProgress.active = false;
        
        powerProgress.sliderValue = currentDisplayCar.power / 1400.0F ;
        powerNumber.text = string.Empty + currentDisplayCar.power.ToString("F0");
        
        weightProgress.sliderValue =  currentDisplayCar.weight / 4300.0F;
        weightNumber.text = string.Empty + currentDisplayCar.weight.ToString("F0");
        
        gripProgress.sliderValue = currentDisplayCar.grip / 18000.0F;
        gripNumber.text = string.Empty + currentDisplayCar.grip.ToString("F0");
        
        carname.text = string.Empty + currentDisplayCar.car.shortname;
        
        SceneType currentScene =  (SceneType)GameController.getNowScene();
        
        // In brand listings, a car with gold > 0 shows its gold cost with the coin icon; otherwise
        // it shows its cash cost with "$ ".
        if(isbrand){

                if(currentDisplayCar.car.gold > 0)
                {
                    price.text = string.Empty + currentDisplayCar.car.gold;
                    coinLabel.active = true;
                }
                else
                {
                    price.text = "$ " + currentDisplayCar.car.cash;
                    coinLabel.active = false;
                }
        }
    else
         {
            // Outside brand listings, the car's own price is shown.
            price.text = "$ " + currentDisplayCar.price;
            coinLabel.active = false;
        }
        
        setLevel(currentDisplayCar.level);
        
        // The car's price serves as its XP. Progress is measured between the threshold of level -
        // 1 and that of level, so level must be at least 1 and LevelManager.init must have run.
        // Example: level 2 and price 55000 give (55000 - 30000) / (80000 - 30000) = 0.5.
        int currentLevelXp = (int)LevelManager.get_xp_from_level(currentDisplayCar.level -1 );
        int nextLevelXp = (int)LevelManager.get_xp_from_level(currentDisplayCar.level);
        
        float currentCarXp = currentDisplayCar.price - currentLevelXp;
        float needXp = nextLevelXp - currentLevelXp;
        float realProgress = currentCarXp / needXp ;
        
        priceProgress.sliderValue = realProgress ;
    }
    

    /// <summary>
    /// Levels 0 to 9 map to sprites "l0" to "l9"; any other level leaves the sprite unchanged.
    /// </summary>
    public virtual  void setLevel (int level) {
        
        string spriteName = "l";

        if( level >= 0 && level <= 9)
        {
            spriteName += level ;
            
            levelNumber.spriteName = spriteName;
            
            levelNumber.MarkAsChanged();
        }
    }
    

    /// <summary>
    /// Each stat is handled on its own. A zero delta restores the base display. A nonzero delta
    /// shows base + delta with its delta text. The main slider holds the lower of the two values,
    /// and an extra slider marks the higher one.
    /// </summary>
    public virtual  void resetUpgrad (int dp , int dw  , int dg) {
        
        if(dp == 0)
        {
            powerInd.active = false;
            
            powerDeltaNumber.active = false;
            
            powerProgress.sliderValue = currentDisplayCar.power / 1400.0F;
            
            powerNumber.text = string.Empty + currentDisplayCar.power.ToString("F0");
            powerDownProgress.active = false;
            powerUpProgress.active = false;
        }
        else
        {
            powerInd.active = true;
            
            powerDeltaNumber.active = true;
            
            // The sum is cast to int, so any fraction is dropped before display.
            int truePower = (int)(currentDisplayCar.power + dp) ;
            
            powerNumber.text = string.Empty + truePower.ToString("F0");
            
            powerDeltaNumber.text = string.Empty + dp;
            
            // For power, a gain is shown green with "sheng". Example: power 700, dp +70 gives a
            // main slider of 0.5 and an up slider of 770 / 1400 = 0.55.
            if(dp > 0)
            {
                
                powerInd.spriteName = "sheng";
                
                powerDeltaNumber.color = new Color(0.1529F , 0.9568F , 0);
                
                powerDownProgress.active = false;
                
                powerUpProgress.active = true;
                
                powerProgress.sliderValue = currentDisplayCar.power / 1400.0F;
                powerUpProgress.sliderValue = truePower / 1400.0F;
            }
            else
            {
                // On a loss, the down slider keeps the old value and the main slider shrinks to
                // the new one.
                powerInd.spriteName = "jiang";
                
                powerDeltaNumber.color = new Color(0.92F , 0.08F , 0.08F) ;
                
                powerDownProgress.active = true;
                
                powerUpProgress.active = false;
                
                powerDownProgress.sliderValue = currentDisplayCar.power / 1400.0F;
                powerProgress.sliderValue = truePower / 1400.0F;
            }
            
            powerInd.MarkAsChanged();
        }

        if(dw == 0)
        {
            weightInd.active = false;
            
            weightDeltaNumber.active = false;
            
            weightProgress.sliderValue = currentDisplayCar.weight / 4300.0F;
            
            weightNumber.text = string.Empty + currentDisplayCar.weight.ToString("F0");
            
            weightDownProgress.active = false;
            weightUpProgress.active = false;
        }
    else
         {
            weightInd.active = true;
            
            weightDeltaNumber.active = true;
            
            int trueWeight = (int) (currentDisplayCar.weight + dw) ;
            
            weightNumber.text = string.Empty + trueWeight.ToString("F0");
            
            weightDeltaNumber.text = string.Empty + dw;
            
            // Weight is reversed: a heavier car shows red with "jiang", and a lighter one green
            // with "sheng". Example: weight 2150, dw +215 gives a main slider of 0.5 and a down
            // slider of 2365 / 4300 = 0.55.
            if(dw > 0)
            {
                
                weightInd.spriteName = "jiang";
                
                weightDeltaNumber.color = new Color(0.92F , 0.08F , 0.08F) ;
                
                weightDownProgress.active = true;
                
                weightUpProgress.active = false;
                
                weightProgress.sliderValue = currentDisplayCar.weight / 4300.0F;
                weightDownProgress.sliderValue = trueWeight / 4300.0F;
            }
            else
            {
                weightInd.spriteName = "sheng";
                
                weightDeltaNumber.color = new Color(0.1529F , 0.9568F , 0);
                
                weightDownProgress.active = false;
                
                weightUpProgress.active = true;
                
                weightUpProgress.sliderValue = currentDisplayCar.weight / 4300.0F;
                weightProgress.sliderValue = trueWeight / 4300.0F;
            }
            
            weightInd.MarkAsChanged();
        }

        if(dg == 0)
        {
            gripInd.active = false;
            
            gripDeltaNumber.active = false;
            
            gripProgress.sliderValue = currentDisplayCar.grip / 18000.0F;
            
            gripNumber.text = string.Empty + currentDisplayCar.grip.ToString("F0");
            
            gripDownProgress.active = false;
            gripUpProgress.active = false;
        }
        else
        {
            gripInd.active = true;
            
            gripDeltaNumber.active = true;
            
            int trueGrip = (int) (currentDisplayCar.grip + dg) ;
            
            gripNumber.text = string.Empty + trueGrip.ToString("F0");
            
            gripDeltaNumber.text = string.Empty + dg;
            
            // Grip follows the same rules as power: green with "sheng" on a gain, red with "jiang"
            // on a loss.
            if(dg > 0)
            {
                
                gripInd.spriteName = "sheng";
                
                gripDeltaNumber.color = new Color(0.1529F , 0.9568F , 0)   ;
                
                gripDownProgress.active = false;
                
                gripUpProgress.active = true;
                
                gripProgress.sliderValue = currentDisplayCar.grip / 18000.0F;
                gripUpProgress.sliderValue = trueGrip / 18000.0F;
            }
            else
            {
                gripInd.spriteName = "jiang";
                
                gripDeltaNumber.color = new Color(0.92F , 0.08F , 0.08F) ;
                
                gripDownProgress.active = true;
                
                gripUpProgress.active = false;
                
                gripDownProgress.sliderValue = currentDisplayCar.grip / 18000.0F;
                gripProgress.sliderValue = trueGrip / 18000.0F;
            }
            
            gripInd.MarkAsChanged();
        }   
    }
    
    public virtual  void Main (){}
}
