/*
 * On use, fires the button's "pressed" trigger, plays its click, clears doactions and sets
 * playaudio on the AudioHandler object's AudioDeviceScript.
 */
using System;
using UnityEngine;

[Serializable]
public class ACTPressSpeakerButton : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (GetComponent<BasicUseScript>().doactions)
		{
			GetComponent<Animator>().SetTrigger("pressed");
			GetComponent<AudioSource>().Play();
			GetComponent<BasicUseScript>().doactions = false;
			GameObject.Find("AudioHandler").GetComponent<AudioDeviceScript>().playaudio = true;
		}
	}
	
	public virtual void Main()
	{
	}
}
