/*
 * Each time the sibling BasicUseScript raises doactions, toggles the drawer Animator's "Opened"
 * bool and plays drawersound, clearing the flag first so that one use acts once.
 */
using System;
using UnityEngine;

[Serializable]
public class ACTDrawerUse : MonoBehaviour
{
	public GameObject draweranimatorobject;
	
	public GameObject drawersound;
	
	public Animator anim;
	
	public virtual void Start()
	{
		// Cached once, so draweranimatorobject must already carry an Animator when Start runs.
		anim = draweranimatorobject.GetComponent<Animator>();
	}
	
	public virtual void Update()
	{
		if (GetComponent<BasicUseScript>().doactions)
		{
			GetComponent<BasicUseScript>().doactions = false;
			bool opened = anim.GetBool("Opened");
			anim.SetBool("Opened", !opened);
			drawersound.GetComponent<AudioSource>().Play();
		}
	}
	
	public virtual void Main()
	{
	}
}
