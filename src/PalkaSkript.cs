/*
 * Tracks an on/off state and plays activeSound as a looping sound through VrAudioPlayer while on.
 * Calls that would not change the state are ignored.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class PalkaSkript : MonoBehaviour {

	public bool isActive;
	public SpriteAnimation animationScript;

	public AudioClip activeSound;

	void Start () 
	{
	}

	void Update () 
	{
	}

	public void Activate()
	{
		if(!isActive)
		{
			isActive = true;
			if(activeSound)
			{
				VrAudioPlayer.Instance.PlayLoopSound(activeSound);
			}
		}
	}

	public void Deactivate()
	{
		if(isActive)
		{
			isActive = false;
			if(activeSound)
			{
				VrAudioPlayer.Instance.StopLoopSound();
			}
		}
	}

	/// <summary>
	/// Toggle goes through Activate or Deactivate, so the sound handling lives only in those two
	/// methods.
	/// </summary>
	public void Toggle()
	{
		if(!isActive)
		{
			Activate();
		}
		else if(isActive)
		{
			Deactivate();
		}
	}
}
