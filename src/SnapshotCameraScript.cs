/*
 * Renders a car preview with this object's camera, which is parented to the object tagged
 * SnapTarget and placed at a fixed local pose around it. With save set, the frame goes into a
 * temporary 260x260 texture, is read back and is written as a PNG under the persistent data path.
 * Without save, the frame is left in one of GameManager's shared textures. AutoSnap tags a target
 * and moves its parts onto layer 10 for the shot, then puts it on layer 29 and restores its tag.
 * After each TakeSnapshot the camera is unparented.
 */
using UnityEngine;
using System.IO;

[System.Serializable]
public class SnapshotCameraScript : MonoBehaviour {
public 	
	GameObject	snapTarget;
	
	public			Camera cam;
	
	public
	GameObject shadow;
	
	public void Awake () {
		if (gameObject.camera)
		{
			cam = gameObject.camera;
			// Fixed grey background, 198 in each channel, with alpha 0.
			cam.backgroundColor = new Color(198.0f / 255.0f, 198.0f / 255.0f, 198.0f / 255.0f, 0);
		}
	}
	
	public void Start () {
		
	}
	
	public void SetPosition()
	{
		// Finds the target by tag, so AutoSnap's temporary tag is what selects the car. If no
		// object has the tag, the camera keeps its current parent and pose.
		snapTarget = GameObject.FindWithTag ("SnapTarget");
		cam = gameObject.camera;
		if (snapTarget) {
			transform.parent = snapTarget.transform;
		} else {
			return;
		}
		// Each axis is written back on its own, but the result is simply a fixed local position
		// and rotation relative to the target.
		Vector3 position = transform.localPosition;
		position.x = -4.234043f;
		transform.localPosition = position;
		position = transform.localPosition;
		position.y = 3.572639f;
		transform.localPosition = position;
		position = transform.localPosition;
		position.z = 12.01514f;
		transform.localPosition = position;
		Vector3 angles = transform.localEulerAngles;
		angles.x = 13.90555f;
		transform.localEulerAngles = angles;
		angles = transform.localEulerAngles;
		angles.y = 158.8182f;
		transform.localEulerAngles = angles;
		angles = transform.localEulerAngles;
		angles.z = 359.9271f;
		transform.localEulerAngles = angles;
	}
	
	public bool CheckExists (string filename)
	{
		// Example: filename enemy checks persistentDataPath/enemy.png.
		string fullName = Application.persistentDataPath + "/" + filename + ".png";
		if(File.Exists(fullName))
			return true;
		else 
			return false;
	}
	
	public
	bool CheckExistsAndTakeSnapshot (string filename)
	{
		// A snapshot is taken and saved only when the file already exists; otherwise nothing is
		// rendered.
		if (CheckExists (filename))
		{
			TakeSnapshot(filename);
			return true;
		}
		else
			return false;
	}

	[ContextMenu("takeSnapShot and set to rendertexture")]	
	public void TakeTestshotDont()
	{
		TakeSnapshot("enemy", false);
	}
	
	public
	void AutoSnap(GameObject t, string filename)
	{
		// The tag must be set before TakeSnapshot, because SetPosition looks the target up by the
		// SnapTarget tag.
		string oldtag = t.tag;
		t.tag = "SnapTarget";
		foreach (Transform child in t.transform)
		{
			// Children named shadow and light, HaloWrapper or halo_new_new keep their layers,
			// along with their whole subtrees. Every other child tree goes to layer 10, while the
			// root keeps its own layer during the shot.
			if ((child.name != "shadow and light") && (child.name != "HaloWrapper") && (child.name != "halo_new_new"))
			{
				ChangeLayersRecursively(child.gameObject, 10);
			}
		}
		
		TakeSnapshot(filename);
		
		// Afterwards the root and all subtrees except the three excluded ones move to layer 29,
		// rather than to the layers they had before.
		ChangeLayersRecursively(t, 29);
		
		t.tag = oldtag;
	}
	
	public
	void ChangeLayersRecursively (GameObject trans, int l)
	{
		// The given object is always relabelled, even when its own name is one of the excluded
		// ones; only its children are filtered.
		trans.layer = l;
		foreach (Transform child in trans.transform)
		{
			if ((child.name == "shadow and light") || (child.name == "HaloWrapper") || (child.name == "halo_new_new"))
				continue;
			ChangeLayersRecursively(child.gameObject, l);
		}
	}
	
	/// <summary>
	/// Performs the same walk as ChangeLayersRecursively, but is static and starts from a
	/// Transform.
	/// </summary>
	static
	public
	void ChangeLayerRecursively(Transform t, int layer)
	{
		t.gameObject.layer = layer;
		foreach (Transform child in t)
		{
			if ((child.name == "shadow and light") || (child.name == "HaloWrapper") || (child.name == "halo_new_new"))
				continue;
			ChangeLayerRecursively(child, layer);
		}
	}

