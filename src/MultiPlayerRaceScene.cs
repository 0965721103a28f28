/*
 * Runs the multiplayer race selection screen. It shows the current car's level, the entry cost of
 * four race tiers and a description of the chosen tier. When the player starts a race, it asks a
 * server for a recorded opponent run and starts the game with it. index and mile are static, so
 * the last choice lasts between visits, and OnEnable calls reset to redraw the labels and
 * checkboxes from them. race is a coroutine, and isinetwork blocks a second request, or leaving
 * for the garage, while a request is pending.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class MultiPlayerRaceScene : MonoBehaviour {
	
	public UILabel levelText;
	
	public UILabel beginngerCash;
	public UILabel beginngerCoins;
	
	public UILabel amatarCash;
	public UILabel amatarCoins;
	
	public UILabel proCash;
	public UILabel proCoins;
	
	public UILabel bossCash;
	public UILabel bossCoins;
	
	public UILabel raceDesc;
	
	public UICheckbox mileBox;
	
	public UICheckbox beginnerChoose;
	public UICheckbox amaterChoose;
	public UICheckbox proChoose;
	public UICheckbox bossChoose;
	
	public UILabel networkResult;
	
	/// <summary>
	/// The selected tier. 0 is beginner, which pays a cash prize. 1 to 3 are amateur, pro and boss,
	/// which are coin bets, and the index doubles as the stage passed to getBetCoins.
	/// </summary>
	static int index;
	/// <summary>
	/// 0 means the quarter-mile checkbox is checked. Any other value means it is cleared.
	/// </summary>
	static int mile;
	
	RealCar currentCar;
	
	string baseurl = "http://feature.racing-server.example:8090/racing/r";
	
	public void Awake(){	
	}
	
	public void Start(){
			
	}
	
	public void Init(){
		
		
	}

	public void OnEnable(){
		reset();
	}
	
	public void reset(){
		currentCar = MyCarsManager.getMyCar();
		levelText.text = "LEVEL " + currentCar.level + " RACES";
		
		setPrice();
		
		// Applies the stored tier description and checks the matching checkbox. A value outside 0
		// to 3 leaves both unchanged.
		if(index == 0){
			setBeginner();
			beginnerChoose.isChecked = true;
		}else if(index == 1){
			setAmateur();
			amaterChoose.isChecked = true;
		}else if(index == 2){
			setPro();
			proChoose.isChecked = true;
		}else if(index == 3){
			setBoss();
			bossChoose.isChecked = true;
		}
		
		if(mile == 0)
			mileBox.isChecked = true;
		else
			mileBox.isChecked = false;
		
		// Hides the status label and clears the busy flag, so race and change work again after the
		// screen is shown anew.
		networkResult.active = false;
		isinetwork = false;
	}
	
	/// <summary>
	/// Maps car levels 1 to 8 to a fixed cash amount, and any other level to 100. For example,
	/// level 3 gives 1250.
	/// </summary>
	public int geBetCash(){
		int level = MyCarsManager.getMyCar().level;
		
		return level == 1? 400 : 
					(level == 2? 1000 : 
						(level == 3? 1250 : 
							(level == 4? 1700 : 
								(level ==5? 3500 :
									(level == 6? 4000 :
										(level == 7? 6000 :
											(level == 8? 8000 : 100)))))));
	}
	
	/// <summary>
	/// Coins staked per stage rise with car level. Levels up to 3 stake 1, 2 or 3. Levels 4 and 5
	/// stake 2, 3 or 4. Higher levels stake 3, 4 or 5. Any stage other than 1 to 3 gives 0, so a
	/// level 5 car at stage 2 stakes 3.
	/// </summary>
	public int getBetCoins(int stage){
		int level = MyCarsManager.getMyCar().level;
		return level <=3? 
						(stage == 1? 1: 
							(stage == 2? 2: 
								(stage == 3? 3: 
									 0))): 
						(level <= 5? 
							(stage == 1?2: 
								(stage == 2? 3:
									(stage == 3? 4: 0))):
							(stage == 1? 3:
								(stage == 2?4:
									(stage ==3? 5: 0))));
	}
	
	/// <summary>
	/// Beginner costs only cash, and the three betting tiers cost only coins for stages 1 to 3.
	/// </summary>
	public void setPrice(){
		beginngerCash.text = "$ " + geBetCash();
		beginngerCoins.text = " " + 0;
		
		amatarCash.text = "$ " + 0;
		amatarCoins.text = " " + getBetCoins(1);
		
		proCash.text = "$ " + 0;
		proCoins.text = " " + getBetCoins(2);
		
		bossCash.text = "$ " + 0;
		bossCoins.text = " " + getBetCoins(3);
	}

	bool isinetwork = false;
	
	public IEnumerator race(){
		if(isinetwork)
			yield break;
		
		SoundManager.instance.PlayClick();
		
		// Only betting tiers check the balance, and the dialog reports the required stake.
		// Beginner races need no coins.
		if(index > 0 && getBetCoins(index) > Money.getCoins()){
			new MessageShowDialog(DialogType.NOT_BET, getBetCoins(index));
			yield break;
		}
		
		isinetwork = true;
		
		// The query sends the car level as l, the tier as t and the distance code as e. The
		// distance code is 0 for a quarter mile and 1 for a half mile, chosen from the checkbox
		// below.
		string url = baseurl + "?l=" + currentCar.level 
							+ "&t=" + index 
							+ "&e=" ;
		
		MILETYPE miletype;
		if(mileBox.isChecked == true){
			miletype = MILETYPE.MILE_QUARTER;
			url += "0";
		}else{
			
			miletype = MILETYPE.MILE_HALF;
			url += "1";
		}
		
		networkResult.active = true;
		networkResult.text = "Search opponent ...";
		networkResult.color = new Color(1,1,1);
				
		WWW www = new WWW (url);
        yield return www;
        
        // Cleared before the error check, so a failed request still lets the player try again.
        isinetwork = false;
        
        if(!String.IsNullOrEmpty(www.error)) {
        	networkResult.text = "Network error ...";
        	networkResult.color = new Color(1,0,0);
            print(www.error);
            yield break;
        }
     
        // The reply is a JSON object. c holds the opponent car, d the driver skill, sr the start
        // rpm and re the result time in seconds. a holds the list of actions and t their times in
        // seconds.
        Hashtable gameinfo = MiniJSON.jsonDecode(www.text) as Hashtable;
        Hashtable carHash = gameinfo["c"] as Hashtable;
		RealCar oppCar = new RealCar(carHash);
		
		print(oppCar.index);
		
		int opponentDriverSkill = Convert.ToInt32(gameinfo["d"]);
		int starrpm = Convert.ToInt32(gameinfo["sr"]);
		float resulttime = Convert.ToSingle(gameinfo["re"]);
		
		UnityScript.Lang.Array actions = new UnityScript.Lang.Array();
		foreach(object entry in (IEnumerable)gameinfo["a"]){
			actions.Push(Convert.ToInt32(entry));
		} 
		
		UnityScript.Lang.Array times = new UnityScript.Lang.Array();
		foreach(object entry in (IEnumerable)gameinfo["t"]){
			float seconds = Convert.ToSingle(entry);
			// Converts to whole milliseconds by truncation, so 1.2345 s becomes 1234.
			times.Push((int)(seconds * 1000));
		} 
				
		// Beginner passes the cash prize and no coins. Betting tiers take the stake now and pass
		// twice the stake as the coin prize. For example, pro at level 4 stakes 3 coins and can
		// win 6.
		GameInfo info;
		if(index == 0)
			info = new GameInfo((int)GameScene.LEVEL_SCENE, (int)miletype,
					oppCar, currentCar,
					opponentDriverSkill, 
					actions,
					times,
					starrpm,
					(int)(resulttime * 1000),
					geBetCash(), 0);
		else{
			Money.addCoins(-1 * getBetCoins(index));
			info = new GameInfo((int)GameScene.LEVEL_SCENE, (int)miletype,
					oppCar, currentCar,
					opponentDriverSkill, 
					actions,
					times,
					starrpm,
					(int)(resulttime * 1000),
					0, getBetCoins(index) * 2);
		}
					
		new MessageStartGame(info); 
	}

	public void change(){
		if(isinetwork)
			return;
			
		SoundManager.instance.PlayClick();
		new MessageEnterScene(SceneType.GARAGE);
	}	
	
	public void onClickBeginner(){
		SoundManager.instance.PlayClick();
		setBeginner();
	}
	
	public void onClickAmateur(){
		SoundManager.instance.PlayClick();
		setAmateur();
	}
	
	public void onClickPro(){
		SoundManager.instance.PlayClick();
		setPro();
	}
	
	public void onClickBoss(){
		SoundManager.instance.PlayClick();
		setBoss();
	}
	
	public void setBeginner(){
		index = 0;
		raceDesc.text = "You will race against a recorded run by a randomly selected opponent of your level. Beat him to win the prize.";
				
	}
	public void setAmateur(){
		index = 1;
		raceDesc.text = "You and your opponent will bet " + getBetCoins(1) + " coins. The winner takes it all. The loser gets nothing.";	
	}
	public void setPro(){
		index = 2;
		raceDesc.text = "You and your opponent will bet " + getBetCoins(2) + " coins. The winner takes it all. The loser gets nothing.";

	}
	public void setBoss(){
		index = 3;
		raceDesc.text = "You and your opponent will bet " + getBetCoins(3) + " coins. The winner takes it all. The loser gets nothing.";
	}
	
	/// <summary>
	/// Flips only the stored value, which reset uses to restore the checkbox. race reads the
	/// checkbox itself.
	/// </summary>
	public void onMile(){
		SoundManager.instance.PlayClick();

		if(mile == 0)
			mile = 1;
		else
			mile = 0;
	}
	
	
	public void back(){
		SoundManager.instance.PlayBack();
		new MessageBack(SceneType.MULTIPLAYER);
	}
}
