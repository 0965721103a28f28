/*
 * Message types passed through the game's messaging. Each class passes a fixed name to the Message
 * base constructor and carries its data in public fields. Several have overloads that fill
 * optional flags with defaults.
 */
using UnityEngine;
using System;

[System.Serializable]
public class MessageBack : Message{
   public SceneType scene;
    
   /// <summary>
   /// Carries the scene to go back to under the name "Back".
   /// </summary>
   public MessageBack(SceneType t) : base("Back") {
        scene = t;
    }
}

[System.Serializable]
public class MessageButtonClick : Message{
    /// <summary>
    /// PlayerControl._ButtonClick compares this against "UpShift", "DownShift" and "Nitro".
    /// </summary>
    public string name;
    
    public MessageButtonClick(string name) : base("ButtonClick"){
        this.name = name;
    }
}


[System.Serializable]
public class MessageBuyCar : Message{
    public int carindex;
    
    /// <summary>
    /// Carries an index identifying the car to buy.
    /// </summary>
    public MessageBuyCar(int cid) : base("BuyCar"){
        carindex = cid;
    }
}

[System.Serializable]
public class MessageCameraPanout : Message{
    public MessageCameraPanout() : base("CameraPanout"){}
}

[System.Serializable]
public class MessageCarInfoChange : Message{
    public RealCar car;
    public bool isbrand;
    /// <summary>
    /// The one-argument form leaves isbrand false.
    /// </summary>
    public MessageCarInfoChange(RealCar c) : base("CarInfoChange"){
        car = c;
        isbrand = false;
    }
    
    public MessageCarInfoChange(RealCar c, bool ib) : base("CarInfoChange"){
        car = c;
        isbrand = ib;
    }
}

[System.Serializable]
public class MessageCarInfoUpgrade : Message{
    public int power;
    public int grip;
    public int weight;
    
    /// <summary>
    /// The arguments come in the order power, weight, grip, which is not the order the fields are
    /// declared in.
    /// </summary>
    public MessageCarInfoUpgrade(int p, int w, int g) : base("CarInfoUpgrade"){
        power = p;
        weight =w;
        grip = g;
    }
}

[System.Serializable]
public class MessageCashChange : Message{
    public MessageCashChange() : base("CashChange"){}
}

[System.Serializable]
public class MessageCoinsChange : Message{
    public MessageCoinsChange() : base("CoinsChange"){}
}

[System.Serializable]
public class MessageEnterGameScene : Message{
    public MessageEnterGameScene() : base("EnterGameScene"){}
}

[System.Serializable]
public class MessageEnterScene : Message{
    public SceneType scene;
    public bool isback;
    
    /// <summary>
    /// The one-argument form leaves isback false.
    /// </summary>
    public MessageEnterScene(SceneType s) : base("EnterScene"){
        scene = s;
        isback = false;
    }
    
    public MessageEnterScene(SceneType s, bool b) : base("EnterScene"){
        scene = s;
        isback = b;
    }
}

[System.Serializable]
public class MessageGameFinish : Message{
    public MessageGameFinish() : base("GameFinish"){}
}

[System.Serializable]
public class MessageGameNotFinish : Message{
    public MessageGameNotFinish() : base("GameNotFinish"){}
}

[System.Serializable]
public class MessageGameSceneEnd : Message{
    /// <summary>
    /// A parameterless end message counts as successful with no cheat flags; the one-argument form
    /// sets only suc.
    /// </summary>
    public bool suc = true;
    public bool cheat = false;
    public bool cheatwin = false;
    
    public MessageGameSceneEnd() : base("GameSceneEnd"){}
    
    public MessageGameSceneEnd(bool s) : base("GameSceneEnd")
    {
        suc = s;
        cheat = false;
        cheatwin = false;
    }
    
    public MessageGameSceneEnd(bool s, bool c, bool cw) : base("GameSceneEnd")
    {
        suc = s;
        cheat = c;
        cheatwin = cw;
    }
}

[System.Serializable]
public class MessageGearShifted : Message{
    public int state;
    
    /// <summary>
    /// The gear state travels as a plain int under the name "GearShifted".
    /// </summary>
    public MessageGearShifted(int state) : base("GearShifted") {
        this.state = state;
    }
}

[System.Serializable]
public class MessageRaceEnd : Message{
    public MessageRaceEnd() : base("RaceEnd"){}
}

[System.Serializable]
public class MessageRaceStart : Message{
    /// <summary>
    /// PlayerControl listens for "RaceStart" and switches its state to "Racing" when it arrives.
    /// </summary>
    public MessageRaceStart() : base("RaceStart"){}
}

[System.Serializable]
public class MessageReachEndLine : Message{
    public bool win;
    
    /// <summary>
    /// Reports whether the end line was reached as a win.
    /// </summary>
    public MessageReachEndLine(bool isWin) : base("ReachEndLine"){
        win = isWin;
    }
}

[System.Serializable]
public class MessageSelectCar : Message{
    public int index;
    
    /// <summary>
    /// Carries the index of the selected car.
    /// </summary>
    public MessageSelectCar(int carIndex) : base("SelectCar"){
        index = carIndex;
    }
}
[System.Serializable]
public class MessageSellCar : Message{
	public MessageSellCar() :base("SellCar"){}
}

[System.Serializable]
public class MessageSettingsChanged : Message{
    public MessageSettingsChanged() : base("SettingsChanged"){}
}
