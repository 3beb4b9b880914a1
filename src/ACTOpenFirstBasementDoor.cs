/*
 * Handles a use of the basement door. While an object named DoorBoard exists, the door stays shut
 * and doortext is shown on the shared "Text" object through its TextFade. Once DoorBoard is gone,
 * DoorSound plays and the Animator's isopen bool toggles.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ACTOpenFirstBasementDoor : MonoBehaviour
{
	public Animator anim;
	
	public string doortext;
	
	public GameObject textobject;
	
	public virtual void Start()
	{
		textobject = GameObject.Find("Text");
		anim = GetComponent<Animator>();
	}
	
	public virtual void Update()
	{
		if (GetComponent<BasicUseScript>().doactions)
		{
			GetComponent<BasicUseScript>().doactions = false;
			if (GameObject.Find("DoorBoard") == null)
			{
				GameObject.Find("DoorSound").GetComponent<AudioSource>().Play();
				bool isOpen = anim.GetBool("isopen");
				anim.SetBool("isopen", !isOpen);
			}
			else
			{
				textobject.GetComponent<Text>().text = doortext;
				Color color = textobject.GetComponent<Text>().color;
				// Zero alpha plus TextFade's reset t and vis restart the message from invisible,
				// with displaytime 5.
				color.a = 0;
				textobject.GetComponent<Text>().color = color;
				textobject.GetComponent<TextFade>().t = 0;
				textobject.GetComponent<TextFade>().vis = true;
				textobject.GetComponent<TextFade>().displaytime = 5;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
