namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's AudioSource. Nothing is heard here: Play and Stop start and stop it, and
	/// it plays until it is stopped.
	/// </summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play()  {
			isPlaying = true;
		}

		public void Stop()  {
			isPlaying = false;
		}
	}
}
