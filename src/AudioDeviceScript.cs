/*
 * Plays the clip at PersistScript.currentaudioclip only when doalarm and playaudio are both set,
 * then clears both and hides alarm and blinker; while doalarm alone is set, they show.
 */
using System;
using UnityEngine;

[Serializable]
public class AudioDeviceScript : MonoBehaviour
{
	public AudioClip[] clips;
	
	public bool playaudio;
	
	public bool doalarm;
	
	public GameObject alarm;
	
	public GameObject blinker;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (doalarm)
		{
			alarm.active = true;
			blinker.active = true;
		}
		else
		{
			// Without doalarm a pending playaudio is dropped, so a speaker press before the alarm
			// does nothing.
			playaudio = false;
		}
		if (playaudio && doalarm)
		{
			int currentaudioclip = GameObject.Find("PERSIST").GetComponent<PersistScript>().currentaudioclip;
			// currentaudioclip must be within 0 to clips.Length - 1.
			GetComponent<AudioSource>().clip = clips[currentaudioclip];
			GetComponent<AudioSource>().Play();
			playaudio = false;
			doalarm = false;
			alarm.active = false;
			blinker.active = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
