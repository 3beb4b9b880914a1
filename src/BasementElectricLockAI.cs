/*
 * Each frame, shows green lights G1 and G2 and hides red R1 and R2 only while every condition
 * holds: a selector at state 2, turnedvalvestem, turnedvalveon, and an object named
 * BasementMachineFuseDummy; otherwise red shows.
 */
using System;
using UnityEngine;

[Serializable]
public class BasementElectricLockAI : MonoBehaviour
{
	public GameObject G1;
	
	public GameObject G2;
	
	public GameObject R1;
	
	public GameObject R2;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		GameObject persist = GameObject.Find("PERSIST");
		bool selectorOn = false;
		// Either selector is enough: selector1state 1 with selector2state 2 still counts as on.
		if (GameObject.Find("PERSIST").GetComponent<PersistScript>().selector1state == 2 || GameObject.Find("PERSIST").GetComponent<PersistScript>().selector2state == 2)
		{
			selectorOn = true;
		}
		if (selectorOn && persist.GetComponent<PersistScript>().turnedvalvestem && persist.GetComponent<PersistScript>().turnedvalveon && GameObject.Find("BasementMachineFuseDummy") != null)
		{
			G1.active = true;
			G2.active = true;
			R1.active = false;
			R2.active = false;
		}
		else
		{
			G1.active = false;
			G2.active = false;
			R1.active = true;
			R2.active = true;
		}
	}
	
	public virtual void Main()
	{
	}
}
