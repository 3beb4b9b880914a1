/*
 * A wheel whose on state is latched in PersistScript.outsidemachineturnedon. Each frame it reads
 * the flag, handles a use, then keeps machinenoises and bubblenoises active once the machine is
 * on.
 */
using System;
using UnityEngine;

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
		// Read before handling the use, so a machine already on from PERSIST never replays "turn".
		if (GameObject.Find("PERSIST").GetComponent<PersistScript>().outsidemachineturnedon)
		{
			machineon = true;
		}
		if (GetComponent<BasicUseScript>().doactions)
		{
			GetComponent<BasicUseScript>().doactions = false;
			GameObject.Find("PERSIST").GetComponent<PersistScript>().outsidemachineturnedon = true;
			if (!machineon)
			{
				GetComponent<Animator>().SetTrigger("turn");
				machineon = true;
			}
		}
		if (machineon)
		{
			machinenoises.active = true;
			bubblenoises.active = true;
		}
	}
	
	public virtual void Main()
	{
	}
}
