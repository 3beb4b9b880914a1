using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Starts the machine once and keeps its noises on from then on.
/// </summary>
[Serializable]
public class ACTUseMachineWheel : MonoBehaviour
{
	public bool machineon;
	
	public GameObject machinenoises;
	
	public GameObject bubblenoises;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		bool yes = true;
		// A flag already set in PERSIST turns the machine on without animating the wheel.
		if (((PersistScript)GameObject.Find("PERSIST").GetComponent(typeof(PersistScript))).outsidemachineturnedon == yes)
		{
			machineon = true;
		}
		if (((BasicUseScript)GetComponent(typeof(BasicUseScript))).doactions == yes)
		{
			((BasicUseScript)GetComponent(typeof(BasicUseScript))).doactions = false;
			((PersistScript)GameObject.Find("PERSIST").GetComponent(typeof(PersistScript))).outsidemachineturnedon = true;
			// The turn animation plays only on the first use.
			if (!machineon)
			{
				((Animator)GetComponent(typeof(Animator))).SetTrigger("turn");
				machineon = true;
			}
		}
		// Noises are switched on but never switched off here.
		if (machineon == yes)
		{
			machinenoises.active = true;
			bubblenoises.active = true;
		}
	}
	
	public virtual void Main()
	{
	}
}
