/*
 * Drives up to three looping engine audio sources from the player vehicle's normalised RPM,
 * mapping it through a separate pitch curve and volume curve for each source. Start subscribes to
 * ReachEndLine, fills in any missing curves and chooses clip1 from the player's car index through
 * SetClip. Update then creates sources lazily, restarts stopped ones and applies the curve values
 * every frame. This class never assigns clip2 or clip3 itself, so those sources exist only when
 * the clips are set from outside.
 */
using UnityEngine;
using System;

[ExecuteInEditMode]
// Simple script to play three similar sounds, each ans their own audio source,
// volume and non-linear pitch curves

[Serializable]
public class EngineSound : MonoBehaviour {
public
	AnimationCurve pitch1c;
public
	AnimationCurve volume1c;
public
	AnimationCurve pitch2c;
public
	AnimationCurve volume2c;
public
	AnimationCurve pitch3c;
public
	AnimationCurve volume3c;

public
	float rpm;

public
	float pitch1;
public
	float volume1;

public
	float pitch2;
public
	float volume2;

public
	float pitch3;
public
	float volume3;

public	AudioClip	clip1;
public	AudioClip	clip2;
public	AudioClip	clip3;

public	AudioSource source1;
public	AudioSource source2;
public	AudioSource source3;
public	Vehicle		playerV;

public	UnityScript.Lang.Array	soundIndex;
	
	public bool	end = false;
	public int	clipi = 0;
	
public 
	void Awake()
	{
		Init();
	}

/// <summary>
/// Each call adds another AudioSource to this object, which is why Update calls it only while the
/// matching source field is empty. The 1.5 volume is replaced by the curve value later in the same
/// Update.
/// </summary>
public
	AudioSource PrepareSource (AudioClip clip)
	{
		AudioSource source = gameObject.AddComponent <AudioSource>();
		source.clip = clip;
		source.loop = true;
		source.volume = 1.5f;
		source.Play();
		return source;
	}

	public void Init ()
	{
		// Fills a table of 42 entries, indices 0 to 41. Each entry is the number in a car's engine
		// clip resource name, and NextSound and PrevSound wrap over that same 0 to 41 range.
		soundIndex = new UnityScript.Lang.Array();
		soundIndex.Push(17);
		soundIndex.Push(7);
		soundIndex.Push(10);
		soundIndex.Push(9);
		soundIndex.Push(7);
		soundIndex.Push(12);
		soundIndex.Push(5);
		soundIndex.Push(9);
		soundIndex.Push(17);
		soundIndex.Push(3);
		soundIndex.Push(10);
		soundIndex.Push(5);
		soundIndex.Push(12);
		soundIndex.Push(9);
		soundIndex.Push(7);
		soundIndex.Push(6);
		soundIndex.Push(17);
		soundIndex.Push(5);
		soundIndex.Push(10);
		soundIndex.Push(9);
		soundIndex.Push(5);
		soundIndex.Push(12);
		soundIndex.Push(5);
		soundIndex.Push(3);
		soundIndex.Push(3);
		soundIndex.Push(9);
		soundIndex.Push(8);
		soundIndex.Push(7);
		soundIndex.Push(6);
		soundIndex.Push(8);
		soundIndex.Push(9);
		soundIndex.Push(6);
		soundIndex.Push(17);
		soundIndex.Push(3);
		soundIndex.Push(10);
		soundIndex.Push(9);
		soundIndex.Push(12);
		soundIndex.Push(12);
		soundIndex.Push(5);
		soundIndex.Push(9);
		soundIndex.Push(12);
		soundIndex.Push(3);
	}
	
	public
	void SetClip(int cari)
	{
		clipi = cari;

		// Example: cari 1 reads entry 7 and loads Sound/engine/e7. cari must lie within the
		// table's 0 to 41 range.
		string strFile = "Sound/engine/e" + soundIndex[cari];
		clip1 = Resources.Load(strFile) as AudioClip;
		
		// Only source1 takes the new clip here. If no source exists yet, Update creates one from
		// clip1.
		if (source1)
		{
			source1.clip = clip1;
		}
	}
	
