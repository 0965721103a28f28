/*
 * A debug control panel: Update turns Input Manager button presses into message objects for nitro,
 * shifting, throttle and scene reload, and OnGUI draws immediate-mode buttons that send further
 * messages or call methods on the CPU Vehicle. OnGUI looks up the "Player" and "CPU" objects by
 * name on every call and uses them without a null check. The two text fields round-trip through
 * static floats, which are scaled by 0.01 into Vehicle's static targets before self-evaluation.
 */
using UnityEngine;
using System;

[System.Serializable]
public class af : MonoBehaviour
{
	public GameObject pointer;
	/// <summary>
	/// True from the moment PumpGasDown is sent until the matching PumpGasUp is sent, so each
	/// message goes out once per click.
	/// </summary>
	public bool gasPumping;
	public Texture2D _texture;
	public Vector2 _textureSize;
	public Camera ca;
	public RenderTexture myRenderTexture;
	[System.NonSerialized]
	public static string myString1;
	[System.NonSerialized]
	public static string myString2;
	[System.NonSerialized]
	public static float dummyTargetTime;
	[System.NonSerialized]
	public static float dummyTargetGrip;
	public virtual void Awake()
	{
		gasPumping = false;
	}
	
	public virtual void Start()
	{
		_textureSize = new Vector2(130, 130);
		_texture = new Texture2D((int)_textureSize.x, (int)_textureSize.y, TextureFormat.RGB24, false);
		myRenderTexture = new RenderTexture((int)_textureSize.x, (int)_textureSize.y, 24);
		myRenderTexture.Create();
	}
	
	public virtual void Update()
	{
		// These strings are virtual button names from the Input Manager, not raw keys; Unity
		// throws if a name is not defined there.
		if (Input.GetButtonDown("n"))
		{
			new MessageButtonClick("Nitro");
		}
		if (Input.GetButtonDown("r"))
		{
			new MessageEnterGameScene();
		}
		if (Input.GetButtonDown("a"))
		{
			Debug.Log("a Down");
			new MessageThrottleDown();
		}
		if (Input.GetButtonUp("a"))
		{
			Debug.Log("a Up");
			new MessageThrottleUp();
		}
		if (Input.GetButtonDown("w"))
		{
			Debug.Log("w pressed");
			new MessageButtonClick("UpShift");
		}
		if (Input.GetButtonDown("s"))
		{
			Debug.Log("s pressed");
			new MessageButtonClick("DownShift");
		}
	}
	
	public virtual void OnGUI()
	{
		GameObject p;
		p = GameObject.Find("Player");
		Vehicle pv = p.GetComponent<Vehicle>();
		GameObject cpu = GameObject.Find("CPU");
		Vehicle v = cpu.GetComponent<Vehicle>();
		// The scale 0.25 * 2 halves the size, so the 130 by 130 texture is drawn as 65 by 65 at
		// the top left.
		GUI.DrawTexture(new Rect(0, 0, _texture.width * 0.25F * 2, _texture.height * 0.25F * 2), _texture);
		// GUI.Button is true only on the pass that handles the click, and OnGUI runs several times
		// per frame, so gas pumping is a short pulse: the click sends PumpGasDown, and the next
		// pass sends PumpGasUp.
		if (GUI.Button(new Rect(10, 10, 160, 80), "Pump Gas"))
		{
			if ( ! gasPumping)
			{
				gasPumping = true;
				new MessageButtonClick("PumpGasDown");
			}
		}
		else if (gasPumping)
		{
			gasPumping = false;
			new MessageButtonClick("PumpGasUp");
		}
		if (GUI.Button(new Rect(180, 60, 160, 40), "sim"))
		{
			v.Sim();
		}
		// Each pass rebuilds the field text from the stored float, so the field always shows the
		// last parsed value.
		myString1 = GUI.TextField(new Rect(350, 60, 160, 40), (string.Empty + dummyTargetTime));
		myString2 = GUI.TextField(new Rect(350, 110, 160, 40), (string.Empty + dummyTargetGrip));
		// Empty fields fall back to "0" before parsing; other text that is no number reads as 0.
		if (string.IsNullOrEmpty(myString1))
		{
			myString1 = "0";
		}
		if (string.IsNullOrEmpty(myString2))
		{
			myString2 = "0";
		}
		System.Single.TryParse(myString1, out dummyTargetTime);
		System.Single.TryParse(myString2, out dummyTargetGrip);
		if (GUI.Button(new Rect(180, 110, 160, 40), "clearCurve"))
		{
			v.ClearCurve();
		}
		if (GUI.Button(new Rect(180, 10, 160, 40), "addKey"))
		{
			v.AddCurrentPoint();
		}
		if (GUI.Button(new Rect(180, 160, 160, 40), "selfEvalue"))
		{
			// The fields hold percentages; typing 50 sets the target to 0.5.
			Vehicle.targetEvTime = dummyTargetTime * 0.01F;
			Vehicle.targetEvGrip = dummyTargetGrip * 0.01F;
			v.SelfEvaluate();
		}
		if (GUI.Button(new Rect(350, 10, 160, 40), "Stop opp"))
		{
			GameObject opponent = GameObject.Find("CPU");
			if (opponent)
			{
				Vehicle engine = opponent.GetComponent<Vehicle>();
				engine.gear = 0;
				engine.v = 0;
			}
		}
		if (GUI.Button(new Rect(350, 160, 160, 40), "SelfEvalueateWithGrip"))
		{
			Vehicle.targetEvTime = dummyTargetTime * 0.01F;
			Vehicle.targetEvGrip = dummyTargetGrip * 0.01F;
			v.SelfEvalueateWithGrip();
		}
		if (GUI.Button(new Rect(520, 10, 160, 80), "quit"))
		{
			new MessageGameSceneEnd(false);
		}
		if (GUI.Button(new Rect(520, 90, 160, 40), "win"))
		{
			new MessageGameSceneEnd(true, true, true);
		}
		if (GUI.Button(new Rect(520, 130, 160, 40), "lose"))
		{
			new MessageGameSceneEnd(true, true, false);
		}
		// The label names the current mode; clicking flips it and re-enters the game scene so the
		// new mode takes effect.
		if (GameManager.instance.IsCheat())
		{
			if (GUI.Button(new Rect(690, 10, 160, 80), "ToggleCheat-Cheat"))
			{
				GameManager.instance.SetCheat(false);
				new MessageEnterGameScene();
			}
		}
		else
		{
			if (GUI.Button(new Rect(690, 10, 160, 80), "ToggleCheat-Fair"))
			{
				GameManager.instance.SetCheat(true);
				new MessageEnterGameScene();
			}
		}
		if (GUI.Button(new Rect(10, 100, 160, 80), "Reload Level"))
		{
			print("Reload Level");
			new MessageEnterGameScene();
		}
	}
	
	public virtual void Capture(Vector2 size)
	{
	}
}
