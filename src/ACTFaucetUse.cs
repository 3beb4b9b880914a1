/*
 * On each use signalled by BasicUseScript.doactions, fires the "go" trigger, plays the local
 * AudioSource, clears the flag and flips whether drops is active.
 */
using System;
using UnityEngine;

[Serializable]
public class ACTFaucetUse : MonoBehaviour
{
	public GameObject drops;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (GetComponent<BasicUseScript>().doactions)
		{
			GetComponent<Animator>().SetTrigger("go");
			GetComponent<AudioSource>().Play();
			GetComponent<BasicUseScript>().doactions = false;
			if (!drops.active)
			{
				drops.active = true;
			}
			else
			{
				drops.active = false;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
