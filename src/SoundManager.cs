/*
 * Keeps one audio player that survives scene loads. Awake keeps the first instance and destroys
 * later copies, and Init adds five AudioSources and loads clips from Resources. The Reset
 * coroutine re-reads saved settings and fades music in or out, but only while sceneflag is true.
 * Loading GameScene clears sceneflag; a "gamefinish" sound or win/lose playback sets it again.
 * Messenger handlers play the engine, pass-by and win/lose sounds, and Update loops part of the
 * tire clip with pitch and volume that follow the player vehicle's rpm.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class SoundManager : MonoBehaviour
{
	[NonSerialized]
	public static SoundManager instance;
	public AudioClip click;
	public AudioClip chooseCar;
	public AudioClip back;
	public AudioClip bgm;
	public AudioClip engineStart;
	public AudioClip passby;
	public AudioClip winlose;
	public AudioClip upshift;
	public AudioClip downshift;
	public AudioClip upgrade;
	public AudioClip downgrade;
	public AudioClip nitro;
	public AudioClip wheel;
	public AudioClip purchase;
	public AudioSource bgmSource;
	public AudioSource OnShotSource;
	public AudioSource wheelSource;
	public AudioSource winloseSource;
	public AudioSource nitroSource;
	public bool sound;
	public bool music;
	public bool vibrateWheel;
	public bool vibrateUp;
	public bool vibrateDown;
	public bool vibrateflag;
	public bool vibenabled;
	public bool sceneflag;
	public float spinf1;
	public float spinf2;
	public Vehicle playerV;
	public bool wheelphase;
	
	public virtual void Awake()
	{
		// A later copy destroys its own GameObject, so instance and its AudioSources stay on the
		// first one.
		if ((null != instance) && (this != instance))
		{
			UnityEngine.Object.DestroyObject(gameObject);
		}
		else
		{
			instance = this;
			UnityEngine.Object.DontDestroyOnLoad(gameObject);
			Init();
		}
		sceneflag = true;
	}
	
	public virtual void Init()
	{
		wheelphase = true;
		spinf1 = 0.7f;
		spinf2 = 0.3f;
		// The music and tire sources loop, and the others play once. No source plays on awake.
		bgmSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		OnShotSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		wheelSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		winloseSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		nitroSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		winloseSource.playOnAwake = false;
		winloseSource.loop = false;
		bgmSource.playOnAwake = false;
		bgmSource.loop = true;
		bgmSource.volume = 0.7f;
		OnShotSource.playOnAwake = false;
		OnShotSource.loop = false;
		wheelSource.playOnAwake = false;
		wheelSource.loop = true;
		nitroSource.playOnAwake = false;
		nitroSource.loop = false;
		// Random.Range with int bounds excludes the upper bound, so this returns 0 or 1 with equal
		// odds and picks one of two music tracks.
		if (0 != UnityEngine.Random.Range(0, 2))
		{
			bgm = (AudioClip)Resources.Load("Sound/bgm");
		}
		else
		{
			bgm = (AudioClip)Resources.Load("Sound/bgm2");
		}
		engineStart = (AudioClip)Resources.Load("Sound/engine_start");
		click = (AudioClip)Resources.Load("Sound/click");
		back = (AudioClip)Resources.Load("Sound/click2");
		chooseCar = (AudioClip)Resources.Load("Sound/chooseCar");
		winlose = (AudioClip)Resources.Load("Sound/winlose");
		passby = (AudioClip)Resources.Load("Sound/passby2");
		upshift = (AudioClip)Resources.Load("Sound/upshift");
		downshift = (AudioClip)Resources.Load("Sound/downshift");
		nitro = (AudioClip)Resources.Load("Sound/nitro");
		wheel = (AudioClip)Resources.Load("Sound/tires_1");
		purchase = (AudioClip)Resources.Load("Sound/purchase");
		bgmSource.clip = bgm;
		wheelSource.clip = wheel;
		winloseSource.clip = winlose;
		nitroSource.clip = nitro;
		vibrateWheel = false;
		vibrateDown = false;
		vibrateUp = false;
		vibrateflag = false;
		playerV = null;
		// The Reset coroutine yields before it checks sceneflag, so by then Awake has already set
		// the flag to true and the settings get applied.
		Reset();
	}
	
	public virtual void Start()
	{
		Messenger.instance.Listen("SettingsChanged", this);
		Messenger.instance.Listen("ReachEndLine", this);
		Messenger.instance.Listen("GameFinish", this);
		Messenger.instance.Listen("StartGame", this);
		Messenger.instance.Listen("Sound", this);
		Messenger.instance.Listen("ShowEnd", this);
	}
	
	public virtual void _Sound(MessageSound msg)
	{
		// Only the "gamefinish" name re-enables settings handling and reapplies them. Any other
		// name is ignored.
		if("gamefinish" == msg.soundName){
			sceneflag = true;
			Reset();
		}
	}
	
	public virtual void _ShowEnd()
	{
		// Once playerV is set, Update makes the tire sound follow this vehicle's rpm. Until then
		// Update only loops the clip.
		playerV = GameObject.Find("Player").GetComponent<Vehicle>();
	}
	
	public virtual void _StartGame()
	{
		PlayEngineStartSound();
	}
	
	public virtual void _GameFinish()
	{
		StartCoroutine(PlayWinlose());
	}
	
	public virtual void _ReachEndLine()
	{
		PlayPassby();
		wheelSource.Stop();
		wheelSource.volume = 0;
	}
	
	public virtual void _SettingsChanged()
	{
		Reset();
	}
	
	public virtual void OnLevelWasLoaded(int level)
	{
		// Clearing sceneflag lets TurnOffBgm fade the music out, and it makes any Reset that
		// resumes afterwards exit without touching audio.
		if(Application.loadedLevelName == "GameScene"){
			sceneflag = false;
			StartCoroutine(TurnOffBgm());
			wheelSource.volume = 1f;
		}
	}
	
	public virtual IEnumerator TurnOnBgm()
	{
		// Raises the volume by 0.5 per second from its current value until it passes 0.7, then
		// sets it to full. Starting from 0, that takes about 1.4 seconds.
		if(!(null != bgmSource))
		{
			yield break;
		}
		bgmSource.Play();
		float volume = bgmSource.volume;
		while (volume <= 0.7f)
		{
			volume += 0.5f * Time.deltaTime;
			bgmSource.volume = volume;
			yield return null;
		}
		bgmSource.volume = 1f;
	}
	
	public virtual IEnumerator TurnOffBgm()
	{
		if(!(null != bgmSource))
		{
			yield break;
		}
		float volume = bgmSource.volume;
		// The fade runs only while sceneflag stays false. When Reset calls this, sceneflag is
		// true, so the loop is skipped and the music is silenced and stopped at once.
		while ((0 <= volume) && (false == sceneflag))
		{
			volume -= 0.5f * Time.deltaTime;
			bgmSource.volume = volume;
			yield return null;
		}
		bgmSource.volume = 0;
		bgmSource.Stop();
	}
	
	[ContextMenu("Click")]
	public virtual void PlayClick()
	{
		// Each one-shot player returns silently when the sound setting is off. Reset refreshes
		// that setting.
		if(false == sound)
		{
			return;
		}
		OnShotSource.PlayOneShot(click, 1f);
	}
	
	[ContextMenu("Back")]
	public virtual void PlayBack()
	{
		if(false == sound)
		{
			return;
		}
		OnShotSource.PlayOneShot(back, 1f);
	}
	
	[ContextMenu("ChooseCar")]
	public virtual void PlayButtonSound()
	{
		if(false == sound)
		{
			return;
		}
		OnShotSource.PlayOneShot(chooseCar, 1f);
	}
	
	[ContextMenu("Upgrade")]
	public virtual void PlayUpgradeSound()
	{
		if(false == sound)
		{
			return;
		}
		OnShotSource.PlayOneShot(upgrade, 1f);
	}
	
	[ContextMenu("Purchase")]
	public virtual void PlayPurchaseSound()
	{
		if(false == sound)
		{
			return;
		}
		OnShotSource.PlayOneShot(purchase, 1f);
	}
	
	[ContextMenu("Downgrade")]
	public virtual void PlayDowngradeSound()
	{
		if(false == sound)
		{
			return;
		}
		OnShotSource.PlayOneShot(downgrade, 1f);
	}
	
	public virtual void PlayPassby()
	{
		if(false == sound)
		{
			return;
		}
		OnShotSource.PlayOneShot(passby, 1f);
	}
	
	public virtual void PlayUpshift()
	{
		if(false == sound)
		{
			return;
		}
		OnShotSource.PlayOneShot(upshift);
		vibrateUp = true;
	}
	
	public virtual IEnumerator Vibrate(float duration)
	{
		// Calls Handheld.Vibrate once per frame and subtracts each frame's time until the given
		// seconds have run out.
		while (0 < duration)
		{
			Handheld.Vibrate();
			duration -= Time.deltaTime;
			yield return null;
		}
	}
	
	public virtual void PlayDownshift()
	{
		if(false == sound)
		{
			return;
		}
		OnShotSource.PlayOneShot(downshift);
		vibrateDown = true;
	}
	
	public virtual void PlayNitro()
	{
		// Plays the nitro clip for half a second and then stops it.
		StartCoroutine(PlayNitro(0.5f));
	}
	
	public virtual IEnumerator PlayNitro(float duration)
	{
		if(false == sound)
		{
			yield break;
		}
		// Stopping first makes a new burst start from the beginning of the clip even if one is
		// still playing.
		nitroSource.Stop();
		nitroSource.Play();
		yield return new WaitForSeconds(duration);
		StopNitro();
	}
	
	public virtual void StopNitro()
	{
		nitroSource.Stop();
	}
	
	[ContextMenu("Playwheel")]
	public virtual void PlayWheel()
	{
		// Checking isPlaying keeps repeated calls from restarting the loop every frame. StopWheel
		// pauses the source rather than stopping it.
		if(false == wheelSource.isPlaying)
		{
			wheelSource.Play();
			vibrateWheel = true;
		}
	}
	
	[ContextMenu("Stopwheel")]
	public virtual void StopWheel()
	{
		if(true == wheelSource.isPlaying)
		{
			wheelSource.Pause();
			vibrateWheel = false;
		}
	}
	
	public virtual IEnumerator PlayWinlose()
	{
		// With music off, only the settings are reapplied. Otherwise the clip starts after 0.1 s
		// and sceneflag is set. A Reset then runs once the clip's length has passed, so background
		// music comes back if it is enabled.
		if(false == music)
		{
			Reset();
			yield break;
		}
		yield return new WaitForSeconds(0.1f);
		winloseSource.Play();
		sceneflag = true;
		StartCoroutine(Reset(winlose.length));
	}
	
	public virtual void StopWinlose()
	{
		if(winloseSource.isPlaying)
		{
			winloseSource.Stop();
		}
	}
	
	[ContextMenu("engineStartSound")]
	public virtual void PlayEngineStartSound()
	{
		if(false == sound)
		{
			return;
		}
		OnShotSource.PlayOneShot(engineStart, 0.7f);
	}
	
	[ContextMenu("Reset")]
	public virtual void Reset()
	{
		StartCoroutine(Reset(0));
	}
	
	/// <summary>
	/// Waits for the delay, then returns if sceneflag is false. Otherwise it stops the tire loop
	/// and re-reads the sound, music and vibration settings. It starts a fade only when the music
	/// source's playing state differs from the music setting.
	/// </summary>
	public virtual IEnumerator Reset(float delay)
	{
		yield return new WaitForSeconds(delay);
		if(false == sceneflag)
		{
			yield break;
		}
		wheelSource.Stop();
		sound = SettingsScene.GetSound();
		music = SettingsScene.GetMusic();
		vibenabled = SettingsScene.GetVibrate();
		if(null != bgmSource)
		{
			if(music)
			{
				if(false == bgmSource.isPlaying)
				{
					StartCoroutine(TurnOnBgm());
				}
			}
			else if(bgmSource.isPlaying)
			{
				StartCoroutine(TurnOffBgm());
			}
		}
	}
	
	public virtual void Update()
	{
		// Keeps the tire sound looping inside the clip. When playback passes 70% of the length it
		// jumps back to 30%, and each jump flips wheelphase. For a 10 s clip, playback cycles
		// between 3 s and 7 s.
		if(wheelSource.time > (wheelSource.clip.length * spinf1))
		{
			wheelSource.time = wheelSource.clip.length * spinf2;
			wheelphase = !wheelphase;
		}
		if(null != playerV)
		{
			if(wheelphase)
			{
				// Both values scale with rpm/maxRPM. At 0 rpm the pitch is 0.5 (0.48 in the other
				// phase) and the volume is 0.3. At maxRPM the pitch is 0.7 (0.68) and the volume
				// is 0.5, so alternate loops differ slightly in pitch.
				wheelSource.pitch = ((playerV.rpm / playerV.maxRPM) * 0.2f) + 0.5f;
				wheelSource.volume = ((playerV.rpm / playerV.maxRPM) * 0.2f) + 0.3f;
			}
			else
			{
				wheelSource.pitch = ((playerV.rpm / playerV.maxRPM) * 0.2f) + 0.48f;
				wheelSource.volume = ((playerV.rpm / playerV.maxRPM) * 0.2f) + 0.3f;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
