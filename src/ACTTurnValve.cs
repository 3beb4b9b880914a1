using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Valve that can be turned on once; the result is stored in PERSIST.
/// </summary>
[Serializable]
public class ACTTurnValve : MonoBehaviour
{
	public bool on;
	
	public GameObject textobject;
	
	public virtual void Start()
	{
		// Reading PERSIST at start keeps an already turned valve on after reloading the scene.
		on = ((PersistScript)GameObject.Find("PERSIST").GetComponent(typeof(PersistScript))).turnedvalveon;
	}
	
	public virtual void Update()
	{
		bool yes = true;
		if (((BasicUseScript)GetComponent(typeof(BasicUseScript))).doactions == yes)
		{
			((BasicUseScript)GetComponent(typeof(BasicUseScript))).doactions = false;
			// Only the first use animates; later uses show a 4 second hint instead.
			if (!on)
			{
				on = true;
				((PersistScript)GameObject.Find("PERSIST").GetComponent(typeof(PersistScript))).turnedvalveon = true;
				((Animator)GetComponent(typeof(Animator))).SetTrigger("turn");
				GetComponent<AudioSource>().Play();
			}
			else if (on)
			{
				((Text)textobject.GetComponent(typeof(Text))).text = "You already turned the valve on.";
				// Alpha 0 plus t=0 restarts the fade so the hint shows again on every repeat use.
				int alpha = 0;
				Color color = ((Text)textobject.GetComponent(typeof(Text))).color;
				color.a = alpha;
				((Graphic)textobject.GetComponent(typeof(Text))).color = color;
				((TextFade)textobject.GetComponent(typeof(TextFade))).t = 0;
				((TextFade)textobject.GetComponent(typeof(TextFade))).vis = true;
				((TextFade)textobject.GetComponent(typeof(TextFade))).displaytime = 4;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
