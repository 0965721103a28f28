/*
 * Runs the garage screen for the car currently selected in MyCarsManager. When enabled, a player
 * with no cars is sent to the brand scene. Otherwise the selected car is shown, each browse arrow
 * is swapped with its disabled sprite depending on whether a neighbouring car exists, and the
 * paint button appears only for cars with more than one color. Browsing moves the selection,
 * refreshes the cached car and reruns setCar, which posts the show-car, snapshot and info-change
 * messages and reapplies the color. The paint and upgrade panels are always toggled as a pair.
 */
using UnityEngine;

public class GarageScene  : MonoBehaviour 
{

    /// <summary>
    /// Cached result of MyCarsManager.getMyCar(). setCar and setColor read this field, so it must
    /// be refreshed after every selection change and before those calls.
    /// </summary>
    RealCar car;
    
    public UIImageButton myGarbageLeftButton;
    public UIImageButton myGarbageRightButton;

    public UISprite myGarbageLeftButtonDisable;
    public UISprite myGarbageRightButtonDisable;

    public GameObject paintGameObject;
    public GameObject upgradGameObject; 

    public GameObject paintButton;

    public GarageScene()
    {
    }

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Init()
    {
    }

    public virtual void OnEnable()
    {
        // With no cars, car is never assigned and setCar is not called; the brand list is reset
        // with "all" before entering the brand scene.
        if(MyCarsManager.getCarNumber() == 0)
        {
            Brand.resetBrand("all");
            new MessageEnterScene(SceneType.BRAND);
        }
        else
        {
            car = MyCarsManager.getMyCar();
            setCar();

            // Each arrow has two objects, and exactly one of each pair is left active.
            if(!MyCarsManager.hasRightCar())
            {
                myGarbageRightButton.active = false;
                myGarbageRightButtonDisable.active = true;
            }
        else
        {
                myGarbageRightButton.active = true;
                myGarbageRightButtonDisable.active = false;
        }

            if(!MyCarsManager.hasLeftCar())
        {
                myGarbageLeftButton.active = false;
                myGarbageLeftButtonDisable.active = true;
            }
        else
        {
                myGarbageLeftButton.active = true;
                myGarbageLeftButtonDisable.active = false;
            }

            // Entering the garage always shows the upgrade panel with the paint panel closed.
            paintGameObject.active = false;
            upgradGameObject.active = true;

            // Single-color cars get no paint button, matching setColor, which skips recoloring for
            // them.
            if(MyCarsManager.getMyCar().car.colorNumber > 1)
            {
                paintButton.active = true;
        }
            else
            {
                paintButton.active = false;
    }
        }
    }

    /// <summary>
    /// When the paint panel is open, back closes it and reapplies the car's stored color, so a
    /// preview is dropped. Otherwise back leaves the garage.
    /// </summary>
    public virtual void back()
    {
        SoundManager.instance.PlayBack();

        if(paintGameObject.active) 
        {
            paintGameObject.active = false;
            upgradGameObject.active = true;

            setColor();
        }
     else
     {
            new MessageBack(SceneType.GARAGE);
        }
    }

    public virtual void garageLeftPressed()
    {
        // The selection must move before car is re-read; otherwise setCar would show the previous
        // car.
        MyCarsManager.moveLeftCar();
        car = MyCarsManager.getMyCar();

        SoundManager.instance.PlayClick();

        if(!MyCarsManager.hasRightCar())
        {
            myGarbageRightButton.active = false;
            myGarbageRightButtonDisable.active = true;
        }
        else
        {
            myGarbageRightButton.active = true;
            myGarbageRightButtonDisable.active = false;
        }

        if(!MyCarsManager.hasLeftCar())
        {
            myGarbageLeftButton.active = false;
            myGarbageLeftButtonDisable.active = true;
        }
        else
        {
            myGarbageLeftButton.active = true;
            myGarbageLeftButtonDisable.active = false;
        }

        setCar();

        if(MyCarsManager.getMyCar().car.colorNumber > 1)
        {
            paintButton.active = true;
        }
        else
        {
            paintButton.active = false;
        }
    }

    public virtual void garageRightPressed()
    {
        // Mirrors garageLeftPressed in the other direction, with the same order of move, re-read
        // and refresh.
        MyCarsManager.moveRightCar();
        car = MyCarsManager.getMyCar();

        SoundManager.instance.PlayClick();

        if(!MyCarsManager.hasRightCar())
        {
            myGarbageRightButton.active = false;
            myGarbageRightButtonDisable.active = true;
        }
        else
        {
            myGarbageRightButton.active = true;
            myGarbageRightButtonDisable.active = false;
        }

        if(!MyCarsManager.hasLeftCar())
        {
            myGarbageLeftButton.active = false;
            myGarbageLeftButtonDisable.active = true;
        }
        else
        {
            myGarbageLeftButton.active = true;
            myGarbageLeftButtonDisable.active = false;
        }

        setCar();

        if(MyCarsManager.getMyCar().car.colorNumber > 1)
        {
            paintButton.active = true;
        }
        else
        {
            paintButton.active = false;
        }
    }

    public virtual void onPaint()
    {
        SoundManager.instance.PlayClick();

        // The paint panel replaces the upgrade panel; back reverses this swap.
        paintGameObject.active = true;
        upgradGameObject.active = false;
    }

    /// <summary>
    /// A snapshot is requested only when at least one car is owned, the id is not negative and no
    /// "&lt;id&gt;.png" file exists yet. The info-change message is posted last, after the car is
    /// shown and colored.
    /// </summary>
    public virtual void setCar()
    {
        new MessageShowCar(car.car.index);
        
        setColor();
        
        if(MyCarsManager.getCarNumber() > 0 && car.id >= 0 && !CheckExists(string.Empty + car.id))
        {

            new MessageSnapShot(MyCarsManager.getMyCar().id);
        }
        
        new MessageCarInfoChange(car);
    }

    /// <summary>
    /// A negative stored color falls back to 0, so color -1 applies color 0. Cars with colorNumber
    /// of 1 or less never call ChangeColor.
    /// </summary>
    public virtual void setColor()
    {
        int color = 0;
        
        if(car.car.colorNumber > 1)
        {
            if(car.color >= 0)
            {
                color = car.color;
            }
            
            GameManager.ChangeColor(car.car.index , color);
        }
    }

    /// <summary>
    /// For filename "12", this checks persistentDataPath + "/12.png".
    /// </summary>
    public virtual bool CheckExists(string filename)
    {
        string currentDataPath = Application.persistentDataPath + "/" + filename + ".png";
        
        return System.IO.File.Exists(currentDataPath);
    }

    /// <summary>
    /// This and the three handlers below play the click sound, then post a scene change.
    /// </summary>
    public virtual void race()
    {
        SoundManager.instance.PlayClick();

        new MessageEnterScene(SceneType.RACE);
    }

    public virtual void mycars()
    {
        SoundManager.instance.PlayClick();

        new MessageEnterScene(SceneType.MYCARS);
    }

    public virtual void carDealer()
    {
        SoundManager.instance.PlayClick();

        new MessageEnterScene(SceneType.DEAELER);
    }
    
    public virtual void upgrade()
    {
        SoundManager.instance.PlayClick();

        new MessageEnterScene(SceneType.UPGRADE);
    }
    
    public virtual void Main()
    {
    }
}
