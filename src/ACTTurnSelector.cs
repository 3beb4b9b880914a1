/*
 * Each use plays ValveSqueak and advances the Animator integer "state" by one.
 */
using System;
using UnityEngine;

[Serializable]
public class ACTTurnSelector : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (GetComponent<BasicUseScript>().doactions)
		{
			GetComponent<BasicUseScript>().doactions = false;
			GameObject.Find("ValveSqueak").GetComponent<AudioSource>().Play();
			int state = GetComponent<Animator>().GetInteger("state");
			state++;
			// Cycles through 1, 2, 3: a 3 becomes 4 and wraps to 1, while a starting 0 goes to 1.
			if (state > 3)
			{
				state = 1;
			}
			GetComponent<Animator>().SetInteger("state", state);
		}
	}
	
	public virtual void Main()
	{
	}
}
