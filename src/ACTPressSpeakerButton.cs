using System;
using UnityEngine;

/// <summary>
/// Pressing plays the press animation and asks AudioHandler to play its clip.
/// </summary>
[Serializable]
public class ACTPressSpeakerButton : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		bool yes = true;
		if (((BasicUseScript)GetComponent(typeof(BasicUseScript))).doactions == yes)
		{
			((Animator)GetComponent(typeof(Animator))).SetTrigger("pressed");
			GetComponent<AudioSource>().Play();
			((BasicUseScript)GetComponent(typeof(BasicUseScript))).doactions = false;
			((AudioDeviceScript)GameObject.Find("AudioHandler").GetComponent(typeof(AudioDeviceScript))).playaudio = true;
		}
	}
	
	public virtual void Main()
	{
	}
}
