/*
 * The same pressable button as ACTPressLightButton, with the same heights, but while pressed it
 * sets chase on wolf's WolfAI and activates spotsound every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ACTPressWolfButton : MonoBehaviour
{
	public bool state;
	
	public GameObject wolf;
	
	public GameObject spotsound;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (GetComponent<BasicUseScript>().doactions)
		{
			GetComponent<BasicUseScript>().doactions = false;
			state = !state;
			GameObject.Find("GlassSound").GetComponent<AudioSource>().Play();
		}
		float upHeight;
		Vector3 upPosition;
		float downHeight;
		Vector3 downPosition;
		// Pressing again only raises the button to 0.513; chase and spotsound are never reset in
		// this file.
		if (!state)
		{
			upHeight = 0.513f;
			upPosition = transform.localPosition;
			upPosition.y = upHeight;
			transform.localPosition = upPosition;
		}
		else
		{
			downHeight = 0.462f;
			downPosition = transform.localPosition;
			downPosition.y = downHeight;
			transform.localPosition = downPosition;
			wolf.GetComponent<WolfAI>().chase = true;
			spotsound.active = true;
		}
	}
	
	public virtual void Main()
	{
	}
}
