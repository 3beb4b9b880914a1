/*
 * A one-way valve whose on flag is loaded in Start from PersistScript.turnedvalveon on the PERSIST
 * object. The first use sets both flags, fires "turn" and plays a sound; any later use only shows
 * a message through TextFade.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ACTTurnValve : MonoBehaviour
{
	public bool on;
	
	public GameObject textobject;
	
	public virtual void Start()
	{
		on = GameObject.Find("PERSIST").GetComponent<PersistScript>().turnedvalveon;
	}
	
	public virtual void Update()
	{
		if (GetComponent<BasicUseScript>().doactions)
		{
			GetComponent<BasicUseScript>().doactions = false;
			if (!on)
			{
				on = true;
				// Writing PERSIST as well keeps the next Start from reading the valve as off;
				// BasementElectricLockAI and BasementMachineSoundScript also read this flag.
				GameObject.Find("PERSIST").GetComponent<PersistScript>().turnedvalveon = true;
				GetComponent<Animator>().SetTrigger("turn");
				GetComponent<AudioSource>().Play();
			}
			else if (on)
			{
				textobject.GetComponent<Text>().text = "You already turned the valve on.";
				// Zero alpha plus TextFade's reset t and vis restart the message from invisible,
				// with displaytime 4.
				Color color = textobject.GetComponent<Text>().color;
				color.a = 0;
				textobject.GetComponent<Text>().color = color;
				textobject.GetComponent<TextFade>().t = 0;
				textobject.GetComponent<TextFade>().vis = true;
				textobject.GetComponent<TextFade>().displaytime = 4;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
