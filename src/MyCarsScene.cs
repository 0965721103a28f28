/*
 * Runs several UI panels that read and change the player's cars and stats, plus two static lookup
 * tables keyed by level and stage. MyCarsScene shows the owned cars from MyCarsManager six at a
 * time. It turns an absolute car index into a page and a slot, shows each car's saved PNG snapshot
 * from persistentDataPath, and handles selecting and selling. PaintScene previews a colour for the
 * current car, commits it only on ok, then swaps back to the upgrade panel. ProfileScene and
 * ProfileScene1 fill labels from GeneralStat each time they are enabled. QuickRaceBonus and
 * QuickRaceOppoent hold static data that their Init/init methods must create before any lookup.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.IO;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;
using Array = UnityScript.Lang.Array;
using Random = UnityEngine.Random;

/// <summary>
/// Each slot n on the page uses c&lt;n&gt;, lv&lt;n&gt;, lvv&lt;n&gt;, car&lt;n&gt; and
/// tts&lt;n&gt;. The absolute index of a slot's car is always page * 6 + sceneindex.
/// </summary>
[Serializable]
public class MyCarsScene : MonoBehaviour
{
    public UICheckbox c1;

    public UICheckbox c2;

    public UICheckbox c3;

    public UICheckbox c4;

    public UICheckbox c5;

    public UICheckbox c6;

    public UISprite lvv1;

    public UISprite lvv2;

    public UISprite lvv3;

    public UISprite lvv4;

    public UISprite lvv5;

    public UISprite lvv6;

    public UISprite lv1;

    public UISprite lv2;

    public UISprite lv3;

    public UISprite lv4;

    public UISprite lv5;

    public UISprite lv6;

    public UITexture car1;

    public UITexture car2;

    public UITexture car3;

    public UITexture car4;

    public UITexture car5;

    public UITexture car6;

    public UIImageButton myCarsLeftButton;

    public UIImageButton myCarsRightButton;

    public UISprite myCarsLeftButtonDisable;

    public UISprite myCarsRightButtonDisable;

    public UIButton sellButton;

    /// <summary>
    /// Car count cached by OnEnable and _SellCar; setStage compares slot indices with this value
    /// rather than asking MyCarsManager again.
    /// </summary>
    private int total_car_number;

    /// <summary>
    /// Zero-based page; page p shows cars 6p to 6p + 5.
    /// </summary>
    private int page;

    public UISprite tts1;

    public UISprite tts2;

    public UISprite tts3;

    public UISprite tts4;

    public UISprite tts5;

    public UISprite tts6;

    /// <summary>
    /// Slot 0 to 5 within the page; together with page it addresses exactly one car.
    /// </summary>
    private int sceneindex;

    public MyCarsScene()
    {
    }

    public virtual void Awake()
    {
    }

    /// <summary>
    /// Start runs once per component, so the Messenger listener is added on the first activation
    /// only, while OnEnable refreshes on every activation.
    /// </summary>
    public virtual void Start()
    {
        this.Init();
    }

    public virtual void Init()
    {
        // Registers this GameObject with Messenger under "SellCar". Sell itself only stores the
        // index and opens the SELL_CAR dialog; _SellCar is the method that moves cash and removes
        // the car.
        Messenger.instance.Listen("SellCar", base.gameObject);
    }

    public virtual void OnEnable()
    {
        Debug.Log("...........................My cars reset");
        // Splits the manager's selected-car index into a page and a slot, so the page holding that
        // car is shown with it checked; e.g. index 14 gives page 2 and slot 2.
        int mayCarIndex = MyCarsManager.getMayCarIndex();
        this.total_car_number = MyCarsManager.getCarNumber();
        this.page = mayCarIndex / 6;
        this.sceneindex = mayCarIndex % 6;
        this.reset();
    }

    public virtual void reset()
    {
        Debug.Log("...........................My cars reset");
        // The count is read fresh here for the arrow and sell-button checks, while setStage below
        // uses the cached total_car_number.
        int carNumber = MyCarsManager.getCarNumber();
        int firstIndex = this.page * 6;
        // firstIndex < 6 holds only on page 0, so the left arrow is swapped for its disabled
        // sprite there.
        if (firstIndex < 6)
        {
            this.myCarsLeftButton.active = false;
            this.myCarsLeftButtonDisable.active = true;
        }
        else
        {
            this.myCarsLeftButton.active = true;
            this.myCarsLeftButtonDisable.active = false;
        }
        // The right arrow is disabled once this page reaches the last car; e.g. 13 cars on page 2
        // gives 12 + 6 >= 13, and 12 cars on page 1 gives 18 >= 12, so an exactly full last page
        // also counts.
        if (firstIndex + 6 >= carNumber)
        {
            this.myCarsRightButton.active = false;
            this.myCarsRightButtonDisable.active = true;
        }
        else
        {
            this.myCarsRightButton.active = true;
            this.myCarsRightButtonDisable.active = false;
        }
        this.setStage(this.page * 6);
        this.setChoice(this.sceneindex);
        // Hides the sell button when exactly one car is owned.
        if (carNumber == 1)
        {
            this.sellButton.active = false;
        }
        else
        {
            this.sellButton.active = true;
        }
    }

    public virtual int getSceneIndex()
    {
        return this.sceneindex;
    }

    /// <summary>
    /// Stores the slot and checks only its checkbox; other checkboxes are not cleared here, and a
    /// slot outside 0 to 5 changes sceneindex without checking anything.
    /// </summary>
    public virtual void setChoice(int slot)
    {
        this.sceneindex = slot;
        if (this.sceneindex == 0)
        {
            this.c1.isChecked = true;
        }
        else if (this.sceneindex == 1)
        {
            this.c2.isChecked = true;
        }
        else if (this.sceneindex == 2)
        {
            this.c3.isChecked = true;
        }
        else if (this.sceneindex == 3)
        {
            this.c4.isChecked = true;
        }
        else if (this.sceneindex == 4)
        {
            this.c5.isChecked = true;
        }
        else if (this.sceneindex == 5)
        {
            this.c6.isChecked = true;
        }
    }

    /// <summary>
    /// Fills the six slots from absolute index currentIndex; a slot is shown only if its index is
    /// below total_car_number, otherwise all five of its widgets are hidden. In a shown slot
    /// tts&lt;n&gt; is hidden first, then setCarStage chooses between the snapshot texture and
    /// tts&lt;n&gt;, and setLevel sets lv&lt;n&gt; from the car's level.
    /// </summary>
    public virtual void setStage(int currentIndex)
    {
        print(string.Concat("setStage1: ", currentIndex, " ", this.total_car_number));
        if (currentIndex < this.total_car_number)
        {
            this.c1.active = true;
            this.lv1.active = true;
            this.lvv1.active = true;
            this.car1.active = true;
            this.tts1.active = false;
            this.setCarStage(MyCarsManager.getCarID(currentIndex + 0), this.car1, this.tts1);
            RealCar realCar = MyCarsManager.getCar(currentIndex + 0);
            this.setLevel(realCar.level, this.lv1);
        }
        else
        {
            this.c1.active = false;
            this.lv1.active = false;
            this.lvv1.active = false;
            this.car1.active = false;
            this.tts1.active = false;
        }
        if (currentIndex + 1 < this.total_car_number)
        {
            this.c2.active = true;
            this.lv2.active = true;
            this.lvv2.active = true;
            this.car2.active = true;
            this.tts2.active = false;
            this.setCarStage(MyCarsManager.getCarID(currentIndex + 1), this.car2, this.tts2);
            RealCar realCar = MyCarsManager.getCar(currentIndex + 1);
            this.setLevel(realCar.level, this.lv2);
        }
        else
        {
            this.c2.active = false;
            this.lv2.active = false;
            this.lvv2.active = false;
            this.car2.active = false;
            this.tts2.active = false;
        }
        if (currentIndex + 2 < this.total_car_number)
        {
            this.c3.active = true;
            this.lv3.active = true;
            this.lvv3.active = true;
            this.car3.active = true;
            this.tts3.active = false;
            this.setCarStage(MyCarsManager.getCarID(currentIndex + 2), this.car3, this.tts3);
            RealCar realCar = MyCarsManager.getCar(currentIndex + 2);
            this.setLevel(realCar.level, this.lv3);
        }
        else
        {
            this.c3.active = false;
            this.lv3.active = false;
            this.lvv3.active = false;
            this.car3.active = false;
            this.tts3.active = false;
        }
        if (currentIndex + 3 < this.total_car_number)
        {
            this.c4.active = true;
            this.lv4.active = true;
            this.lvv4.active = true;
            this.car4.active = true;
            this.tts4.active = false;
            this.setCarStage(MyCarsManager.getCarID(currentIndex + 3), this.car4, this.tts4);
            RealCar realCar = MyCarsManager.getCar(currentIndex + 3);
            this.setLevel(realCar.level, this.lv4);
        }
        else
        {
            this.c4.active = false;
            this.lv4.active = false;
            this.lvv4.active = false;
            this.car4.active = false;
            this.tts4.active = false;
        }
        if (currentIndex + 4 < this.total_car_number)
        {
            this.c5.active = true;
            this.lv5.active = true;
            this.lvv5.active = true;
            this.car5.active = true;
            this.tts5.active = false;
            this.setCarStage(MyCarsManager.getCarID(currentIndex + 4), this.car5, this.tts5);
            RealCar realCar = MyCarsManager.getCar(currentIndex + 4);
            this.setLevel(realCar.level, this.lv5);
        }
        else
        {
            this.c5.active = false;
            this.lv5.active = false;
            this.lvv5.active = false;
            this.car5.active = false;
            this.tts5.active = false;
        }
        if (currentIndex + 5 < this.total_car_number)
        {
            this.c6.active = true;
            this.lv6.active = true;
            this.lvv6.active = true;
            this.car6.active = true;
            this.tts6.active = false;
            this.setCarStage(MyCarsManager.getCarID(currentIndex + 5), this.car6, this.tts6);
            RealCar realCar = MyCarsManager.getCar(currentIndex + 5);
            this.setLevel(realCar.level, this.lv6);
        }
        else
        {
            this.c6.active = false;
            this.lv6.active = false;
            this.lvv6.active = false;
            this.car6.active = false;
            this.tts6.active = false;
        }
    }

    /// <summary>
    /// Sets the sprite name to "m" followed by the level, e.g. level 3 becomes "m3"; levels below 0
    /// or above 9 leave the sprite unchanged.
    /// </summary>
    public virtual void setLevel(int level, UISprite sprite)
    {
        string spriteName = "m";
        if (level >= 0)
        {
            if (level <= 9)
            {
                spriteName = spriteName + level;
                sprite.spriteName = spriteName;
                sprite.MarkAsChanged();
            }
        }
    }

    public virtual void setCarStage(int id, UITexture car, UISprite tts)
    {
        // Builds <persistentDataPath>/<id>.png, the same path that CheckExists tests.
        string path = string.Concat(Application.persistentDataPath, "/", id, ".png");
        // Without a snapshot file the texture widget is hidden and tts is shown in its place.
        if (!this.hasnapshort(id))
        {
            tts.active = true;
            car.active = false;
        }
        else
        {
            // Destroys the texture from an earlier fill of this slot before assigning a new one,
            // because each call creates a fresh Texture2D.
            Object.Destroy(car.mainTexture);
            car.active = true;
            byte[] png = File.ReadAllBytes(path);
            // 100 by 100 is only a starting size; LoadImage resizes the texture to the PNG's own
            // dimensions. The last two arguments request no mipmaps and linear colour data.
            Texture2D texture2D = new Texture2D(100, 100, TextureFormat.RGBA32, false, true);
            texture2D.LoadImage(png);
            texture2D.Apply();
            car.mainTexture = texture2D;
            // MakePixelPerfect sizes the widget to the texture, but the scale set next overrides
            // it, so every snapshot appears 100 by 100 units.
            car.MakePixelPerfect();
            float size = 100f;
            car.transform.localScale = new Vector3(size, size, 0f);
        }
    }

    /// <summary>
    /// Negative ids return false without touching the disk; otherwise returns whether
    /// &lt;id&gt;.png exists under persistentDataPath.
    /// </summary>
    public virtual bool hasnapshort(int id)
    {
        int result;
        if (id >= 0)
        {
            result = !this.CheckExists(string.Empty + id) ? 0 : 1;
        }
        else
        {
            result = 0;
        }

        return result != 0;
    }

    /// <summary>
    /// Moves one page back and redraws. page is not clamped here; reset hides the arrow buttons on
    /// the first and last pages, and sceneindex is kept across the change.
    /// </summary>
    public virtual void dealerLeftPressed()
    {
        this.page--;
        this.reset();
    }

    public virtual void dealerRightPressed()
    {
        this.page++;
        this.reset();
    }

    /// <summary>
    /// The onItemClick handlers differ only in the slot they store. The MessageCarInfoChange object
    /// is created and not kept, so any effect comes from its constructor. A car without a snapshot
    /// is selected at once through Select; a car with one is only marked by sceneindex.
    /// </summary>
    public virtual void onItemClick1()
    {
        this.sceneindex = 0;
        SoundManager.instance.PlayClick();
        new MessageCarInfoChange(MyCarsManager.getCar(this.page * 6 + this.sceneindex));
        if (!this.hasnapshort(MyCarsManager.getCar(this.page * 6 + this.sceneindex).id))
        {
            this.Select();
        }
    }

    public virtual void onItemClick2()
    {
        this.sceneindex = 1;
        SoundManager.instance.PlayClick();
        new MessageCarInfoChange(MyCarsManager.getCar(this.page * 6 + this.sceneindex));
        if (!this.hasnapshort(MyCarsManager.getCar(this.page * 6 + this.sceneindex).id))
        {
            this.Select();
        }
    }

    public virtual void onItemClick3()
    {
        this.sceneindex = 2;
        SoundManager.instance.PlayClick();
        new MessageCarInfoChange(MyCarsManager.getCar(this.page * 6 + this.sceneindex));
        if (!this.hasnapshort(MyCarsManager.getCar(this.page * 6 + this.sceneindex).id))
        {
            this.Select();
        }
    }

    public virtual void onItemClick4()
    {
        this.sceneindex = 3;
        SoundManager.instance.PlayClick();
        new MessageCarInfoChange(MyCarsManager.getCar(this.page * 6 + this.sceneindex));
        if (!this.hasnapshort(MyCarsManager.getCar(this.page * 6 + this.sceneindex).id))
        {
            this.Select();
        }
    }

    public virtual void onItemClick5()
    {
        this.sceneindex = 4;
        SoundManager.instance.PlayClick();
        new MessageCarInfoChange(MyCarsManager.getCar(this.page * 6 + this.sceneindex));
        if (!this.hasnapshort(MyCarsManager.getCar(this.page * 6 + this.sceneindex).id))
        {
            this.Select();
        }
    }

    public virtual void onItemClick6()
    {
        this.sceneindex = 5;
        SoundManager.instance.PlayClick();
        new MessageCarInfoChange(MyCarsManager.getCar(this.page * 6 + this.sceneindex));
        if (!this.hasnapshort(MyCarsManager.getCar(this.page * 6 + this.sceneindex).id))
        {
            this.Select();
        }
    }

    /// <summary>
    /// filename is the bare name, such as an id as text; ".png" is appended to it.
    /// </summary>
    public virtual bool CheckExists(string filename)
    {
        string path = string.Concat(Application.persistentDataPath, "/", filename, ".png");
        return File.Exists(path);
    }

    /// <summary>
    /// Does nothing when no cars are owned. Otherwise it makes the slot's car MyCarsManager's
    /// current car. It then opens a SELL_CAR dialog with the car's index and 70 percent of its
    /// price truncated to an int, e.g. 1000 gives 700.
    /// </summary>
    public virtual void Sell()
    {
        if (MyCarsManager.getCarNumber() == 0)
        {
            return;
        }
        SoundManager.instance.PlayClick();
        MyCarsManager.setMyCarIndex(this.page * 6 + this.sceneindex);
        RealCar myCar = MyCarsManager.getMyCar();
        int index = myCar.index;
        int salePrice = (int)(myCar.price * 0.7f);
        new MessageShowDialog(DialogType.SELL_CAR, index, salePrice);
    }

    /// <summary>
    /// Sells the car MyCarsManager currently holds, which Sell set before opening the dialog. The
    /// price is computed the same way as in Sell, so the cash added matches the amount shown.
    /// </summary>
    public virtual void _SellCar()
    {
        RealCar myCar = MyCarsManager.getMyCar();
        int index = myCar.index;
        float salePrice = myCar.price * 0.7f;
        Money.addCash((int)salePrice);
        new MessageCashChange();
        // After removal the manager's current index decides the new page and slot, as in OnEnable.
        // total_car_number is refreshed before reset, so setStage no longer counts the removed
        // car.
        MyCarsManager.removeCar(myCar);
        int mayCarIndex = MyCarsManager.getMayCarIndex();
        this.total_car_number = MyCarsManager.getCarNumber();
        this.page = mayCarIndex / 6;
        this.sceneindex = mayCarIndex % 6;
        this.reset();
    }

    /// <summary>
    /// Makes the slot's car the current car, then sends MessageBack for the MYCARS screen.
    /// </summary>
    public virtual void Select()
    {
        SoundManager.instance.PlayClick();
        MyCarsManager.setMyCarIndex(this.page * 6 + this.sceneindex);
        new MessageBack(SceneType.MYCARS);
    }

    /// <summary>
    /// Unlike Select, leaves MyCarsManager's current car unchanged.
    /// </summary>
    public virtual void back()
    {
        SoundManager.instance.PlayBack();
        new MessageBack(SceneType.MYCARS);
    }

    public virtual void Main()
    {
    }
}

/// <summary>
/// Shows up to seven colour choices for the current car. A pick is previewed through
/// GameManager.ChangeColor and saved to MyCarsManager only in ok.
/// </summary>
[Serializable]
public class PaintScene : MonoBehaviour
{
    public UIButton b1;

    public UIButton b2;

    public UIButton b3;

    public UIButton b4;

    public UIButton b5;

    public UIButton b6;

    public UIButton b7;

    public UISlicedSprite s1;

    public UISlicedSprite s2;

    public UISlicedSprite s3;

    public UISlicedSprite s4;

    public UISlicedSprite s5;

    public UISlicedSprite s6;

    public UISlicedSprite s7;

    public GameObject paintGameObject;

    public GameObject upgradGameObject;

    /// <summary>
    /// DRCarManager data for the current car; it supplies colorNumber, the packed colours and the
    /// index passed to GameManager.
    /// </summary>
    private DRCar car;

    /// <summary>
    /// Chosen colour slot 0 to 6; it starts from the saved colour and changes with each paint call.
    /// </summary>
    public int index;

    public PaintScene()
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
        Debug.Log("on Paint reset................................................................");
        // Looks the data up by the current car's index, then starts from its saved colour; a
        // negative saved colour is treated as slot 0.
        this.car = DRCarManager.getCar(MyCarsManager.getMyCar().index);
        this.index = MyCarsManager.getMyCar().color;
        if (this.index < 0)
        {
            this.index = 0;
        }
        this.reset();
    }

    /// <summary>
    /// Tints s1 to s7 from the car's colours and shows b&lt;n&gt; only when colorNumber is at least
    /// n, e.g. colorNumber 3 shows b1 to b3 and hides b4 to b7.
    /// </summary>
    public virtual void reset()
    {
        int colorIndex = 0;
        while (colorIndex < this.car.colorNumber)
        {
            // Each entry is a boxed int in 0xRRGGBB form and the masks pick one byte each; e.g.
            // 0x3366CC gives 51, 102 and 204, scaled to 0.2, 0.4 and 0.8. The three-argument Color
            // constructor sets alpha to 1.
            int rgb = RuntimeServices.UnboxInt32(this.car.colors[colorIndex]);
            int blueByte = 255 & rgb;
            int greenByte = (65280 & rgb) >> 8;
            int redByte = (16711680 & rgb) >> 16;
            float red = redByte / 255f;
            float green = greenByte / 255f;
            float blue = blueByte / 255f;
            // Colours past the seventh have no sprite and are skipped.
            if (colorIndex == 0)
            {
                this.s1.color = new Color(red, green, blue);
            }
            else if (colorIndex == 1)
            {
                this.s2.color = new Color(red, green, blue);
            }
            else if (colorIndex == 2)
            {
                this.s3.color = new Color(red, green, blue);
            }
            else if (colorIndex == 3)
            {
                this.s4.color = new Color(red, green, blue);
            }
            else if (colorIndex == 4)
            {
                this.s5.color = new Color(red, green, blue);
            }
            else if (colorIndex == 5)
            {
                this.s6.color = new Color(red, green, blue);
            }
            else if (colorIndex == 6)
            {
                this.s7.color = new Color(red, green, blue);
            }
            colorIndex++;
        }
        if (this.car.colorNumber > 0)
        {
            this.b1.active = true;
        }
        else
        {
            this.b1.active = false;
        }
        if (this.car.colorNumber > 1)
        {
            this.b2.active = true;
        }
        else
        {
            this.b2.active = false;
        }
        if (this.car.colorNumber > 2)
        {
            this.b3.active = true;
        }
        else
        {
            this.b3.active = false;
        }
        if (this.car.colorNumber > 3)
        {
            this.b4.active = true;
        }
        else
        {
            this.b4.active = false;
        }
        if (this.car.colorNumber > 4)
        {
            this.b5.active = true;
        }
        else
        {
            this.b5.active = false;
        }
        if (this.car.colorNumber > 5)
        {
            this.b6.active = true;
        }
        else
        {
            this.b6.active = false;
        }
        if (this.car.colorNumber > 6)
        {
            this.b7.active = true;
        }
        else
        {
            this.b7.active = false;
        }
    }

    /// <summary>
    /// Maps the names color1 to color7 to slots 0 to 6; any other name keeps the previous slot. The
    /// colour is applied for car.index through GameManager at once, but MyCarsManager is not
    /// updated until ok.
    /// </summary>
    public virtual void paint(GameObject sender)
    {
        SoundManager.instance.PlayClick();
        if (sender.name == "color1")
        {
            this.index = 0;
        }
        else if (sender.name == "color2")
        {
            this.index = 1;
        }
        else if (sender.name == "color3")
        {
            this.index = 2;
        }
        else if (sender.name == "color4")
        {
            this.index = 3;
        }
        else if (sender.name == "color5")
        {
            this.index = 4;
        }
        else if (sender.name == "color6")
        {
            this.index = 5;
        }
        else if (sender.name == "color7")
        {
            this.index = 6;
        }
        GameManager.ChangeColor(this.car.index, this.index);
    }

    /// <summary>
    /// Saves the slot as the current car's colour and posts MessageSnapShot with that car's id. It
    /// then switches from the paint panel to the upgrade panel.
    /// </summary>
    public virtual void ok()
    {
        SoundManager.instance.PlayClick();
        MyCarsManager.changeColor(this.index);
        new MessageSnapShot(MyCarsManager.getMyCar().id);
        this.paintGameObject.active = false;
        this.upgradGameObject.active = true;
    }

    /// <summary>
    /// Returns to the upgrade panel without writing index to MyCarsManager.
    /// </summary>
    public virtual void back()
    {
        SoundManager.instance.PlayBack();
        this.paintGameObject.active = false;
        this.upgradGameObject.active = true;
    }

    public virtual void Main()
    {
    }
}

/// <summary>
/// Writes GeneralStat totals into labels each time it is enabled and refreshes Panel repeatedly
/// afterwards.
/// </summary>
[Serializable]
public class ProfileScene : MonoBehaviour
{
    public UILabel racewinLabel;

    public UILabel best4miletimeLabel;

    public UILabel best2miletimeLabel;

    public UILabel totalCashEarndLabel;

    public UILabel totalCoinsEarndLabel;

    public UILabel perfectShiftLabel;

    public UILabel totalMileageLabel;

    public UILabel upgradesInstalledLabel;

    public UILabel bossesDefeatedLabel;

    public UIPanel Panel;

    /// <summary>
    /// Frames counted since the last OnEnable; it limits the refreshes in Update.
    /// </summary>
    private int frame;

    public ProfileScene()
    {
    }

    public virtual void Awake()
    {
        Debug.Log("..................................Profile Awake");
    }

    public virtual void Start()
    {
        Debug.Log("..................................Profile Start");
    }

    public virtual void Init()
    {
    }

    public virtual void OnEnable()
    {
        Debug.Log("..................................Profile OnEnable");
        this.frame = 0;
        this.reset();
        Debug.Log("..................................Profile reset finish");
        this.Panel.Refresh();
    }

    public virtual void Update()
    {
        // frame is increased before the test, so frames 1 to 9 after enabling refresh the panel,
        // nine refreshes in all.
        this.frame++;
        if (this.frame < 10)
        {
            this.Panel.Refresh();
            Debug.Log(RuntimeServices.op_Addition("..................................Profile frame: ", this.frame));
        }
    }

    /// <summary>
    /// Unity calls OnPreRender and OnPostRender only for components on a Camera, so these refreshes
    /// run only when this component is on one.
    /// </summary>
    public virtual void OnPreRender()
    {
        Debug.Log("..................................Profile OnPreRender");
        this.Panel.Refresh();
    }

    public virtual void OnPostRender()
    {
        Debug.Log("..................................Profile OnPostRender");
        this.Panel.Refresh();
    }

    public virtual void reset()
    {
        // Builds each label through op_Addition string concatenation; the panel is refreshed both
        // before and after the text changes.
        this.Panel.Refresh();
        // Shown as wins/total games, e.g. "3/10".
        this.racewinLabel.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, GeneralStat.win), "/"), GeneralStat.totalgames);
        // Any best time above 100 prints N/A; otherwise it has three decimals and an "s", e.g.
        // 12.3456 becomes "12.346s".
        if (GeneralStat.best4time > 100f)
        {
            this.best4miletimeLabel.text = "N/A";
        }
        else
        {
            this.best4miletimeLabel.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, GeneralStat.best4time.ToString("F3")), "s");
        }
        if (GeneralStat.best2time > 100f)
        {
            this.best2miletimeLabel.text = "N/A";
        }
        else
        {
            this.best2miletimeLabel.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, GeneralStat.best2time.ToString("F3")), "s");
        }
        this.totalCashEarndLabel.text = RuntimeServices.op_Addition(string.Empty, GeneralStat.totalcashearned);
        this.totalCoinsEarndLabel.text = RuntimeServices.op_Addition(string.Empty, GeneralStat.totalcoinsearned);
        this.perfectShiftLabel.text = RuntimeServices.op_Addition(string.Empty, GeneralStat.totalperfectshift);
        // totalmiles is halved before the " mi" suffix is added.
        this.totalMileageLabel.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, GeneralStat.totalmiles / 2), " mi");
        this.upgradesInstalledLabel.text = RuntimeServices.op_Addition(string.Empty, GeneralStat.upgradeinstalled);
        this.bossesDefeatedLabel.text = RuntimeServices.op_Addition(string.Empty, GeneralStat.bossdefeated);
        this.Panel.Refresh();
    }

    public virtual void back()
    {
        SoundManager.instance.PlayBack();
        // Sends MessageBack for the PROFILE screen.
        new MessageBack(SceneType.PROFILE);
    }

    public virtual void Main()
    {
    }
}

/// <summary>
/// Fills the same labels in the same way as ProfileScene but without Panel refreshes, and leaves by
/// loading a scene instead of sending a message.
/// </summary>
[Serializable]
public class ProfileScene1 : MonoBehaviour
{
    public UILabel racewinLabel;

    public UILabel best4miletimeLabel;

    public UILabel best2miletimeLabel;

    public UILabel totalCashEarndLabel;

    public UILabel totalCoinsEarndLabel;

    public UILabel perfectShiftLabel;

    public UILabel totalMileageLabel;

    public UILabel upgradesInstalledLabel;

    public UILabel bossesDefeatedLabel;

    public ProfileScene1()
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
        this.reset();
    }

    public virtual void reset()
    {
        this.racewinLabel.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, GeneralStat.win), "/"), GeneralStat.totalgames);
        if (GeneralStat.best4time > 100f)
        {
            this.best4miletimeLabel.text = "N/A";
        }
        else
        {
            this.best4miletimeLabel.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, GeneralStat.best4time.ToString("F3")), "s");
        }
        if (GeneralStat.best2time > 100f)
        {
            this.best2miletimeLabel.text = "N/A";
        }
        else
        {
            this.best2miletimeLabel.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, GeneralStat.best2time.ToString("F3")), "s");
        }
        this.totalCashEarndLabel.text = RuntimeServices.op_Addition(string.Empty, GeneralStat.totalcashearned);
        this.totalCoinsEarndLabel.text = RuntimeServices.op_Addition(string.Empty, GeneralStat.totalcoinsearned);
        this.perfectShiftLabel.text = RuntimeServices.op_Addition(string.Empty, GeneralStat.totalperfectshift);
        this.totalMileageLabel.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, GeneralStat.totalmiles / 2), " mi");
        this.upgradesInstalledLabel.text = RuntimeServices.op_Addition(string.Empty, GeneralStat.upgradeinstalled);
        this.bossesDefeatedLabel.text = RuntimeServices.op_Addition(string.Empty, GeneralStat.bossdefeated);
    }

    public virtual void back()
    {
        // Application.LoadLevel replaces the current scene with the one named HomeScene.
        Application.LoadLevel("HomeScene");
    }

    public virtual void Main()
    {
    }
}

/// <summary>
/// Static cash table with four stage entries per level; Init must run before getCash.
/// </summary>
[Serializable]
public class QuickRaceBonus : MonoBehaviour
{
    /// <summary>
    /// Flat table indexed by (level - 1) * 4 + stage; null until Init runs.
    /// </summary>
    [System.NonSerialized]
    public static Array cash;

    public QuickRaceBonus()
    {
    }

    /// <summary>
    /// Valid for level 1 to 10 and stage 0 to 3, e.g. level 2, stage 1 reads index 5. The value is
    /// then rounded down, e.g. 384.6154 becomes 384. The mile type argument is not used.
    /// </summary>
    public static float getCash(int level, int stage, MILETYPE mieltype)
    {
        float result = RuntimeServices.UnboxSingle(QuickRaceBonus.cash[(level - 1) * 4 + stage]);
        result = Mathf.Floor(result);
        return result;
    }

    /// <summary>
    /// Returns 0 for every input.
    /// </summary>
    public static int getCoins(int level, int stage, MILETYPE miletype)
    {
        return 0;
    }

    public static void Init()
    {
        // Values are pushed in level order, four per level, so the 40 entries cover levels 1 to
        // 10.
        Array array = new Array();
        array.Push(246.15384f);
        array.Push(384.6154f);
        array.Push(500);
        array.Push(2050);
        array.Push(448);
        array.Push(700);
        array.Push(875);
        array.Push(3587.5f);
        array.Push(652.8f);
        array.Push(1020);
        array.Push(1275);
        array.Push(5227.5f);
        array.Push(938.6667f);
        array.Push(1466.6666f);
        array.Push(1833.3334f);
        array.Push(7516.6665f);
        array.Push(1109.3334f);
        array.Push(1733.3334f);
        array.Push(2166.6667f);
        array.Push(8883.333f);
        array.Push(1280);
        array.Push(2000);
        array.Push(2500);
        array.Push(10250);
        array.Push(1450.6666f);
        array.Push(2266.6667f);
        array.Push(2833.3333f);
        array.Push(11616.667f);
        array.Push(1621.3334f);
        array.Push(2533.3333f);
        array.Push(3166.6667f);
        array.Push(12983.333f);
        array.Push(35840);
        array.Push(56000);
        array.Push(56000);
        array.Push(229600);
        array.Push(56000);
        array.Push(400000);
        array.Push(400000);
        array.Push(1640000);
        QuickRaceBonus.cash = array;
    }

    public virtual void Main()
    {
    }
}

/// <summary>
/// Keeps random opponent pools for stages 0 to 2 of each level and builds a fixed opponent for
/// stage 3 and above.
/// </summary>
[Serializable]
public class QuickRaceOppoent : MonoBehaviour
{
    /// <summary>
    /// Keys 0 to 29, each mapping to an Array of RealCar; key (level - 1) * 3 + stage covers levels
    /// 1 to 10 with stages 0 to 2.
    /// </summary>
    [System.NonSerialized]
    private static Dictionary<int, Array> oppoents;

    public QuickRaceOppoent()
    {
    }

    public static void init()
    {
        Debug.Log("........................................... quickraceOppoent init");
        // Replaces any existing pools with 30 empty ones, so addOppoent calls must come after
        // init.
        QuickRaceOppoent.oppoents = new Dictionary<int, Array>();
        for (int i = 0; i < 30; i++)
        {
            QuickRaceOppoent.oppoents[i] = new Array();
        }
    }

    public static object getOppoent(int level, int stage)
    {
        object result;
        // Stages 0 to 2 pick from the pool addOppoent filled. Random.Range with ints excludes its
        // upper bound, so index runs from 0 to length - 1 and the pool needs at least one car. A
        // level outside 1 to 10 gives a key that is not in the dictionary, and the lookup throws
        // KeyNotFoundException.
        if (stage < 3)
        {
            // E.g. level 4, stage 2 gives bucket 11.
            int bucket = (level - 1) * 3 + stage;
            int length = QuickRaceOppoent.oppoents[bucket].length;
            int index = Random.Range(0, length);
            Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(" get Oppoent ", level), " "), stage), " "), length), " "), index));
            Debug.Log(RuntimeServices.op_Addition("........................................... get oppentent ", bucket));
            result = QuickRaceOppoent.oppoents[bucket][index];
        }
        else
        {
            // Stage 3 or higher builds a RealCar with fixed arguments for each level 1 to 8; any
            // other level gets RealCar(0).
            if (level == 1)
            {
                result = new RealCar(-1, 7, -1, 0, 0, 2, 0, 0, 1);
            }
            else if (level == 2)
            {
                result = new RealCar(-1, 14, -1, 1, 5, 4, 5, 0, 0);
            }
            else if (level == 3)
            {
                result = new RealCar(-1, 15, -1, 1, 2, 1, 5, 2, 0);
            }
            else if (level == 4)
            {
                result = new RealCar(-1, 30, -1, 1, 3, 2, 3, 4, 0);
            }
            else if (level == 5)
            {
                result = new RealCar(-1, 22, -1, 1, 3, 3, 3, 3, 5);
            }
            else if (level == 6)
            {
                result = new RealCar(-1, 34, -1, 2, 4, 5, 4, 4, 4);
            }
            else if (level == 7)
            {
                result = new RealCar(-1, 41, -1, 3, 3, 4, 3, 4, 4);
            }
            else if (level == 8)
            {
                result = new RealCar(-1, 40, -1, 5, 5, 5, 5, 5, 5);
            }
            else
            {
                result = new RealCar(0);
            }
        }
        return result;
    }

    public static void addOppoent(int level, int stage, int carindex, int skill, int i0, int i1, int i2, int i3, int i4, int i5)
    {
        // Appends to the bucket getOppoent reads, using the same key formula; the car is built
        // from carindex, skill and the six values i0 to i5.
        int bucket = (level - 1) * 3 + stage;
        QuickRaceOppoent.oppoents[bucket].Push(new RealCar(-1, carindex, 0, skill, i0, i1, i2, i3, i4, i5));
    }

    public virtual void Main()
    {
    }
}
