using System;
using UnityEngine;

/// <summary>
/// Each use triggers the tap animation and flips the drops object on or off.
/// </summary>
[Serializable]
public class ACTFaucetUse : MonoBehaviour
{
	public GameObject drops;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		bool yes = true;
		if (((BasicUseScript)GetComponent(typeof(BasicUseScript))).doactions == yes)
		{
			((Animator)GetComponent(typeof(Animator))).SetTrigger("go");
			GetComponent<AudioSource>().Play();
			((BasicUseScript)GetComponent(typeof(BasicUseScript))).doactions = false;
			// Toggling drops keeps water visible exactly while the tap is open.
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
