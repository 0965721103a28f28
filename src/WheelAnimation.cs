/*
 * Turns a wheel mesh as its car moves forward. In GameScene, Start puts the wheel under a new
 * pivot object placed at the mesh's bounds center. Update then sets the pivot back to iniRotation
 * and rotates it about x in line with z travel. In any other scene the component destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class WheelAnimation : MonoBehaviour
{
	public string state;
	public float iniZ;
	public Quaternion iniRotation;
	public float r; //in m
	public float dz;
	public float k; // k *  2pi r, just like a disc

	public GameObject pw;
	public Transform pt;
	
	

	public virtual void Start ()
	{
		dz = 0;
		k = 0;
		
		
		pt = transform;
		while (pt.parent)
			pt = pt.parent;
		
			
		if(Application.loadedLevelName != "GameScene")
			DestroyImmediate(this);
		else
		{
		pw = new GameObject("proceWheel");
		pw.transform.parent = gameObject.transform.parent;
		pw.transform.position = gameObject.renderer.bounds.center;
		gameObject.transform.parent = pw.transform;
		
		iniZ = pw.transform.position.z;
		
		
		r = 1.5f;
		}
	}
	
	public virtual void Update ()
	{
		dz = pw.transform.position.z - iniZ;
		
		// Turns per metre of z travel; with r 1.5, moving 9.42 m gives k ≈ 1, a full 360°.
		k = dz / (2 * Mathf.PI * r);
		
		pw.transform.rotation = iniRotation;
		pw.transform.Rotate(k * 360, 0,0);
	}
}
