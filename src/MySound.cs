using System.Collections.Generic;
using UnityEngine;

// Plays the game's sounds (SOUND_CLIP) on an AudioSource beside the given transform; nothing plays while the
// player has turned sound off (PlayerPrefs "soundON" == 1, as the settings screen keeps it).
public class MySound : MonoBehaviour
{
	public static MySound SharedInstance;

	static List<AudioSource> sources = new List<AudioSource>();
	static bool isMuted;

	void Awake()
	{
		SharedInstance = this;
	}

	public static void playSound(SOUND_CLIP clip, Transform target)
	{
		playSound(clip, target, false);
	}

	public static void playSound(SOUND_CLIP clip, Transform target, bool loop)
	{
		if (target == null || PlayerPrefs.GetInt("soundON") == 1)
		{
			return;
		}
		AudioSource source = GetSource(clip, target);
		if (loop && source.loop && source.isPlaying)
		{
			return;	// already playing (the menu asks for its music each frame)
		}
		source.loop = loop;
		source.mute = isMuted;
		source.Play();
	}

	public static void StopSound(SOUND_CLIP clip, Transform target)
	{
		if (target == null)
		{
			return;
		}
		Transform child = target.Find(clip.ToString());
		if (child != null && child.GetComponent<AudioSource>() != null)
		{
			child.GetComponent<AudioSource>().Stop();
		}
	}

	public void MuteUnmute(bool mute)
	{
		isMuted = mute;
		sources.RemoveAll(s => s == null);
		foreach (AudioSource source in sources)
		{
			source.mute = mute;
		}
	}

	// sound is on again: unmute, and the looping sounds go on
	public void ResumeSound()
	{
		if (PlayerPrefs.GetInt("soundON") == 1)
		{
			return;
		}
		MuteUnmute(false);
		foreach (AudioSource source in sources)
		{
			if (source.loop && !source.isPlaying)
			{
				source.Play();
			}
		}
	}

	// one AudioSource per clip, on a child of the target named after the clip
	static AudioSource GetSource(SOUND_CLIP clip, Transform target)
	{
		Transform child = target.Find(clip.ToString());
		if (child == null)
		{
			GameObject holder = new GameObject(clip.ToString());
			holder.transform.parent = target;
			holder.transform.localPosition = Vector3.zero;
			child = holder.transform;
		}
		AudioSource source = child.GetComponent<AudioSource>();
		if (source == null)
		{
			source = child.gameObject.AddComponent<AudioSource>();
			source.playOnAwake = false;
			source.clip = Resources.Load<AudioClip>(clip.ToString());
			sources.Add(source);
		}
		return source;
	}
}
