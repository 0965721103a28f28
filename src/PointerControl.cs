/*
 * Draws a needle texture on the GUI, rotated about a pivot, with its angle held between -87 and 0
 * degrees.
 */
using UnityEngine;

[System.Serializable]
public class PointerControl : MonoBehaviour {
	public
	float angle = 0f;
	public
	Rect pPtr;
	public
	Vector2 pivot;
	public
	Texture2D texture;

	public
	bool reving;
	
	public
	float scale = 1.0f;

	public
	void Start()
	{
		// Uses the smaller of the width and height ratios against an 800x480 layout. At 1600x900
		// the ratios are 2 and 1.875, so the needle size grows by 1.875; the pivot is not scaled.
		if (Screen.width / 800.0f >= Screen.height / 480.0f)
			scale = Screen.height / 480.0f;
		else
			scale = Screen.width / 800.0f;
		pPtr.width *= scale;
		pPtr.height *= scale;
	}
	
	public void SetPercentage (float p)
	{
		// A p of 1 gives 0 degrees, 0 gives -87, and 0.5 gives -43.5.
		angle = (1 - p) * -87;
	}
	
	public void OnGUI ()
	{
		Matrix4x4 matrixBackup = GUI.matrix;
		
		GUIUtility.RotateAroundPivot (angle, pivot);
		GUI.DrawTexture (pPtr, texture);
		GUI.matrix = matrixBackup;
		
	}
	
	public void Update() {
		if (angle > 0)
			angle = 0;
		if (angle < -87)
			angle = -87;
	}
}
