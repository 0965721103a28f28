/*
 * Drives the menu front end of a car game. It reacts to messages from Messenger, shows one menu
 * screen at a time and keeps a static stack of SceneType entries for back navigation. Each
 * on*Click method shows its screen through an enter* method and then pushes its SceneType. back,
 * setScene and the restore path call enter* alone, so the stack does not grow. Screen prefabs are
 * loaded lazily from Resources under P, and one display car at a time is placed on the booth.
 * Static flags keep one-time setup and the stack alive when this Unity scene is loaded again after
 * _StartGame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameController : MonoBehaviour
{
	
	public static GameController instance = null;
	public static int instanceCount = 0;
		
	
	/// <summary>
	/// Parent for every screen created on demand; its position and rotation place each new
	/// instance.
	/// </summary>
	public GameObject P;	
	
	/// <summary>
	/// Screen roots. Those built by the enter* methods stay null until first shown, which is why
	/// disableScene goes through the null-checking changePanelActivie.
	/// </summary>
	public GameObject RaceScene;
	public GameObject QuickRaceScene;
	public GameObject CareerRaceScene;
	public GameObject CareerChooseRaceScene;
	public GameObject MultiPlayerRaceScene;
	public GameObject MyCarsScene;
	public GameObject GarageScene;
	public GameObject DealerScene;
	public GameObject ProfileScene;
	public GameObject StoreScene;
	public GameObject SettingsScene;
	public GameObject HomeScene;
	public GameObject UpgradScene;
	public GameObject BrandScene;
	public GameObject CommenScene;
	public GameObject CoinsScene;

	
	
	/// <summary>
	/// Root UIPanel; every screen change ends with Panel.Refresh().
	/// </summary>
	public UIPanel Panel;
	/// <summary>
	/// Background images; each enter* method sets which of them are shown for its screen.
	/// </summary>
	public UITexture bg1;
	public UITexture bg2;
	public UITexture bg3;
	public UITexture bg4;
	
	/// <summary>
	/// Must carry a SnapshotCameraScript; Awake reads it and snapShot depends on it.
	/// </summary>
	public GameObject snapShotCamera;
	/// <summary>
	/// The car instance currently shown on the booth, or null; showCar replaces it and disableCar
	/// destroys it.
	/// </summary>
	private GameObject CPU;
	

	private GameManager manager;

	public GameObject booth;
	 	
	
	public Camera carCamera;
	public Camera careerCamera;
	
	/// <summary>
	/// Navigation history of SceneType values, with HOME at the bottom after first init. It is
	/// static, so it outlives this object when the level is reloaded, and OnEnable can rebuild the
	/// last screen from its top.
	/// </summary>
	private static UnityScript.Lang.Array SceneStack;
	
	/// <summary>
	/// Set by _StartGame before another level loads. OnEnable reads and clears it to choose between
	/// the home screen and restoring the stack top.
	/// </summary>
	private static bool isInGame = false;
	/// <summary>
	/// Set at the end of the first Start; makes Awake and Start skip one-time setup on later
	/// instances.
	/// </summary>
	private static bool hasInit = false;
	
	private SnapshotCameraScript snap;
	
	private int openTimes;
	
	/// <summary>
	/// Every instance registers for the eight message names and caches the snapshot script, because
	/// a reloaded scene gets a new object that must receive messages. The manager setup and stack
	/// creation below run once per process, since hasInit is only set later, in Start.
	/// </summary>
	public virtual void Awake(){
	
		Messenger.instance.Listen("EnterScene",gameObject);
		Messenger.instance.Listen("BuyCar",gameObject);
		Messenger.instance.Listen("StartGame",gameObject);
		Messenger.instance.Listen("GameNotFinish",gameObject);
		Messenger.instance.Listen("SnapShot",gameObject);
		Messenger.instance.Listen("Back",gameObject);
		Messenger.instance.Listen("ShowCar",gameObject);
		Messenger.instance.Listen("PurchaseSucced",gameObject);
		
		this.snap = (SnapshotCameraScript)this.snapShotCamera.GetComponent("SnapshotCameraScript");
				
		if(hasInit) 
			return;
		
		print("GmaeController awake...........................");
		
			
		LevelManager.init();
		//初始化所有车型数据
		DRCarInit.init();
		//管理统计玩家已有量
		MyCarsManager.init();
		CarrerManager.init();
		GeneralStat.init();
		CPU = null;
		// The stack starts as [HOME], so back on the first screen reaches the quit dialog rather
		// than an empty stack.
		GameController.SceneStack = new UnityScript.Lang.Array();
		GameController.SceneStack.Push(SceneType.HOME);					
				
	}
	
		
	
	/// <summary>
	/// Applies layer l to the object and all its descendants. Recursion stops at any object named
	/// HaloWrapper, so it and its whole subtree keep their layers.
	/// </summary>
	public virtual void  ChangeLayersRecursively( GameObject  trans ,   int  l   ){
		if (trans.name == "HaloWrapper")
			return;
		
		trans.layer = l;
		
		foreach ( Transform  child  in  trans.transform )
		{
			ChangeLayersRecursively(child.gameObject, l);
		}
  	  
	}
	
	public virtual void  Start (){
		
		
		// The body runs once per process. hasInit is set here, after Awake has already checked it,
		// so the first instance's Awake also does its setup.
		if (hasInit)
			return;
		
		print(".............................HOME Start");
		
		
		string publickey = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
		
		GoogleIAB.init( publickey );	
		
		FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", false, false);

		hasInit = true;
		
		// opt counts launches that reach this point and israte is only read here. Example: on the
		// third launch opt becomes 3, and with israte still 0 the rate dialog is shown; it shows
		// again on each later launch while israte stays 0.
		int israte = PlayerPrefs.GetInt("israte",0);
		int opt = PlayerPrefs.GetInt("opt",0);
		opt++;
		PlayerPrefs.SetInt("opt",opt);
		PlayerPrefs.Save();
		Debug.Log("opt................" + opt);
		if(opt>2 && israte==0){
			Debug.Log("show dialog.............................");
			new MessageShowDialog(DialogType.RATE);
		}
		
	}
	
	/// <summary>
	/// Unity calls this after Awake. With isInGame false, as on first launch, the home screen is
	/// shown. Otherwise the screen on top of the stack is rebuilt and the flag is cleared, so a
	/// later enable goes home.
	/// </summary>
	public virtual void  OnEnable (){
		
		if(!isInGame)
			enterHome();
		else{
			this.setScene();
			GameController.isInGame = false;
		}
	}
	
	//------------------------------------------------------------------------------------
	
	//home
	
	public virtual void  changePanelActivie (GameObject scene, bool status){
		// Screens not yet instantiated are null and are skipped.
		if(scene != null){
			NGUITools.SetActive(scene,status);
		}
	}
	
	/// <summary>
	/// Hides both 3D cameras and every screen, including the coins and common bars. Each enter*
	/// method calls this first and then turns back on only what it needs.
	/// </summary>
	public virtual void  disableScene (){
		this.carCamera.active = false;
		this.careerCamera.active = false;
		
		changePanelActivie(this.RaceScene,false);
		changePanelActivie(this.QuickRaceScene,false);
		changePanelActivie(this.CareerRaceScene,false);
		changePanelActivie(this.CareerChooseRaceScene,false);
		changePanelActivie(this.MultiPlayerRaceScene,false);
		changePanelActivie(this.GarageScene,false);
		changePanelActivie(this.MyCarsScene,false);
		changePanelActivie(this.DealerScene,false);
		changePanelActivie(this.ProfileScene,false);
		changePanelActivie(this.StoreScene,false);
		changePanelActivie(this.SettingsScene,false);
		changePanelActivie(this.HomeScene,false);
		changePanelActivie(this.UpgradScene,false);
		changePanelActivie(this.BrandScene,false);
		changePanelActivie(this.CommenScene,false);
		changePanelActivie(this.CoinsScene,false);
	
		
	}
	
	/// <summary>
	/// Returns the stack top boxed as object, or SceneType.NONE when the stack is empty; callers
	/// cast it back to SceneType.
	/// </summary>
	public static object getNowScene (){
		if(SceneStack.length==0)
			return SceneType.NONE;
		return SceneStack[SceneStack.length-1];
	}
	
	/// <summary>
	/// Handles EnterScene. Asking for the current top does nothing, which avoids pushing a
	/// duplicate.
	/// </summary>
	public virtual void  _EnterScene (MessageEnterScene msg){
		
		SceneType nowScene = (SceneType)GameController.getNowScene();
		if (nowScene == msg.scene)
			return;
		
		// If the target is already deeper in the stack, it and everything above it are popped, so
		// the on*Click below pushes it back as the new top. Example: [HOME, GARAGE, UPGRADE,
		// STORE] with GARAGE gives index 1; the loop pops 3 times down to [HOME], then
		// onGarbageClick makes [HOME, GARAGE]. A match at index 0 pops nothing.
		int index = -1;
		
		for (int i = 0; i < SceneStack.length; i++){
			SceneType scene = (SceneType)SceneStack[i];
		if (scene == msg.scene){
			index = i;	
			break;
			}
		}
		
		if(index > 0){
			for (int i = SceneStack.length; i > index; i--)
				SceneStack.Pop();
		}		
		
		// Each branch shows its screen and pushes it. A garage request with isback set is the
		// exception: it shows the garage through enterGarbage without a push. Types not listed
		// here, such as HOME, change nothing.
		if (msg.scene == SceneType.GARAGE)
			if (msg.isback)
				enterGarbage();
			else
				onGarbageClick();
		else if (msg.scene == SceneType.STORE)
			onStoreClick();
		else if (msg.scene == SceneType.CARRERCHOOSE)
			onCarrerChooseClick();
		else if (msg.scene == SceneType.BRAND)
			onBrandClick();
		else if (msg.scene == SceneType.QUICKRACE)
			onQuickRaceClick();
		else if (msg.scene == SceneType.CARRERRACE)
			onCarrerRaceClick();
		else if (msg.scene == SceneType.MULTIPLAYER)
			onMultiplayerRaceClick();
		else if (msg.scene == SceneType.RACE)
			onRaceClick();
		else if (msg.scene == SceneType.DEAELER)
			onCarDealerClick();
		else if (msg.scene == SceneType.MYCARS)
			onMyCarsClick();	
		else if (msg.scene == SceneType.UPGRADE)
			onUpgradeClick();	
		else if (msg.scene == SceneType.PROFILE)
			onProfileClick();
		else if (msg.scene == SceneType.SETTINGS)
			onSettingsClick();	
		
	}
	
	public virtual void  Update (){
		// Escape is also what the Android back button reports in Unity, so both route through
		// back.
		if (Input.GetKeyUp (KeyCode.Escape)){
			back();
		}
	}
	
	
	
	//------------------------------------------------------------------------------------	
	public virtual void  _Back (MessageBack msg){
		
		this.back();
	
	}
	
	/// <summary>
	/// Shows the home and coins screens on the first background; it does not touch the stack.
	/// </summary>
	public virtual void  enterHome (){
		
		this.disableScene();
		this.disableCar();
		this.HomeScene.SetActive(true);
		this.CoinsScene.SetActive(true);
		this.bg1.active = true;
		this.bg2.active = false;
		this.bg4.active = false;	
		Panel.Refresh();
	}
	
	/// <summary>
	/// Every on*Click method follows this order: build the screen through its enter* method, then
	/// push its SceneType.
	/// </summary>
	public virtual void  onRaceClick (){
	
		enterRace();
		GameController.SceneStack.Push(SceneType.RACE);
	}
	
	
	public virtual void  enterRace (){
		
		this.disableScene();
		this.disableCar();
		
		this.bg1.active = false;
		this.bg2.active = true;
		this.bg4.active = false;
		
		// With no owned cars the race screen is not shown. The brand list is reset to all brands
		// and opened instead, while onRaceClick still pushes RACE.
		if(MyCarsManager.getCarNumber()>0){
			if(this.RaceScene == null){
				// Pattern used by each enter* method: load the prefab once from Resources, place
				// it at P and parent it under P. localScale is then set to 1, because reparenting
				// keeps the world scale and would otherwise leave a compensating local scale.
				this.RaceScene = (GameObject)GameObject.Instantiate(Resources.Load("scene/RaceScene"),this.P.transform.position,this.P.transform.rotation); 	
				this.RaceScene.transform.parent = P.transform;
				this.RaceScene.transform.localScale = new Vector3(1, 1, 1);
			
		}
		this.RaceScene.SetActive(true);		
		this.CoinsScene.SetActive(true);
		}else{
			Brand.resetBrand("all");
			this.enterBrand();
		}
		Panel.Refresh();
	}
	
	public virtual void  onQuickRaceClick (){
	
		// StartCoroutine runs enterQuickRace up to its first yield right away, so the screen is
		// built before the push.
		StartCoroutine(enterQuickRace());
		GameController.SceneStack.Push(SceneType.QUICKRACE);
	}
	
	
	public virtual IEnumerator enterQuickRace (){
	
		this.disableScene();
		this.disableCar();
		this.bg1.active = false;
		this.bg2.active = true;
		this.bg4.active = false;
		
		if(this.QuickRaceScene == null){
			this.QuickRaceScene = (GameObject)GameObject.Instantiate(Resources.Load("scene/QuickRaceScene"),this.P.transform.position,this.P.transform.rotation); 	
			this.QuickRaceScene.transform.parent = P.transform;
			this.QuickRaceScene.transform.localScale = new Vector3(1, 1, 1);
		}
		this.QuickRaceScene.SetActive(true);		
		this.CoinsScene.SetActive(true);
		Panel.Refresh();
		yield return null;
	}
	
	public virtual void  onCarrerRaceClick (){
		this.enterCarrerRace();
		GameController.SceneStack.Push(SceneType.CARRERRACE);
	}
		
	public virtual void  enterCarrerRace (){
		
		this.disableScene();
		this.disableCar();
		this.bg1.active = false;
		this.bg2.active = false;
		this.bg4.active = false;
		
		// Career race uses its own camera and no background image.
		this.careerCamera.active = true;
		
		if(this.CareerRaceScene == null){
			this.CareerRaceScene = (GameObject)GameObject.Instantiate(Resources.Load("scene/CraeerRaceScene"),this.P.transform.position,this.P.transform.rotation); 	
			this.CareerRaceScene.transform.parent = P.transform;
			this.CareerRaceScene.transform.localScale = new Vector3(1, 1, 1);
		}
		this.CareerRaceScene.SetActive(true);		
		this.CoinsScene.SetActive(true);
		Panel.Refresh();
	}
	
	
	public virtual void  onCarrerChooseClick (){
		this.enterCarrerChoose();
		GameController.SceneStack.Push(SceneType.CARRERCHOOSE);
	}
	
	public virtual void  enterCarrerChoose (){
		
		this.disableScene();
		this.disableCar();
		this.bg1.active = false;
		this.bg2.active = false;
		this.bg3.active = false;
		this.bg4.active = true;
		
		if(this.CareerChooseRaceScene == null){
			this.CareerChooseRaceScene = (GameObject)GameObject.Instantiate(Resources.Load("scene/CraeerChooseScene"),this.P.transform.position,this.P.transform.rotation);
			this.CareerChooseRaceScene.transform.parent = P.transform;
			this.CareerChooseRaceScene.transform.localScale = new Vector3(1, 1, 1);
		}
		this.CareerChooseRaceScene.SetActive(true);
		this.CoinsScene.SetActive(true);
		
		Panel.Refresh();
	}
	
	
	
	
	public virtual void  onMultiplayerRaceClick (){
		this.enterMultiplayerRace();
		GameController.SceneStack.Push(SceneType.MULTIPLAYER);
		
	}
	
	public virtual void  enterMultiplayerRace (){
		
		this.disableScene();
		this.disableCar();
		this.bg1.active = false;
		this.bg2.active = true;
		this.bg4.active = false;
		
		if(this.MultiPlayerRaceScene == null){
			this.MultiPlayerRaceScene = (GameObject)GameObject.Instantiate(Resources.Load("scene/MultiPlayerRaceScene"),this.P.transform.position,this.P.transform.rotation);
			this.MultiPlayerRaceScene.transform.parent = P.transform;
			this.MultiPlayerRaceScene.transform.localScale = new Vector3(1, 1, 1);
		}
		this.MultiPlayerRaceScene.SetActive(true);
		this.CoinsScene.SetActive(true);

		Panel.Refresh();
	}
	
	public virtual void  onCarDealerClick (){
		this.enterCarDeal();
		GameController.SceneStack.Push(SceneType.DEAELER);
	}

	public virtual void  enterCarDeal (){
		
		this.disableScene();
		this.disableCar();
		this.bg1.active = false;
		this.bg2.active = true;
		this.bg4.active = false;
		
		if(this.DealerScene == null){
			this.DealerScene = (GameObject)GameObject.Instantiate(Resources.Load("scene/DealerScene"),this.P.transform.position,this.P.transform.rotation);
			this.DealerScene.transform.parent = P.transform;
			this.DealerScene.transform.localScale = new Vector3(1, 1, 1);
		}
		this.DealerScene.SetActive(true);
		Panel.Refresh();
	}
	
	
	public virtual void  onGarbageClick (){
		this.enterGarbage();
		GameController.SceneStack.Push(SceneType.GARAGE);
		
	}
	
	public virtual void  enterGarbage (){
		
		this.disableScene();
		this.disableCar();
		
		// The garage needs an owned car. Otherwise it falls back to the brand screen as enterRace
		// does, and onGarbageClick still pushes GARAGE.
		if(MyCarsManager.getCarNumber()>0){
			this.bg1.active = false;
			this.bg2.active = false;
			this.bg3.active = false;
			this.bg4.active = false;	
			
			if(this.GarageScene == null){
				this.GarageScene = (GameObject)GameObject.Instantiate(Resources.Load("scene/GarageScene"),this.P.transform.position,this.P.transform.rotation);
				this.GarageScene.transform.parent = P.transform;
				this.GarageScene.transform.localScale = new Vector3(1, 1, 1);
			}
			this.GarageScene.SetActive(true);
			
			this.CommenScene.SetActive(true);
			this.CoinsScene.SetActive(true);
			this.carCamera.active = true;
			
		}
		else{
			Brand.resetBrand("all");
			this.enterBrand();
		}
		
		print(".....................enterGarbage");
		
		Panel.Refresh();
	
	}

		
	
	/// <summary>
	/// Shows the garage again without touching the stack; changeCar does the same.
	/// </summary>
	public virtual void  onPaintOK (){
			this.enterGarbage();
		
	}
		
	public virtual void  onMyCarsClick (){
		this.enterMyCars();
		GameController.SceneStack.Push(SceneType.MYCARS);
		
	}
	
	public virtual void  enterMyCars (){
		
		this.disableScene();
		this.disableCar();
		this.bg1.active = false;
		this.bg2.active = false;
		this.bg3.active = true;
		this.bg4.active = false;
		
		if(this.MyCarsScene == null){
			this.MyCarsScene = (GameObject)GameObject.Instantiate(Resources.Load("scene/MyCarsScene"),this.P.transform.position,this.P.transform.rotation);
			this.MyCarsScene.transform.parent = P.transform;
			this.MyCarsScene.transform.localScale = new Vector3(1, 1, 1);
		}
		this.MyCarsScene.SetActive(true);
		this.CommenScene.SetActive(true);
		this.CoinsScene.SetActive(true);
		Panel.Refresh();
	}
	
	public virtual void  onProfileClick (){
		this.enterProfile();
		GameController.SceneStack.Push(SceneType.PROFILE);
	}
	
	public virtual void  enterProfile (){
		
		this.disableScene();
		this.disableCar();
		this.bg1.active = false;
		this.bg2.active = true;
		this.bg4.active = false;
		
		if(this.ProfileScene == null){
			this.ProfileScene = (GameObject)GameObject.Instantiate(Resources.Load("scene/ProfileScene"),this.P.transform.position,this.P.transform.rotation);
			this.ProfileScene.transform.parent = P.transform;
			this.ProfileScene.transform.localScale = new Vector3(1, 1, 1);
		}
		this.ProfileScene.SetActive(true);
		if(!this.CoinsScene.active)
			this.CoinsScene.SetActive(true);
		Panel.Refresh();
	}
	public virtual void  onSettingsClick (){
		this.StartCoroutine(enterSettings());
		GameController.SceneStack.Push(SceneType.SETTINGS);
	}
	
	/// <summary>
	/// The panel is refreshed once now and again after one frame has passed.
	/// </summary>
	public virtual IEnumerator enterSettings (){
		
		this.disableScene();
		this.disableCar();
		this.bg1.active = false;
		this.bg2.active = true;
		this.bg4.active = false;
		
		if(this.SettingsScene == null){
			this.SettingsScene = (GameObject)GameObject.Instantiate(Resources.Load("scene/SettingsScene"),this.P.transform.position,this.P.transform.rotation);
			this.SettingsScene.transform.parent = P.transform;
			this.SettingsScene.transform.localScale = new Vector3(1, 1, 1);
		}
		this.SettingsScene.SetActive(true);
		if(!this.CoinsScene.active)
			this.CoinsScene.SetActive(true);
		Panel.Refresh();
		yield return null;
		Panel.Refresh();
	}
	public virtual void  onStoreClick (){
		this.enterStore();
		GameController.SceneStack.Push(SceneType.STORE);
		
	}

	
	public virtual void  enterStore (){
		
		this.disableScene();
		this.disableCar();
		this.bg1.active = false;
		this.bg2.active = true;
		this.bg4.active = false;
		
		if(this.StoreScene == null){
			this.StoreScene = (GameObject)GameObject.Instantiate(Resources.Load("scene/StoreScene"),this.P.transform.position,this.P.transform.rotation);
			this.StoreScene.transform.parent = P.transform;
			this.StoreScene.transform.localScale = new Vector3(1, 1, 1);
		}
		this.StoreScene.SetActive(true);
		if(!this.CoinsScene.active)
			this.CoinsScene.SetActive(true);
		Panel.Refresh();
	}
	
	public virtual void  onUpgradeClick (){
		this.enterUpgrade();
		GameController.SceneStack.Push(SceneType.UPGRADE);
	}

	
	public virtual void  enterUpgrade (){
		
		this.disableScene();
		this.disableCar();
		this.CommenScene.SetActive(true);
		this.CoinsScene.SetActive(true);
		
		this.bg1.active = false;
		this.bg2.active = false;
		this.bg3.active = true;
		this.bg4.active = false;
		
		if(	this.UpgradScene == null) {
			this.UpgradScene = (GameObject)GameObject.Instantiate(Resources.Load("scene/UpgradeScene"),this.P.transform.position,this.P.transform.rotation);
			this.UpgradScene.transform.parent = P.transform;
			this.UpgradScene.transform.localScale = new Vector3(1, 1, 1);
		}
		this.UpgradScene.SetActive(true);
		Panel.Refresh();
	}
	
	public virtual void  onBrandClick (){
		this.enterBrand();
		GameController.SceneStack.Push(SceneType.BRAND);
	}
	
	
	
	/// <summary>
	/// Used directly for the brand entry and as the fallback when no car is owned. Like the garage,
	/// it turns carCamera on.
	/// </summary>
	public virtual void  enterBrand (){
		
		
		this.disableScene();
		this.disableCar();
		this.bg1.active = false;
		this.bg2.active = false;
		this.bg4.active = false;
		
		if(this.BrandScene == null){
			this.BrandScene = (GameObject)GameObject.Instantiate(Resources.Load("scene/BrandScene"),this.P.transform.position,this.P.transform.rotation);
			this.BrandScene.transform.parent = P.transform;
			this.BrandScene.transform.localScale = new Vector3(1, 1, 1);
		}
		this.BrandScene.SetActive(true);
		this.CommenScene.SetActive(true);
		this.CoinsScene.SetActive(true);
		this.carCamera.active = true;
		Panel.Refresh();		
	
	}
	
	/// <summary>
	/// Shows car carindex on the booth. The resource path is import/c plus the index, so 7 gives
	/// import/c7. The previous instance is destroyed first, so only one display car exists.
	/// </summary>
	public virtual void showCar (int carindex) {
		
		 
		string name = "import/c";
		
		
		name = name + carindex;
		
		print(name);
		
		if(this.CPU != null){
			DestroyImmediate(this.CPU);
			this.CPU = null;
		}
		this.CPU = (GameObject)GameObject.Instantiate(Resources.Load(name));
		// Fixed world pose for the booth, and 0.24 of the prefab's scale. Layer 29 is set on the
		// whole car except any HaloWrapper subtree.
		CPU.transform.position = new Vector3(0.1749214f, -0.3174662f, -0.1112399f);
		CPU.transform.Rotate(new Vector3(1.28251f,216.7438f,1.791312f));
		CPU.transform.localScale = CPU.transform.localScale * 0.24f;
		this.ChangeLayersRecursively(CPU, 29);
		this.booth.active = true;
		
		DRCar car = DRCarManager.getCar(carindex);
		
		// Color is applied only for cars with more than one color. In the garage with at least one
		// owned car it uses the selected owned car's color; elsewhere it uses color 0.
		if (car.colorNumber>1)
			GameManager.ChangeColor(carindex, (SceneType)getNowScene() == SceneType.GARAGE && MyCarsManager.getCarNumber() > 0 ? MyCarsManager.getMyCar().color : 0);
		
		//show car logo
		GameObject logo = GameObject.FindWithTag("boothlogo");
		// The logo texture on the object tagged boothlogo is swapped to logo/ plus the car's
		// brand, but only if its material has a _MainTex property.
		if(logo.renderer.material.HasProperty("_MainTex")){	
			logo.renderer.material.SetTexture("_MainTex",Resources.Load("logo/"+ DRCarManager.getCar(carindex).brand) as Texture );
		}
		// Frees assets no longer referenced, such as the replaced car's, once the new car is in
		// place.
		Resources.UnloadUnusedAssets();
	}
	
	public virtual void _ShowCar (MessageShowCar msg){
		
		// Passes msg.carindex to showCar by method name.
		this.StartCoroutine("showCar", msg.carindex);
	}
	
	
	/// <summary>
	/// Destroys the display car, hides the booth and unloads unused assets. Every enter* method
	/// calls it, so no car lingers from the previous screen.
	/// </summary>
	public virtual void  disableCar (){
	
		if(this.CPU != null){
			DestroyImmediate(this.CPU);
			this.CPU = null;
		}
		this.booth.active = false;
		Resources.UnloadUnusedAssets();
	}
	
	/// <summary>
	/// Rebuilds the screen on the stack top through enter* methods only, so nothing is pushed. An
	/// empty stack only refreshes the panel. Types without a branch, such as HOME, fall through to
	/// enterHome.
	/// </summary>
	public virtual void setScene(){
		if(GameController.SceneStack.length==0){
			Panel.Refresh();
			return;
		}
		
		SceneType type = (SceneType)GameController.SceneStack[GameController.SceneStack.length-1];
		print("scene stack: " + type);
		
		if (type == SceneType.GARAGE)
			enterGarbage();
		else if (type == SceneType.STORE)
			enterStore();
		else if (type == SceneType.CARRERCHOOSE)
			enterCarrerChoose();
		else if (type == SceneType.BRAND)
			enterBrand();
		else if (type == SceneType.QUICKRACE)
			StartCoroutine(enterQuickRace());
		else if (type == SceneType.CARRERRACE)
			enterCarrerRace();
		else if (type == SceneType.MULTIPLAYER)
			enterMultiplayerRace();
		else if (type == SceneType.RACE)
			enterRace();
		else if (type == SceneType.DEAELER)
			enterCarDeal();
		else if (type == SceneType.MYCARS)
			enterMyCars();	
		else if (type == SceneType.UPGRADE)
			enterUpgrade();	
		else if (type == SceneType.PROFILE)
			enterProfile();
		else if (type == SceneType.SETTINGS)
			StartCoroutine(enterSettings());
		else
			enterHome();
		Panel.Refresh();
	
	}
	
	
	
	
	/// <summary>
	/// Same logic as back, with the sender's name logged.
	/// </summary>
	public virtual void  backPressed (GameObject sender){
		
		print("back : " + sender.name);
		if (GameController.SceneStack.length==1){
			SceneType type = (SceneType)getNowScene();
			if ( type == SceneType.HOME){
				new MessageShowDialog(DialogType.QUIT_START_GAME);
			}
			else
				enterHome();
		}
		else{
			SceneStack.Pop();
			setScene();
		}
	}
	
	/// <summary>
	/// With one entry left, HOME asks whether to quit; any other type shows home without changing
	/// the stack. With more entries it pops the top and shows the new top. Example: [HOME, GARAGE,
	/// UPGRADE] becomes [HOME, GARAGE] and the garage is shown.
	/// </summary>
	public virtual void  back (){
		print("SceneStack.length "+SceneStack.length);
		if (GameController.SceneStack.length==1){
			SceneType type = (SceneType)getNowScene();
			if ( type == SceneType.HOME){
				new MessageShowDialog(DialogType.QUIT_START_GAME);
			}
			else
				enterHome();
		}
		else{
			SceneStack.Pop();
			setScene();
		}
	}
	
	/// <summary>
	/// Treats an unfinished game like a back press.
	/// </summary>
	public virtual void  _GameNotFinish (){
		
		this.back();
	}
	
	
	public virtual void  changeCar (){
		enterGarbage();
	}
	
	/// <summary>
	/// Saves the game setup as JSON and a loading flag in PlayerPrefs for the next level. It then
	/// sets isInGame, so OnEnable restores the current stack top when this level loads again.
	/// </summary>
	public virtual void  _StartGame (MessageStartGame msg){
		
		PlayerPrefs.SetString("gameinfo",msg.info.toJson());
		PlayerPrefs.SetInt("loading",1);
		PlayerPrefs.Save();
		
		GameController.isInGame = true;
		print("...........sence stack length: " + GameController.SceneStack.length);
		
		Application.LoadLevel("LoadingScene");	
		
	}
	
	/// <summary>
	/// Charges the car's cash and gold price by adding negative amounts, records the car, announces
	/// both balance changes and selects the last index, count minus one. Example: with three owned
	/// cars, index 2 is selected.
	/// </summary>
	public virtual IEnumerator _BuyCar (MessageBuyCar msg){
		RealCar currentDisplayCar = new RealCar(msg.carindex);
		Money.addCash(-1*currentDisplayCar.getCash());
		Money.addCoins(-1*currentDisplayCar.getGold());
		
		MyCarsManager.addCar(currentDisplayCar.index);
		
		//通知有货币减少
		new MessageCoinsChange();
		new MessageCashChange();
		
		MyCarsManager.setMyCarIndex(MyCarsManager.getCarNumber()-1);
			
		// The snapshot is taken from CPU, the car on the booth, and named by the new car's id. It
		// must run while the bought car is still shown, before onGarbageClick reaches disableCar
		// and destroys CPU.
		this.snapShot(MyCarsManager.getMyCar().id);
		
		// Both branches reset the stack to [HOME] and then push GARAGE, giving [HOME, GARAGE]. For
		// the first car the switch is spread over frames, then a dialog offers to take the car to
		// the track and an analytics event is logged.
		if(MyCarsManager.getCarNumber()==1){				
			
			yield return null;
			SceneStack.Clear();
			GameController.SceneStack.Push(SceneType.HOME);			
			this.onGarbageClick();	
			yield return null;
			
			new MessageShowDialog(DialogType.TAKE_IT_TO_THE_TRACK, currentDisplayCar.index);
			
			FlurryAndroid.logEvent("t1", true);
		}
		else{
			SceneStack.Clear();
			GameController.SceneStack.Push(SceneType.HOME);
			this.onGarbageClick();
		}
	}
	
	public virtual void _SnapShot(MessageSnapShot msg){
		this.snapShot(msg.carid);
	}
	
	public virtual void snapShot(int index){	
		print("......................snapShot "+index);
		
		// AutoSnap receives the current CPU and the id as a string, so a car must be on the booth
		// for the shot to show it.
		this.snap.AutoSnap(this.CPU,"" + index);
		
	}
	
	/// <summary>
	/// Credits the pack that matches the store item id and shows a success dialog. The dialog's
	/// second argument is 0 for cash packs and 1 for coin packs. An id that matches no pack changes
	/// nothing.
	/// </summary>
	public virtual void _PurchaseSucced (MessagePurchaseSucced msg){
		
		Debug.Log("..........................................................._PurchaseSucced");
		
		string id = msg.id;
		if (id == StoreItems.cash1){
			Money.addCash(100000);
			new MessageCashChange();
			
			new MessageShowDialog(DialogType.PURCHASE_SUCC,0,100000);

		}
		else if (id == StoreItems.cash2){
			Money.addCash(265000);
			new MessageCashChange();

			new MessageShowDialog(DialogType.PURCHASE_SUCC,0,265000);
		}
		else if (id == StoreItems.cash3){
			Money.addCash(560000);
			new MessageCashChange();
			new MessageShowDialog(DialogType.PURCHASE_SUCC,0,560000);

		}
		else if (id == StoreItems.cash4){
			Money.addCash(1250000);
			new MessageCashChange();
			new MessageShowDialog(DialogType.PURCHASE_SUCC,0,1250000);

		}
		else if (id == StoreItems.cash5){
			Money.addCash(3750000);
			new MessageCashChange();
			new MessageShowDialog(DialogType.PURCHASE_SUCC,0,3750000);

		}
		else if (id == StoreItems.coin1){
			Money.addCoins(1200);
			new MessageCoinsChange();
			new MessageShowDialog(DialogType.PURCHASE_SUCC,1,1200);

		}
		else if (id == StoreItems.coin2){
			Money.addCoins(3300);
			new MessageCoinsChange();
			new MessageShowDialog(DialogType.PURCHASE_SUCC,1,3300);

		}
		else if (id == StoreItems.coin3){
			Money.addCoins(6900);
			new MessageCoinsChange();
			new MessageShowDialog(DialogType.PURCHASE_SUCC,1,6900);

		}
		else if (id == StoreItems.coin4){
			Money.addCoins(15000);
			new MessageCoinsChange();
			new MessageShowDialog(DialogType.PURCHASE_SUCC,1,15000);

		}
		else if (id == StoreItems.coin5){
			Money.addCoins(54000);
			new MessageCoinsChange();
			new MessageShowDialog(DialogType.PURCHASE_SUCC,1,54000);

		}
	}
	
	/// <summary>
	/// Ends the analytics session when the app pauses and starts a new one on resume.
	/// </summary>
	public virtual void OnApplicationPause(bool pause){
		
		Debug.Log("OnApplicationPause ............................");
		
		if(pause){
			Debug.Log("OnApplicationPause true.............................");
			FlurryAndroid.onEndSession();
		}
		else{
			Debug.Log("OnApplicationPause false.............................");
			FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
		}
	}
		
}
