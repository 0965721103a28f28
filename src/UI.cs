/*
 * Lays out and drives a touch HUD designed for 800×480. Start computes one scale factor from the
 * screen size and multiplies the width and height of every control by it. On Android, each frame
 * Update reads the player's PlayerControl and the root GameSceneScript state. It then shows speed
 * and gear as digit textures, toggles the start or shift indicator, and eases the tachometer
 * needle toward the engine speed fraction. Pressed textures light up for controls under touches.
 */
using UnityEngine;

//Native Resolution * Scale = Actual Resolution
[System.Serializable]
public class UI : MonoBehaviour
{
    public float scale = 1;
    
    public float engineSpeedPercentage;
    /// <summary>
    /// Fraction of the dial the needle may move per second; Start sets it to 0.01.
    /// </summary>
    public float engineSpeedPercentageSpeed;//Percentage per second
	
	public GameObject wheelSpinIndicator;
    public GUITexture Indicator;
	public GUITexture GearNumberText;
	public GUITexture MPHNumberText;
	public GUITexture GearNumberDisplay;
	public GUITexture MPHNumberDisplay0;
	public GUITexture MPHNumberDisplay1;
	public GUITexture MPHNumberDisplay2;
	

	
	public GameObject Player;
	public GameObject Computer;
	
	public GameObject pointer;
	
	public GUITexture Throttle;
	public GUITexture Pause;
	public GUITexture Nitro;
	
	public GUITexture UpShift;
	public GUITexture DownShift;
	
	public GUITexture Meter;
	
	public Texture2D ThrottleNormal;
	public Texture2D ThrottlePressed;
	public Texture2D PauseNormal;
	public Texture2D PausePressed;
	public Texture2D NitroNormal;
	public Texture2D NitroPressed;
	
	public Texture2D UpShiftNormal;
	public Texture2D UpShiftPressed;
	public Texture2D DownShiftNormal;
	public Texture2D DownShiftPressed;
	
	public Texture2D[] Numbers;
	
	public GUIText commandline;
	public GUIText commandline2;
	
	
    
