using System;
using UnityEngine;

/// <summary>
/// Toggles the drawer's Opened animator bool each time the player uses it.
/// </summary>
[Serializable]
public class ACTDrawerUse : MonoBehaviour
{
	public GameObject draweranimatorobject;
	
	public GameObject drawersound;
	
	public Animator anim;
	
	public virtual void Start()
	{
		anim = ((Animator)draweranimatorobject.GetComponent(typeof(Animator)));
	}
	
	public virtual void Update()
	{
		bool yes = true;
		// doactions is cleared at once so one use toggles the drawer only once.
		if (((BasicUseScript)GetComponent(typeof(BasicUseScript))).doactions == yes)
		{
			((BasicUseScript)GetComponent(typeof(BasicUseScript))).doactions = false;
			bool opened = anim.GetBool("Opened");
			anim.SetBool("Opened", !opened);
			drawersound.GetComponent<AudioSource>().Play();
		}
	}
	
	public virtual void Main()
	{
	}
}
