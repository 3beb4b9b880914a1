/*
 * Each frame, sets this AudioSource's volume from the same four conditions as
 * BasementElectricLockAI: 0.54 when all hold, otherwise 0.
 */
using System;
using UnityEngine;

[Serializable]
public class BasementMachineSoundScript : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		GameObject persist = GameObject.Find("PERSIST");
		bool selectorOn = false;
		if (GameObject.Find("PERSIST").GetComponent<PersistScript>().selector1state == 2 || GameObject.Find("PERSIST").GetComponent<PersistScript>().selector2state == 2)
		{
			selectorOn = true;
		}
		// Nothing is cached, so a change to PERSIST or the removal of the fuse object takes effect
		// on the next frame.
		if (selectorOn && persist.GetComponent<PersistScript>().turnedvalvestem && persist.GetComponent<PersistScript>().turnedvalveon && GameObject.Find("BasementMachineFuseDummy") != null)
		{
			GetComponent<AudioSource>().volume = 0.54f;
		}
		else
		{
			GetComponent<AudioSource>().volume = 0;
		}
	}
	
	public virtual void Main()
	{
	}
}
