/*
 * Each use clears doactions, toggles whether this object's own AudioSource is enabled, and plays
 * the shared SwitchFlickSound.
 */
using System;
using UnityEngine;

[Serializable]
public class ACTRadio : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (GetComponent<BasicUseScript>().doactions)
		{
			GetComponent<BasicUseScript>().doactions = false;
			GetComponent<AudioSource>().enabled = !GetComponent<AudioSource>().enabled;
			GameObject.Find("SwitchFlickSound").GetComponent<AudioSource>().Play();
		}
	}
	
	public virtual void Main()
	{
	}
}
