/*
 * Drives one modal panel that shows many kinds of game prompts. Start registers the object with
 * the Messenger under "ShowDialog". _ShowDialog stores the incoming message, clears the layout,
 * then sets the title sprite, description and button captions for its dialogtype. It reads arg1
 * and arg2 as a car id, level, stage, amount or flag, depending on the type. The button handlers
 * hide the panel and then act on that same stored message by creating scene, buy, sell or
 * start-game messages, quitting, or opening the store page. _ShowDialog must therefore run before
 * any handler, or the null msg makes them throw.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Dialog : MonoBehaviour
{
	public int dialogtype;

	public UIImageButton button1;

	public UIImageButton button2;

	public UIImageButton button3;

	public UISprite title;

	public UILabel desc;

	public UISprite level;

	public UILabel text1Label;

	public UILabel text2Label;

	public UILabel text3Label;

	public GameObject dialog;

	/// <summary>
	/// Last message shown. Every click handler branches on its dialogtype.
	/// </summary>
	private MessageShowDialog msg;

	/// <summary>
	/// Filled from DRCarManager for car dialogs. cash and coins hold the car's prices, not the
	/// player's balance.
	/// </summary>
	private DRCar car;

	private string carName;

	private int cash;

	private int coins;

	/// <summary>
	/// Lets cancel() close the panel. It is reset to true on every show and cleared only by the
	/// first-car tutorial dialogs, so those can be left only through their button.
	/// </summary>
	private bool cancandel;

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		// Registers this object for "ShowDialog" messages once, when the component starts.
		Messenger.instance.Listen("ShowDialog", gameObject);
	}

	public virtual void Init()
	{
	}

	public virtual void OnEnable()
	{
	}

	public virtual void _ShowDialog(MessageShowDialog msg1)
	{
		msg = msg1;
		dialog.active = true;
		// Starts from a blank layout so nothing from the previous dialog stays visible. Each
		// branch then enables either button3 alone for a single action or the button1/button2 pair
		// for a cancel/confirm choice.
		button1.active = false;
		button2.active = false;
		button3.active = false;
		level.active = false;
		cancandel = true;
		if (DialogType.NOT_ENOUGH_MONEY == msg.dialogtype)
		{
			car = DRCarManager.getCar(msg.arg1);
			carName = car.name;
			cash = car.cash;
			coins = car.gold;
			// Only cash is compared with the player's balance. For example, with a car price of
			// 5000 cash and 3000 held, the dialog offers ADD CASH; with 6000 held, it assumes
			// coins are short and offers ADD COINS.
			if (cash > Money.getCash())
			{
				title.spriteName = "no-enough-cash";
				button3.active = true;
				text3Label.text = "ADD CASH";
			}
			else
			{
				title.spriteName = "not-enough-coins";
				button3.active = true;
				text3Label.text = "ADD COINS";
			}
			desc.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("You don't have enough cash or coins to buy ", carName), ". Thinks about trading in one of the cars you won, or earn more cash by winning races.");
		}
		else if (DialogType.LEVEL_NEEDUNLOCK == msg.dialogtype)
		{
			title.spriteName = "level-need-unlock";
			button3.active = true;
			text3Label.text = "OK";
			desc.text = "You haven't completed the previous stage yet.Please complete all the lower level stages to advance further.";
		}
		else if (DialogType.LEVEL_CAR_REQUIRED == msg.dialogtype)
		{
			title.spriteName = "level-car-reguired";
			button1.active = true;
			button2.active = true;
			level.active = true;
			text1Label.text = "CANCEL";
			text2Label.text = "CHANGE CAR";
			int requiredLevel = msg.arg1;
			// Clamps the level to 0..9 because the digit also names the badge sprite. For example,
			// arg1 12 shows sprite "9" and the text "level 9"; -3 shows "0".
			if (requiredLevel > 9)
			{
				requiredLevel = 9;
			}
			if (requiredLevel < 0)
			{
				requiredLevel = 0;
			}
			level.spriteName = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, requiredLevel);
			desc.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Only level ", requiredLevel), " cars are allowed to participate in this stage. Please switch to it in the garage.");
			// The level sprite name changed, so the widget is refreshed here as well as the title
			// at the end.
			level.MarkAsChanged();
		}
		else if (DialogType.BUT_CAR == msg.dialogtype)
		{
			title.spriteName = "buy-car";
			button1.active = true;
			button2.active = true;
			text1Label.text = "CANCEL";
			text2Label.text = "CONFIRM";
			car = DRCarManager.getCar(msg.arg1);
			carName = car.name;
			cash = car.cash;
			coins = car.gold;
			string message = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("You are about to buy ", carName), " for ");
			// Lists only the positive prices. For example, 5000 cash and 20 coins give "for 5000
			// cash and 20 coins."; 0 cash and 20 coins give "for 20 coins."
			if (cash > 0 && coins > 0)
			{
				message = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(message, cash), " cash and "), coins), " coins. ");
			}
			else if (cash > 0)
			{
				message = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(message, cash), " cash. ");
			}
			else if (coins > 0)
			{
				message = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(message, coins), " coins. ");
			}
			message = Boo.Lang.Runtime.RuntimeServices.op_Addition(message, "Tap the button below to confirm your purchase.");
			desc.text = message;
		}
		else if (DialogType.SELL_CAR == msg.dialogtype)
		{
			title.spriteName = "sell-car";
			button1.active = true;
			button2.active = true;
			text1Label.text = "CANCEL";
			text2Label.text = "CONFIRM";
			car = DRCarManager.getCar(msg.arg1);
			carName = car.name;
			cash = car.cash;
			coins = car.gold;
			string message = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Do you really want to sell ", carName), " for ");
			// The sale amount comes from arg2, not from the car's stored cash price.
			message = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(message, msg.arg2), " cash. ");
			desc.text = message;
		}
		else if (DialogType.LEVEL_UNLOCK == msg.dialogtype)
		{
			title.spriteName = "boss-defeated";
			button3.active = true;
			text3Label.text = "OK";
			// arg1 is the stage number, and it also appears in the text.
			int stagePrice = CarrerManager.getStagePrice(msg.arg1);
			desc.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Congratulations, you have completed career stage ", msg.arg1), "! Your final reward is waiting in the garage!");
		}
		else if (DialogType.NOT_ENOUGH_MONEY_UPGRADE == msg.dialogtype)
		{
			string message = string.Empty;
			// arg1 0 means cash was short; any other value means coins.
			if (msg.arg1 == 0)
			{
				title.spriteName = "no-enough-cash";
				button3.active = true;
				text3Label.text = "ADD CASH";
				message = "You don't have enough cash to upgrade.";
			}
			else
			{
				title.spriteName = "not-enough-coins";
				button3.active = true;
				text3Label.text = "ADD COINS";
				message = "You don't have enough coins to upgrade.";
			}
			desc.text = message;
		}
		else if (DialogType.BUY_FIRST_CAR == msg.dialogtype)
		{
			// Blocks cancel() so the player must acknowledge the first-car prompt with its button.
			cancandel = false;
			title.spriteName = "buy-your-first-car";
			button3.active = true;
			text3Label.text = "OK";
			desc.text = "Welcome to Drag Racing 3D! Let's start by buying your first car. Tap the arrows to browse the catalog, and press BUY to add the selected car to your garage.";
		}
		else if (DialogType.TAKE_IT_TO_THE_TRACK == msg.dialogtype)
		{
			cancandel = false;
			// arg1 is the car just bought. Its shortname fills the text, and Button3Click later
			// starts the tutorial race.
			car = DRCarManager.getCar(msg.arg1);
			carName = car.name;
			title.spriteName = "take-it-to-the-track";
			button3.active = true;
			text3Label.text = "RACE";
			desc.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Great choice!This ", car.shortname), " is now yours.Let's take it to the track!");
		}
		else if (DialogType.QUIT_START_GAME == msg.dialogtype)
		{
			title.spriteName = "are-you-sure";
			button1.active = true;
			button2.active = true;
			text1Label.text = "CANCEL";
			text2Label.text = "QUIT";
			desc.text = "Are you sure to quit the game?";
		}
		else if (DialogType.PURCHASE_SUCC == msg.dialogtype)
		{
			title.spriteName = "congratulations";
			button3.active = true;
			text3Label.text = "OK";
			string message = Boo.Lang.Runtime.RuntimeServices.op_Addition("You have successfully purchased ", msg.arg2);
			// arg2 is the amount and arg1 picks the currency. For example, arg1 1 with arg2 500
			// reads "You have successfully purchased 500 coins."; arg1 0 reads "500 cash."
			message = (msg.arg1 != 0) ? Boo.Lang.Runtime.RuntimeServices.op_Addition(message, " coins.") : Boo.Lang.Runtime.RuntimeServices.op_Addition(message, " cash.");
			desc.text = message;
		}
		else if (DialogType.NOT_BET == msg.dialogtype)
		{
			title.spriteName = "not-enough-coins";
			button3.active = true;
			text3Label.text = "ADD COINS";
			desc.text = "You don't have enough coins to bet.";
		}
		else if (DialogType.HINT_SETTINGS == msg.dialogtype)
		{
			title.spriteName = "hint";
			button3.active = true;
			text3Label.text = "OK";
			desc.text = "If you feel the game is not that smooth, you can adjust the graphics quality in Settings.";
		}
		else if (DialogType.CANNOT_PURCHASE == msg.dialogtype)
		{
			title.spriteName = "error";
			button3.active = true;
			text3Label.text = "OK";
			desc.text = "Billing unavailable for this device.";
		}
		else if (DialogType.RATE == msg.dialogtype)
		{
			title.spriteName = "rate";
			button1.active = true;
			button2.active = true;
			text1Label.text = "LATER";
			text2Label.text = "RATE";
			desc.text = "Your rating can strongly move us forward!";
		}
		// Refreshes the title widget once, after whichever branch set its sprite name.
		title.MarkAsChanged();
	}

	public virtual void Button1Click()
	{
		// Every click closes the panel first. Only NOT_ENOUGH_MONEY gets an extra garage-scene
		// message here.
		SoundManager.instance.PlayClick();
		dialog.active = false;
		if (DialogType.NOT_ENOUGH_MONEY == msg.dialogtype)
		{
			new MessageEnterScene(SceneType.GARAGE);
		}
	}

	/// <summary>
	/// Because this is an iterator, none of its body runs, not even the click sound, until the
	/// caller starts enumerating it, for example as a coroutine.
	/// </summary>
	public virtual IEnumerator Button2Click()
	{
		SoundManager.instance.PlayClick();
		dialog.active = false;
		if (DialogType.NOT_ENOUGH_MONEY == msg.dialogtype)
		{
			new MessageEnterScene(SceneType.GARAGE);
		}
		else if (DialogType.LEVEL_NEEDUNLOCK == msg.dialogtype)
		{
			yield break;
		}
		else if (DialogType.LEVEL_CAR_REQUIRED == msg.dialogtype)
		{
			// Handles the confirm side of the two-button layouts: garage for a car-level mismatch,
			// buy or sell messages for car trades, quit, or rate.
			new MessageEnterScene(SceneType.GARAGE);
		}
		else if (DialogType.QUIT_GAME == msg.dialogtype)
		{
			yield break;
		}
		else if (DialogType.BUT_CAR == msg.dialogtype)
		{
			new MessageBuyCar(msg.arg1);
		}
		else if (DialogType.SELL_CAR == msg.dialogtype)
		{
			new MessageSellCar();
		}
		else if (DialogType.LEVEL_UNLOCK == msg.dialogtype)
		{
			yield break;
		}
		else if (DialogType.BUY_FIRST_CAR == msg.dialogtype)
		{
			yield break;
		}
		else if (DialogType.TAKE_IT_TO_THE_TRACK == msg.dialogtype)
		{
			yield break;
		}
		else if (DialogType.WELCOME_TO_YOUR_GARAGE == msg.dialogtype)
		{
			yield break;
		}
		else if (DialogType.QUIT_START_GAME == msg.dialogtype)
		{
			// When run as a Unity coroutine, this waits one frame before quitting, so the hide and
			// click sound take effect first.
			yield return null;
			Application.Quit();
		}
		else if (DialogType.HINT_SETTINGS == msg.dialogtype)
		{
			yield break;
		}
		else if (DialogType.CANNOT_PURCHASE == msg.dialogtype)
		{
			yield break;
		}
		else if (DialogType.RATE == msg.dialogtype)
		{
			// Records that the player chose to rate and saves it immediately, before the store
			// page takes focus.
			PlayerPrefs.SetInt("israte", 1);
			PlayerPrefs.Save();
			CallJavaCode callJavaCode = new CallJavaCode();
			callJavaCode.jumpMarketCSharp("market://details?id=com.ellaren.dragracing3d");
		}
	}

	/// <summary>
	/// Handles the single-button layouts. Money shortfalls (NOT_ENOUGH_MONEY,
	/// NOT_ENOUGH_MONEY_UPGRADE, NOT_BET) lead to the store scene. Acknowledgement-only types just
	/// close.
	/// </summary>
	public virtual IEnumerator Button3Click()
	{
		SoundManager.instance.PlayClick();
		dialog.active = false;
		if (DialogType.NOT_ENOUGH_MONEY == msg.dialogtype)
		{
			new MessageEnterScene(SceneType.STORE);
		}
		else if (DialogType.LEVEL_NEEDUNLOCK == msg.dialogtype)
		{
			yield break;
		}
		else if (DialogType.LEVEL_CAR_REQUIRED == msg.dialogtype)
		{
			new MessageEnterScene(SceneType.GARAGE);
		}
		else if (DialogType.QUIT_GAME == msg.dialogtype)
		{
			yield break;
		}
		else if (DialogType.BUT_CAR == msg.dialogtype)
		{
			yield break;
		}
		else if (DialogType.SELL_CAR == msg.dialogtype)
		{
			yield break;
		}
		else if (DialogType.LEVEL_UNLOCK == msg.dialogtype)
		{
			yield break;
		}
		else
		{
			if (DialogType.NOT_ENOUGH_MONEY_UPGRADE == msg.dialogtype)
			{
				new MessageEnterScene(SceneType.STORE);
			}
			else
			{
				if (DialogType.BUY_FIRST_CAR == msg.dialogtype)
				{
					yield break;
				}
				if (DialogType.TAKE_IT_TO_THE_TRACK == msg.dialogtype)
				{
					// Yields once before building the race, then starts a tutorial quarter-mile
					// race pitting the player's current car against RealCar(2) and logs an
					// analytics event.
					yield return null;
					RealCar oppCar = new RealCar(2);
					GameInfo info = new GameInfo((int)RACETYPE.TUTORIAL, MILETYPE.MILE_QUARTER, oppCar, MyCarsManager.getMyCar(), 0, 1000, 1);
					new MessageStartGame(info);
					FlurryAndroid.logEvent("t2", true);
				}
				else if (DialogType.WELCOME_TO_YOUR_GARAGE == msg.dialogtype)
				{
					yield break;
				}
				else if (DialogType.QUIT_START_GAME == msg.dialogtype)
				{
					yield break;
				}
				else if (DialogType.PURCHASE_SUCC == msg.dialogtype)
				{
					yield break;
				}
				else if (DialogType.NOT_BET == msg.dialogtype)
				{
					new MessageEnterScene(SceneType.STORE);
				}
				else if (DialogType.HINT_SETTINGS == msg.dialogtype)
				{
					yield break;
				}
				else if (DialogType.CANNOT_PURCHASE == msg.dialogtype)
				{
					yield break;
				}
			}
		}
	}

	public virtual void cancel()
	{
		// Ignored while a tutorial dialog has cleared cancandel, so the panel stays open.
		if (cancandel)
		{
			SoundManager.instance.PlayClick();
			dialog.active = false;
		}
	}

	public virtual void Main()
	{
	}
}
