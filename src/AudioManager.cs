using UnityEngine;

/// <summary>
/// Plays the game's sound effects through one shared AudioSource.
/// </summary>
internal static class AudioManager
{
	/// <summary>
	/// Plays the clip once, at once; the two numbers that the callers pass are not used here.
	/// </summary>
	internal static void Play(AudioClip clip, long delay, long channel)
	{
		if (AudioManager.source == null)
		{
			AudioManager.source = new GameObject("AudioManager").AddComponent<AudioSource>();
		}
		AudioManager.source.PlayOneShot(clip);
	}

	internal static AudioSource source;
}
