/*
 * Loops a clip on its assigned AudioSource or stops it; Awake publishes the instance as Instance.
 */
using UnityEngine;

public class VrAudioPlayer : MonoBehaviour {

	public static VrAudioPlayer Instance;

	public AudioSource audioSource;

	void Awake()
	{
		Instance = this;
	}

	public void PlayLoopSound(AudioClip clip)
	{
		audioSource.clip = clip;
		audioSource.loop = true;
		audioSource.Play();
	}

	public void StopLoopSound()
	{
		audioSource.Stop();
	}
}