    public virtual void Start()
    {
        engineSpeedPercentage = 0;
        engineSpeedPercentageSpeed = 0.01f;//every second 
        
		// Uses the smaller of the two ratios so the whole layout fits. For 1280×720 the ratios are
		// 1.6 and 1.5, so scale is 1.5.
		if (Screen.width/800f >= Screen.height / 480f )
		  scale = Screen.height / 480f;
		else 
		 scale = Screen.width/800f;
		
		// pixelInset is a Rect struct, so each change copies it, edits one field and assigns it
		// back.
		Rect inset = Meter.pixelInset;
		inset.width = Meter.pixelInset.width * scale;
		Meter.pixelInset = inset;
		
		inset = Meter.pixelInset;
		inset.height = Meter.pixelInset.height * scale;
		Meter.pixelInset = inset;
		
		inset = Meter.pixelInset;
		// Only the meter is moved as well as resized. Using its already scaled size, it is shifted
		// by half its width minus half the screen width in x, and the opposite way in y.
		inset.x = Meter.pixelInset.x + (Meter.pixelInset.width/2f-Screen.width/2f);
		Meter.pixelInset = inset;
		
		inset = Meter.pixelInset;
		inset.y = Meter.pixelInset.y - (Meter.pixelInset.height/2f-Screen.height/2f);
		Meter.pixelInset = inset;
		
		// The remaining controls keep their inset position; only their width and height are
		// scaled.
		inset = Nitro.pixelInset;
		inset.width = Nitro.pixelInset.width * scale;
		Nitro.pixelInset = inset;
		
		inset = Nitro.pixelInset;
		inset.height = Nitro.pixelInset.height * scale;
		Nitro.pixelInset = inset;
		
		
		inset = Throttle.pixelInset;
		inset.width = Throttle.pixelInset.width * scale;
		Throttle.pixelInset = inset;
		
		inset = Throttle.pixelInset;
		inset.height = Throttle.pixelInset.height * scale;
		Throttle.pixelInset = inset;
		
		
		inset = UpShift.pixelInset;
		inset.width = UpShift.pixelInset.width * scale;
		UpShift.pixelInset = inset;
		
		inset = UpShift.pixelInset;
		inset.height = UpShift.pixelInset.height * scale;
		UpShift.pixelInset = inset;
		
		
		inset = DownShift.pixelInset;
		inset.width = DownShift.pixelInset.width * scale;
		DownShift.pixelInset = inset;
		
		inset = DownShift.pixelInset;
		inset.height = DownShift.pixelInset.height * scale;
		DownShift.pixelInset = inset;
		
		
		inset = Pause.pixelInset;
		inset.width = Pause.pixelInset.width * scale;
		Pause.pixelInset = inset;
		
		inset = Pause.pixelInset;
		inset.height = Pause.pixelInset.height * scale;
		Pause.pixelInset = inset;
		
		
		inset = GearNumberDisplay.pixelInset;
		inset.width = GearNumberDisplay.pixelInset.width * scale;
		GearNumberDisplay.pixelInset = inset;
		
		inset = GearNumberDisplay.pixelInset;
		inset.height = GearNumberDisplay.pixelInset.height * scale;
		GearNumberDisplay.pixelInset = inset;
		
		
		inset = MPHNumberDisplay0.pixelInset;
		inset.width = MPHNumberDisplay0.pixelInset.width * scale;
		MPHNumberDisplay0.pixelInset = inset;
		
		inset = MPHNumberDisplay0.pixelInset;
		inset.height = MPHNumberDisplay0.pixelInset.height * scale;
		MPHNumberDisplay0.pixelInset = inset;
		
		
		inset = MPHNumberDisplay1.pixelInset;
		inset.width = MPHNumberDisplay1.pixelInset.width * scale;
		MPHNumberDisplay1.pixelInset = inset;
		
		inset = MPHNumberDisplay1.pixelInset;
		inset.height = MPHNumberDisplay1.pixelInset.height * scale;
		MPHNumberDisplay1.pixelInset = inset;
		
		
		inset = MPHNumberDisplay2.pixelInset;
		inset.width = MPHNumberDisplay2.pixelInset.width * scale;
		MPHNumberDisplay2.pixelInset = inset;
		
		inset = MPHNumberDisplay2.pixelInset;
		inset.height = MPHNumberDisplay2.pixelInset.height * scale;
		MPHNumberDisplay2.pixelInset = inset;
		
		
		inset = GearNumberText.pixelInset;
		inset.width = GearNumberText.pixelInset.width * scale;
		GearNumberText.pixelInset = inset;
		
		inset = GearNumberText.pixelInset;
		inset.height = GearNumberText.pixelInset.height * scale;
		GearNumberText.pixelInset = inset;
		
		
		inset = MPHNumberText.pixelInset;
		inset.width = MPHNumberText.pixelInset.width * scale;
		MPHNumberText.pixelInset = inset;
		
		inset = MPHNumberText.pixelInset;
		inset.height = MPHNumberText.pixelInset.height * scale;
		MPHNumberText.pixelInset = inset;
    }
    
