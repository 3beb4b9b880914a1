using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opens the door only once DoorBoard is gone; otherwise shows doortext as a hint.
/// </summary>
[Serializable]
public class ACTOpenFirstBasementDoor : MonoBehaviour
{
	public Animator anim;
	
	public string doortext;
	
	public GameObject textobject;
	
	public virtual void Start()
	{
		textobject = GameObject.Find("Text");
		anim = ((Animator)GetComponent(typeof(Animator)));
	}
	
	public virtual void Update()
	{
		bool yes = true;
		if (((BasicUseScript)GetComponent(typeof(BasicUseScript))).doactions == yes)
		{
			((BasicUseScript)GetComponent(typeof(BasicUseScript))).doactions = false;
			// While an object named DoorBoard exists in the scene, the door stays shut.
			if (GameObject.Find("DoorBoard") == null)
			{
				GameObject.Find("DoorSound").GetComponent<AudioSource>().Play();
				bool isOpen = anim.GetBool("isopen");
				anim.SetBool("isopen", !isOpen);
			}
			else
			{
				((Text)textobject.GetComponent(typeof(Text))).text = doortext;
				// Alpha starts at 0 and TextFade restarts at t=0, so the hint fades in and stays 5
				// seconds.
				int alpha = 0;
				Color color = ((Text)textobject.GetComponent(typeof(Text))).color;
				color.a = alpha;
				((Graphic)textobject.GetComponent(typeof(Text))).color = color;
				((TextFade)textobject.GetComponent(typeof(TextFade))).t = 0;
				((TextFade)textobject.GetComponent(typeof(TextFade))).vis = true;
				((TextFade)textobject.GetComponent(typeof(TextFade))).displaytime = 5;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
