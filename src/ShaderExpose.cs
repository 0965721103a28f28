/*
 * Every frame, including in edit mode, copies the _Brightness value of this object's shared
 * material into a public field when the material has that property.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class ShaderExpose : MonoBehaviour {
	public Renderer r;
	public float brightness = 0f;
	
	public
	void Start () {
	
	}
	
	public
	void Update () {
		r = gameObject.renderer;
		if (r && r.sharedMaterial.HasProperty("_Brightness"))
		{
			Debug.Log("found");
			brightness = r.sharedMaterial.GetFloat("_Brightness");
		}
	}
}
