using System;
using UnityEngine;

/// <summary>
/// Turns the machine to volume 0.54 under the same conditions as the electric lock, else 0.
/// </summary>
[Serializable]
public class BasementMachineSoundScript : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		bool yes = true;
		GameObject persist = GameObject.Find("PERSIST");
		bool selectorOn = false;
		if (((PersistScript)GameObject.Find("PERSIST").GetComponent(typeof(PersistScript))).selector1state == 2 || ((PersistScript)GameObject.Find("PERSIST").GetComponent(typeof(PersistScript))).selector2state == 2)
		{
			selectorOn = true;
		}
		// Keep this check in step with BasementElectricLockAI so the sound and lights agree.
		if (((selectorOn) ? 1 : 0) == 1 && ((PersistScript)persist.GetComponent(typeof(PersistScript))).turnedvalvestem == yes && ((PersistScript)persist.GetComponent(typeof(PersistScript))).turnedvalveon == yes && GameObject.Find("BasementMachineFuseDummy") != null)
		{
			((AudioSource)GetComponent(typeof(AudioSource))).volume = 0.54f;
		}
		else
		{
			((AudioSource)GetComponent(typeof(AudioSource))).volume = 0;
		}
	}
	
	public virtual void Main()
	{
	}
}
