using System;
using UnityEngine;

/// <summary>
/// Each use turns the radio's AudioSource on or off and plays a switch click.
/// </summary>
[Serializable]
public class ACTRadio : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		bool yes = true;
		if (((BasicUseScript)GetComponent(typeof(BasicUseScript))).doactions == yes)
		{
			((BasicUseScript)GetComponent(typeof(BasicUseScript))).doactions = false;
			((Behaviour)((AudioSource)GetComponent(typeof(AudioSource)))).enabled = !((Behaviour)((AudioSource)GetComponent(typeof(AudioSource)))).enabled;
			((AudioSource)GameObject.Find("SwitchFlickSound").GetComponent(typeof(AudioSource))).Play();
		}
	}
	
	public virtual void Main()
	{
	}
}