	public
	bool TakeSnapshot(string filename)
	{
		// Always saves to disk. This overload returns false whatever the inner call returns.
		TakeSnapshot(filename, true);
		return false;
	}
	
	public
	bool TakeSnapshot(string filename, bool save)
	{
		// Positioning comes first so the render is taken from the pose around the current
		// SnapTarget.
		SetPosition ();
		
		Texture2D	snapshot = null;
		RenderTexture snapshotRenderTexture = null;
		Vector2 resolution = new Vector2(260, 260);
		
		if (save)
			snapshotRenderTexture = new RenderTexture((int)resolution.x, (int)resolution.y, 24, RenderTextureFormat.ARGB32);
		else
		{
			// Unsaved shots go into GameManager's persistent textures: enemy uses snap and any
			// other name uses snap2. GameManager.instance must exist.
			if ("enemy" == filename)
				snapshotRenderTexture = GameManager.instance.GetSnap();
			else
				snapshotRenderTexture = GameManager.instance.GetSnap2();
				
		}
		// On the unsaved path the camera keeps this target texture and RenderTexture.active stays
		// set after return, so the shared texture holds the latest frame.
		cam.targetTexture = snapshotRenderTexture;
		RenderTexture.active = snapshotRenderTexture;
		cam.Render();
		if (save)
		{
		snapshot = new Texture2D((int)resolution.x, (int)resolution.y,
				TextureFormat.ARGB32, false);
		// ReadPixels copies from RenderTexture.active, which was just set to this target, so the
		// read must come after the render.
		snapshot.ReadPixels(new Rect(0,0, snapshotRenderTexture.width, snapshotRenderTexture.height),0,0, false);
		
			byte[] bytes = snapshot.EncodeToPNG();
		Debug.Log(Application.persistentDataPath);
		string fullname = Application.persistentDataPath + "/" + filename + ".png";
		System.IO.File.WriteAllBytes(fullname, bytes);
		cam.targetTexture = null;
		RenderTexture.active = null;
		Destroy(snapshotRenderTexture);
		Destroy(snapshot);
		Destroy(shadow);
		}
		// shadow is destroyed on both paths; on the save path it was already queued for Destroy
		// above.
		if (shadow)
		{
			DestroyImmediate(shadow);
		}
		snapshotRenderTexture = null;
		// Detaching leaves the camera at its last world pose, no longer attached to the target.
		transform.parent = null;
		return true;
	}
	
	[ContextMenu("snap and save to file")]
	public	void TakeSnapshotAndSaveToFile()
	{
 		TakeSnapshot("123", true);
	}

	[ContextMenu("snap of resolution")]
	public bool takesnap()
	{
		Texture2D	snapshot = null;
		RenderTexture snapshotRenderTexture = null;
		// Renders at 2048x1536 from the camera's current pose, without calling SetPosition. The
		// file is named snap_ plus a random float from 0 to 100, so repeated shots rarely
		// overwrite each other.
		Vector2 resolution = new Vector2(2048, 1536);
		
		snapshotRenderTexture = new RenderTexture((int)resolution.x, (int)resolution.y, 24, RenderTextureFormat.ARGB32);

		cam.targetTexture = snapshotRenderTexture;
		RenderTexture.active = snapshotRenderTexture;
		cam.Render();
		snapshot = new Texture2D((int)resolution.x, (int)resolution.y,
				TextureFormat.ARGB32, false);
		snapshot.ReadPixels(new Rect(0,0, snapshotRenderTexture.width, snapshotRenderTexture.height),0,0, false);
		
			byte[] bytes = snapshot.EncodeToPNG();
		Debug.Log(Application.persistentDataPath);
		string fullname = Application.persistentDataPath + "/" + "snap_" + Random.Range(0.0f, 100.0f) + ".png";
		System.IO.File.WriteAllBytes(fullname, bytes);
		cam.targetTexture = null;
		RenderTexture.active = null;
		Destroy(snapshotRenderTexture);
		Destroy(snapshot);
		Destroy(shadow);
		snapshotRenderTexture = null;
		transform.parent = null;
		return true;
	}
	
	[ContextMenu("aspect")]
	public	void ChangeRatio()
	{
		// 800/600.0 gives an aspect of about 1.333, whereas integer division 800/600 would give 1.
		cam.aspect = 800 / 600.0f;
	}
	
	public
	void Update()
	{
		
	}
	
	[ContextMenu("GetSceneCam")]
	public	void GetSceneCameraPos()
	{
	}
	
}