    public virtual void Update()
    {
        
        // On any other platform Update changes nothing.
        if (RuntimePlatform.Android == Application.platform)
        {
           
           
           Pause.gameObject.SetActive(false);
           GameSceneScript gs = gameObject.transform.root.gameObject.GetComponent<GameSceneScript>();
           string state = gs.GetState();
           // Once the state leaves Waiting and Counting the throttle is hidden, and nothing in
           // this class shows it again.
           if ("Waiting" != state && "Counting" != state)
   			   Throttle.gameObject.SetActive(false);
           
           	float v = Player.GetComponent<PlayerControl>().v;
    		// m/s times 3.6 gives km/h, and times 0.621371 gives mph. For example, 30 m/s is 108
    		// km/h, or 67.1 mph.
    		v = v * 3.6f * 0.621371f;
   	  
          	// Splits the speed into ones, tens and hundreds digits; 67.1 mph gives 7, 6 and 0.
          	// Numbers needs ten entries, and from 1000 mph up the digits wrap.
          	int mph0 = (int)(v%10);
   	  		int mph1 = (int)((v/10) %10);
   	  		int mph2 = (int)((v/100) %10);
  	   
   	 	 MPHNumberDisplay0.texture = Numbers[mph0];
   	 	 MPHNumberDisplay1.texture = Numbers[mph1];
  	  	 MPHNumberDisplay2.texture = Numbers[mph2];
  	  	 // gearPos runs 1..6, so the same digit table shows the gear.
  	  	 GearNumberDisplay.texture = Numbers[Player.GetComponent<PlayerControl>().gearPos];
  	  	 
  	  	 // Every control is reset to its normal texture each frame, and the touch loop below then
  	  	 // marks only the ones touched now.
  	  	 Throttle.texture = ThrottleNormal;
  	  	 Pause.texture = PauseNormal;
  	  	 Nitro.texture = NitroNormal;
  	  	 UpShift.texture = UpShiftNormal;
  	  	 DownShift.texture = DownShiftNormal;
  	  	 
  	  	 // Before the race the indicator shows a good launch speed; after it, a good shift speed.
  	  	 if ("Waiting" == state || "Counting" == state)
  	  	 {
  	  	 if (Player.GetComponent<PlayerControl>().ShowStartIndicator())
		   Indicator.gameObject.SetActive(true);
		 else 
		   Indicator.gameObject.SetActive(false);
		 }
		 else
		 {
		 if (Player.GetComponent<PlayerControl>().ShowShiftIndicator())
		    Indicator.gameObject.SetActive(true);
		 else 
		   Indicator.gameObject.SetActive(false);
		 }
	        
	     // This call also raises the player's engineSpeed to at least 25.
	     float epc = Player.GetComponent<PlayerControl>().GetEngineSpeedPercentage();
	        
	     // The needle jumps to epc when the gap is within 0.01 per second of time; otherwise it
	     // steps toward epc at that rate.
	     if (engineSpeedPercentageSpeed * Time.deltaTime >= Mathf.Abs(epc-engineSpeedPercentage))
            engineSpeedPercentage = epc;
         else{
            // Moves the needle up or down by one step depending on which side of the target it is
            // on.
            if (epc - engineSpeedPercentage > 0)
            	engineSpeedPercentage += engineSpeedPercentageSpeed * Time.deltaTime;
           	else 
           		engineSpeedPercentage -= engineSpeedPercentageSpeed * Time.deltaTime;
        }
         pointer.GetComponent<PointerControl>().SetPercentage(engineSpeedPercentage);
         
         
         foreach (Touch touch in Input.touches)
         {
         	bool bThrottleHit = Throttle.HitTest(touch.position);
         	bool bPauseHit = Pause.HitTest(touch.position);
         	bool bNitroHit = Nitro.HitTest(touch.position);
         	bool bUpShiftHit = UpShift.HitTest(touch.position);
         	bool bDownShiftHit = DownShift.HitTest(touch.position);
         	
         	// A touch that ends away from the throttle creates a MessageThrottleDown.
         	if (TouchPhase.Ended == touch.phase && (!bThrottleHit))
         	     new MessageThrottleDown();
         	
         	// Each touch is tested on its own, so several controls can show pressed at once.
         	if (bThrottleHit)
         		Throttle.texture = ThrottlePressed;
         	if (bPauseHit)
         		Pause.texture = PausePressed;
         	if (bNitroHit)
         		Nitro.texture = NitroPressed; 
         	if (bUpShiftHit)
         		UpShift.texture = UpShiftPressed;
         	if (bDownShiftHit)
         		DownShift.texture= DownShiftPressed;
         	
         }
        }
    }
}
