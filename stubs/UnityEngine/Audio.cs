// Stand-in for the game engine's audio (UnityEngine, Unity 4 API): sources keep their state and
// play time, and a one-shot logs the clip's name. No sound is made.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;
		public float time;
		public float volume = 1;
		public float pitch = 1;
		public bool loop;
		public bool playOnAwake = true;

		public void Play() => isPlaying = true;

		public void Stop()
		{
			isPlaying = false;
			time = 0;
		}

		public void Pause() => isPlaying = false;

		public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1);

		public void PlayOneShot(AudioClip clip, float volumeScale) => Debug.Log("PlayOneShot " + (clip != null ? clip.name : "null"));

		internal void Tick(float deltaTime)
		{
			if (!isPlaying || clip == null)
				return;
			time += deltaTime;
			if (time >= clip.length)
			{
				if (loop)
					time %= clip.length;
				else
					Stop();
			}
		}
	}
}
