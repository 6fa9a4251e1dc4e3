using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the sound effects, one source kept for each sound's name, and stops and restarts them, the
/// music and the engine sounds.
/// </summary>
public class SoundManager : MonoBehaviour {
	public AudioSource[] loopSounds;
	public AudioSource[] engineSounds;
	Dictionary<string, AudioSource> fxSounds = new Dictionary<string, AudioSource>();

	/// Plays the clip Resources holds under name.
	public void AddFxSound(string name, bool loop, float volume)  {
		if(!fxSounds.ContainsKey(name))  {
			AudioSource source = gameObject.AddComponent<AudioSource>();
			source.clip = Resources.Load(name) as AudioClip;
			fxSounds[name] = source;
		}
		fxSounds[name].loop = loop;
		fxSounds[name].volume = volume;
		fxSounds[name].Play();
	}

	public void stopFxSounds()  {
		Stop(fxSounds.Values);
	}

	public void playFxSounds()  {
		Play(fxSounds.Values);
	}

	public void stopLoopSounds()  {
		Stop(loopSounds);
	}

	public void playLoopSounds()  {
		Play(loopSounds);
	}

	public void stopEngineSounds()  {
		Stop(engineSounds);
	}

	public void playEngineSounds()  {
		Play(engineSounds);
	}

	void Stop(IEnumerable<AudioSource> sources)  {
		foreach(AudioSource source in sources)  {
			source.Stop();
		}
	}

	void Play(IEnumerable<AudioSource> sources)  {
		foreach(AudioSource source in sources)  {
			source.Play();
		}
	}
}
