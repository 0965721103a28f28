/*
 * Keeps one manager alive across scene loads and holds game settings: opponent skill, the cheat
 * and track-length flags, and a static car-light flag. Awake makes the first instance the
 * singleton, marks it to survive loads and runs Init, and any later copy destroys its own
 * GameObject. The manager also creates, on demand, two 260x260 render textures that the snapshot
 * camera renders car previews into. It recolours car bodies either from a packed RGB value or by
 * loading a body texture.
 */
using UnityEngine;
using System.Collections;
using Hashtable = System.Collections.Hashtable;

[System.Serializable]
public class GameManager : MonoBehaviour {
	
	static
	public	GameManager instance;
	
public 
	RenderTexture	snap;
	
	public
	RenderTexture	snap2;
	
	public
	int	oppskill = 0;
	
	static
	public	bool	carLightOn;
	public
	bool	isCheat = false;
	public
	bool	trackLength = true;

	/// <summary>
	/// Releases snap immediately but leaves snap2, so the next GetSnap builds a fresh texture. The
	/// result is false in every case.
	/// </summary>
	public 
	bool DeleteSnap()
	{
		if (snap)
		{
			DestroyImmediate(snap);
			snap = null;
		}
		return false;
	}
	
	
	/// <summary>
	/// After each scene load, resets the shader globals to their values at time zero: sin 0 is 0
	/// and cos 0 is 1.
	/// </summary>
	void OnLevelWasLoaded(int level) {
		  Shader.SetGlobalFloat("_MySinTime", Mathf.Sin(0));
		  Shader.SetGlobalFloat("_MyCosTime", Mathf.Cos(0));
	}

	public RenderTexture GetSnap()
	{		
		if (!snap)
		{
			snap = new RenderTexture(260,260, 24, RenderTextureFormat.ARGB32);
		}
		
		return snap;
	}
	
	public 
	RenderTexture GetSnap2()
	{		
		if (!snap2)
		{
			snap2 = new RenderTexture(260,260, 24, RenderTextureFormat.ARGB32);
		}
		
		return snap2;
	}
	
	public void Awake() {
		Debug.Log ("GameManager Awake");
		if(null != instance && this != instance)
		{
			Destroy(gameObject);
		}
		else if(null == instance)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
			Init();
		}
	}

	public 
	void Init () {
		// Drops the snap reference and restores the defaults. Messenger.instance must already be
		// set when this runs.
		snap = null;
		oppskill = 0;
		carLightOn = true;
		Messenger.instance.Listen("EnterGameScene", gameObject);
		Shader.SetGlobalFloat("_MySinTime", Mathf.Sin(0));
		Shader.SetGlobalFloat("_MyCosTime", Mathf.Cos(0));
	}
	
	public
	void _EnterGameScene(MessageEnterGameScene msg)
	{
		// Any EnterGameScene message loads the scene at build index 0.
		Application.LoadLevel(0);
	}

	public
	bool IsCheat()
	{
		return isCheat;
	}
	
	public
	void SetCheat(bool cheat)
	{
		isCheat = cheat;
	}
	
	public
	bool GetTrackLength()
	{
		return trackLength;
	}
	
	public
	void SetTrackLength(bool length)
	{
		trackLength = length;
	}
	
	public
	bool IsCarLightOn()
	{
		return carLightOn;
	}
	
	public
	void SetCarLightOn(bool flag)
	{
		carLightOn = flag;
	}
	
	public
	int GetOppSkill()
	{
		return oppskill;
	}
	
	public
	int SetOppSkill(int oppskill)
	{
		this.oppskill = oppskill;
		return 0;
	}

	/// <summary>
	/// Tints every object named body whose root is not tagged Opponent and whose material has
	/// _MainColor. Each 0 to 255 channel is divided by 255, so 255,128,0 becomes 1, about 0.5 and
	/// 0.
	/// </summary>
	static
	public
	void ChangeColor(int r, int g, int b)
	{
		Debug.Log("ChangeColor called");
		foreach (GameObject c in Object.FindObjectsOfType(typeof(GameObject)))
		{
			if ("body" == c.name && "Opponent" != c.transform.root.gameObject.tag && c.renderer.material.HasProperty("_MainColor"))
				c.renderer.material.SetColor("_MainColor", new Color(r / 255.0f, g / 255.0f, b / 255.0f));
		}
	}
	
	static
	public
	void ChangeColor(int carIndex, int colorIndex)
	{
		DRCar c = DRCarManager.getCar(carIndex);
		
		Debug.Log("................................" + colorIndex);
		// Negative colour indices fall back to entry 0.
		if (colorIndex < 0)
			colorIndex = 0;
		// This overload recolours every body in the scene, opponents included.
		foreach (GameObject obj in Object.FindObjectsOfType(typeof(GameObject)))
		{
			if ("body" == obj.name)
			{
				if (c.texturecolor == 0)
				{ //material color
		
					if (obj.renderer.material.HasProperty("_MainColor"))
					{
				       // Unpacks a 0xRRGGBB integer: 0xFF8000 gives r 255, g 128 and b 0.
				       int intColor = (int)c.colors[colorIndex];
					   int r, g, b;
					   b = intColor & 0xFF;
					   g = (intColor>>8) & 0x00ff;
					   r = (intColor>>16) & 0x0000ff;
					
					   obj.renderer.material.SetColor("_MainColor", new Color(r / 255.0f, g / 255.0f, b / 255.0f));
					}

				}
				else if (obj.renderer.material.HasProperty("_MainTex"))
				{
					// Example: car 3 with colour 2 loads import/c3body/b2. If that texture is
					// missing, the material is left unchanged.
					Texture tex = Resources.Load("import/c"+carIndex+"body/b"+colorIndex) as Texture;
					if (tex)
					{
						obj.renderer.material.SetTexture("_MainTex", tex);
					}
				}
			}
		}
	}

	static
	public
	void ChangeColor (GameObject car, int carIndex, int colorIndex)
	{
		DRCar c = DRCarManager.getCar (carIndex);
		
		if (colorIndex < 0)
			colorIndex = 0;
	// Unlike the scene-wide overload, this one looks only at grandchildren of the given car and
	// skips the child named shadow and light. A body placed directly under the root, or nested
	// deeper, is therefore not recoloured.
	foreach (Transform child in car.transform) {
		if("shadow and light" == child.name)
			continue;
	foreach (Transform obj in child.transform) {
			if ("body" == obj.name) {
				if (c.texturecolor == 0) { //material color

					if (obj.renderer.material.HasProperty ("_MainColor")) {
						int intColor = (int)c.colors [colorIndex];
						int r, g, b;
						b = intColor & 0xFF;
						g = (intColor >> 8) & 0x00ff;
						r = (intColor >> 16) & 0x0000ff;
			
						obj.renderer.material.SetColor("_MainColor", 
								new Color(r / 255.0f, g / 255.0f, b / 255.0f));
					continue;
					}
			
				} else if (obj.renderer.material.HasProperty ("_MainTex")) {
					Texture tex = Resources.Load ("import/c" + carIndex + "body/b" + colorIndex) as Texture;
					if (tex) {
						obj.renderer.material.SetTexture ("_MainTex", tex);
					continue;
					}
				}
			}
		}
	}

	}
}
