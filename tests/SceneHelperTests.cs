/*
 * Runs the race-scene helpers inside the test process. Race resets the session and writes a
 * gameinfo with the player car at index 2 and an opponent at index 4 in colour 1. It then loads
 * GameScene and steps two frames, so the cars exist as c2(Clone) and c4(Clone). Tests then attach
 * helpers, send messages and step frames before checking state. RaceTests reuses Race for its
 * culture check.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Job 21: the scene helpers, in a race scene run inside the test.</summary>
public class SceneHelperTests
{
	internal static void Race()
	{
		Session.Start();
		PlayerPrefs.SetString("gameinfo", "{\"m\":{\"id\":1,\"i\":2,\"c\":-1,\"i0\":0,\"i1\":0,\"i2\":0,\"i3\":0,\"i4\":0,\"i5\":0},"
			+ "\"o\":{\"id\":-1,\"i\":4,\"c\":1,\"i0\":0,\"i1\":0,\"i2\":0,\"i3\":0,\"i4\":0,\"i5\":0},\"g\":3,\"l\":0,\"s\":0}");
		Engine.Load("GameScene");
		Session.Frames(2);
	}

	[Fact]
	public void EngineSoundTakesTheCarsClipFollowsTheRevsAndStopsAtTheLine()
	{
		Race();
		var sound = GameObject.Find("Player").GetComponent<EngineSound>();
		// Car index 2 starts on clip e10. NextSound moves to e9 and PrevSound returns to e10.
		Assert.Equal(2, sound.clipi);
		Assert.Equal("e10", sound.source1.clip.name);
		sound.NextSound();
		Assert.Equal("e9", sound.clip1.name);
		sound.PrevSound();
		Assert.Equal("e10", sound.clip1.name);
		new MessageThrottleDown();
		Session.Frames(30);
		// After 30 frames of throttle, the pitch is between 0.5 and 1 and the volume tracks the
		// rpm. Reaching the line stops the source.
		Assert.InRange(sound.pitch1, 0.5f, 1f);
		Assert.Equal(sound.rpm, sound.volume1);
		new MessageReachEndLine(true);
		Session.Frames(2);
		Assert.True(sound.end);
		Assert.False(sound.source1.isPlaying);
	}

	[Fact]
	public void HelpersDoTheirPartInTheRaceScene()
	{
		Race();
		int exceptions = Engine.exceptions;
		var car = GameObject.Find("c4(Clone)").transform;
		var wheelObject = new GameObject("wheel");
		wheelObject.transform.parent = car;
		wheelObject.AddComponent<Renderer>().sharedMaterial = new Material();
		var wheel = wheelObject.AddComponent<WheelAnimation>();
		var light = new GameObject("light").AddComponent<CarLightControlScript>();
		var cube = new GameObject("sky").AddComponent<ChangeSkybox>();
		cube.garageLight = new Texture2D(1, 1);
		var fps = new GameObject("fps");
		fps.AddComponent<GUIText>();
		var shown = fps.AddComponent<ShowFPS>();
		var parentCamera = new GameObject("parent camera").AddComponent<Camera>();
		parentCamera.fov = 45;
		var follower = new GameObject("follower");
		follower.AddComponent<Camera>();
		follower.transform.parent = parentCamera.transform;
		follower.AddComponent<FollowParent>();
		Session.Frames(2);
		// The car moves 9.4247 units, and after 110 frames the wheel's x angle reads 360 to within
		// 1.
		car.Translate(0, 0, 9.4247f);
		parentCamera.transform.position = new Vector3(1, 2, 3);
		Session.Frames(110);
		Assert.Equal(360, wheel.pw.transform.localEulerAngles.x, 1);
		Assert.False(light.gameObject.activeSelf);
		Assert.Equal(exceptions, Engine.exceptions);
		// The session's frames show as "50.00". The follower copies the parent camera's fov of 45
		// and its position z of 3.
		Assert.Equal("50.00", fps.guiText.text);
		Assert.True(shown.enabled);
		Assert.Equal(45, follower.camera.fov);
		Assert.Equal(3, follower.transform.position.z);
	}

	[Fact]
	public void GameManagerRecoloursBodiesAndKeepsItsSnapshots()
	{
		Race();
		// The RGB values 255, 0, 0 become the colour (1, 0, 0) on the player's body.
		GameManager.ChangeColor(255, 0, 0);
		var player = GameObject.Find("c2(Clone)").transform.Find("model").Find("body").renderer.material;
		Assert.Equal(new Color(1, 0, 0), player.GetColor("_MainColor"));
		GameManager.ChangeColor(GameObject.Find("c4(Clone)"), 4, 2);
		int packed = (int)DRCarManager.getCar(4).colors[2];
		var opponent = GameObject.Find("c4(Clone)").transform.Find("model").Find("body").renderer.material;
		// The red channel is bits 16 to 23 of the packed colour over 255; for example, 0xFF8000
		// gives 255 / 255 = 1.
		Assert.Equal(((packed >> 16) & 255) / 255f, opponent.GetColor("_MainColor").r, 3);
		RenderTexture snap = GameManager.instance.GetSnap();
		Assert.Equal(260, snap.width);
		// A second GetSnap returns the same 260-wide texture. DeleteSnap returns false and still
		// clears snap.
		Assert.Same(snap, GameManager.instance.GetSnap());
		Assert.False(GameManager.instance.DeleteSnap());
		Assert.True(GameManager.instance.snap == null);
	}

	[Fact]
	public void AntiToggleAndBgmAndFlurryQuitAnswerTheirInput()
	{
		Session.Start();
		var anti = new GameObject("anti").AddComponent<Anti>();
		var bgmObject = new GameObject("bgm");
		bgmObject.AddComponent<AudioSource>();
		var bgm = bgmObject.AddComponent<Bgm>();
		bgm.engine = new AudioClip { name = "engine start" };
		var quit = new GameObject("quit").AddComponent<FlurryQuit>();
		Session.Frames(1);
		var log = new StringWriter();
		var console = System.Console.Out;
		// Console output is captured to check the sound and session-end lines. It is restored in
		// finally, so a failed assertion still leaves later output going to the real console.
		System.Console.SetOut(log);
		try
		{
			int before = QualitySettings.GetQualityLevel();
			// Pressing the anti-aliasing button must change the quality level.
			GUI.Press("AntiAliasing : 0");
			Session.Frames(1);
			Assert.NotEqual(before, QualitySettings.GetQualityLevel());
			new MessageSound("EngineStart");
			new MessageSound("gamefinish");
			Session.Frames(1);
			// Pausing the app makes FlurryQuit end the analytics session.
			quit.OnApplicationPause(true);
		}
		finally
		{
			System.Console.SetOut(console);
		}
		Assert.Contains("PlayOneShot engine start", log.ToString());
		Assert.Contains("FlurryAndroid.onEndSession", log.ToString());
		Object.Destroy(anti.gameObject);
		Object.Destroy(bgmObject);
		Session.Frames(1);
	}
}