	public
	void _ReachEndLine(MessageReachEndLine msg)
	{
		if (source1)
			source1.Stop();
		if (source2)
			source2.Stop();
		if (source3)
			source3.Stop();
		end = true;
	}


	public 
	void Start () {
		end = false;
		if (Messenger.instance)
		{
			Messenger.instance.Listen("ReachEndLine", this);
		}
		// Curves left unset fall back to an identity line from 0 to 1, so pitch and volume simply
		// equal the normalised rpm.
		if (pitch1c == null)
			pitch1c = AnimationCurve.Linear(0, 0, 1, 1);
		if (volume1c == null)
			volume1c = AnimationCurve.Linear(0, 0, 1, 1);
		if (pitch2c == null)
			pitch2c = AnimationCurve.Linear(0, 0, 1, 1);
		if (volume2c == null)
			volume2c = AnimationCurve.Linear(0, 0, 1, 1);
		if (pitch3c == null)
			pitch3c = AnimationCurve.Linear(0, 0, 1, 1);
		if (volume3c == null)
			volume3c = AnimationCurve.Linear(0, 0, 1, 1);
		GameObject player = GameObject.Find("Player");
		if (player)
		{
			playerV = player.GetComponent<Vehicle>();
			if (playerV)
				SetClip(playerV.realCar.index);
		}
	}

	[ContextMenu("next sound")]	
public	void NextSound()
	{
		clipi++;
		
		if (clipi > 41)
			clipi = 0;

		SetClip(clipi);
	}
	
	[ContextMenu("Prev sound")]	
public	void PrevSound()
	{
		clipi--;
		
		if (clipi < 0)
			clipi = 41;
		
		SetClip(clipi);
	}
	
public
	void Update () {
		if (end)
			return;
		if (playerV)
			rpm = Mathf.Clamp01((playerV.rpm - playerV.minRPM) / (playerV.maxRPM - playerV.minRPM));

		// Calculate curves
		pitch1 = pitch1c.Evaluate(rpm);
		volume1 = volume1c.Evaluate(rpm);

		pitch2 = pitch2c.Evaluate(rpm);
		volume2 = volume2c.Evaluate(rpm);

		pitch3 = pitch3c.Evaluate(rpm);
		volume3 = volume3c.Evaluate(rpm);

		// Allow changing clips while playing
		if (!source1 && clip1)
			source1 = PrepareSource(clip1);

		if (!source2 && clip2)
			source2 = PrepareSource(clip2);

		if (!source3 && clip3)
			source3 = PrepareSource(clip3);

		// If clip changed, assgin it again
		if (source1 && !source1.isPlaying && clip1)
		{
			source1.clip = clip1;
			source1.Play();
		}
		// Keeps clip1 cycling inside its middle part. For a 10 s clip, reaching 9 s jumps back to
		// 1 s, so after the first pass the first and last tenth never play.
		if (source1 && source1.clip && source1.time >= source1.clip.length * 0.9f)
			source1.time = source1.clip.length * 0.1f;
		if (source2 && !source2.isPlaying && clip2)
		{
			source2.clip = clip2;
			source2.Play();
		}
		if (source3 && !source3.isPlaying && clip3)
		{
			source3.clip = clip3;
			source3.Play();
		}

		// Set pitch and volume
		if (source1)
		{
			source1.pitch = pitch1;
			// Only source1's volume is clamped to 0 to 1; the other two sources take their curve
			// values unchanged.
			source1.volume = Mathf.Clamp01(volume1);
		}
		if (source2)
		{
			source2.pitch = pitch2;
			source2.volume = volume2;
		}
		if (source3)
		{
			source3.pitch = pitch3;
			source3.volume = volume3;
		}
	}
}
