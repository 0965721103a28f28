/*
 * Declares only shared enumerations, with no behaviour: scene identifiers, load directions, race
 * distances, a display state set, dialog kinds and race kinds.
 */
using UnityEngine;
/// <summary>
/// The upgrade screen sends SceneType.UPGRADE with its back message.
/// </summary>
public enum SceneType{
	NONE,HOME,RACE,QUICKRACE,CARRERCHOOSE,CARRERRACE,MULTIPLAYER,GARAGE,UPGRADE,PAINT,DEAELER,BRAND,PROFILE,SETTINGS,STORE,RESULT,MYCARS
}

public enum LoadDirection{
	Start,MAIN2GAME,GAME2MAIN
}

public enum MILETYPE{
	MILE_QUARTER,MILE_HALF,MILE_ONE
}

public enum stateType{
    Showing, Idel, Following,PaningOut,Finished
}

/// <summary>
/// The upgrade screen shows NOT_ENOUGH_MONEY_UPGRADE from this set when the player lacks cash or
/// coins.
/// </summary>
public enum DialogType{
	NOT_ENOUGH_MONEY,//0
	LEVEL_CAR_REQUIRED,
	LEVEL_UNLOCK,
	LEVEL_NEEDUNLOCK,
	BUT_CAR,
	QUIT_GAME,
	SELL_CAR,
	NOT_ENOUGH_MONEY_UPGRADE,
	BUY_FIRST_CAR,
	TAKE_IT_TO_THE_TRACK,
	WELCOME_TO_YOUR_GARAGE,
	QUIT_START_GAME,
	PURCHASE_SUCC,
	NOT_BET,
	HINT_SETTINGS,
	CANNOT_PURCHASE,
	RATE
}

public enum RACETYPE{
	QUICKRACE,CARRER,MULTIPLAYER,TESTDRIVE,TUTORIAL
}
