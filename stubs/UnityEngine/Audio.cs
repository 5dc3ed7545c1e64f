// Stand-in for the Unity engine, not the engine: no sound is made; a source keeps which clips
// were heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>Every clip heard, in order: not those played at listener volume or scale 0.</summary>
		public static readonly List<AudioClip> heard = new List<AudioClip>();
		public AudioClip clip;
		public float volume = 1;

		public void Play()
		{
			Hear(clip, 1);
		}

		// No sound is made, so there is nothing to stop.
		public void Stop()
		{
		}

		public void PlayOneShot(AudioClip clip)
		{
			PlayOneShot(clip, 1);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Hear(clip, volumeScale);
		}

		static void Hear(AudioClip clip, float scale)
		{
			if (clip != null && AudioListener.volume > 0 && scale > 0)
				heard.Add(clip);
		}
	}
}
