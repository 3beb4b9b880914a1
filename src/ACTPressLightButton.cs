/*
 * Each use flips state and plays GlassSound. Every frame the button then takes its local height
 * from state, 0.513 up when off and 0.462 pressed when on, and deactivates or activates lights to
 * match.
 */
using System;
using UnityEngine;

[Serializable]
public class ACTPressLightButton : MonoBehaviour
{
	public bool state;
	
	public GameObject lights;
	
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
		// Applied every frame rather than only on use, so the height and lights follow state even
		// if state is set in the Inspector.
		if (!state)
		{
			upHeight = 0.513f;
			upPosition = transform.localPosition;
			upPosition.y = upHeight;
			transform.localPosition = upPosition;
			lights.active = false;
		}
		else
		{
			downHeight = 0.462f;
			downPosition = transform.localPosition;
			downPosition.y = downHeight;
			transform.localPosition = downPosition;
			lights.active = true;
		}
	}
	
	public virtual void Main()
	{
	}
}
