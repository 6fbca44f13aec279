// Stand-in for the Unity engine's audio: nothing is heard; a clip plays for its length in seconds.
namespace UnityEngine
{
	/// <summary>
	/// A sound with a length in seconds.
	/// </summary>
	public class AudioClip : Object
	{
		public readonly float length;

		public AudioClip(float length)
		{
			this.length = length;
		}
	}

	/// <summary>
	/// Plays one clip at a time; the frame loop advances it.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		private bool playing;
		internal float played;

		/// <summary>
		/// False while disabled, paused, after Stop, or once the clip's length has played.
		/// </summary>
		public bool isPlaying
		{
			get { return enabled && playing && clip != null && played < clip.length; }
		}

		/// <summary>
		/// Starts the clip from its beginning; does nothing while disabled.
		/// </summary>
		public void Play()
		{
			if (enabled)
			{
				playing = true;
				played = 0;
			}
		}

		public void Stop()
		{
			playing = false;
		}

		/// <summary>
		/// Stops the clip where it is; UnPause goes on from there.
		/// </summary>
		public void Pause()
		{
			playing = false;
		}

		public void UnPause()
		{
			playing = true;
		}
	}
}
