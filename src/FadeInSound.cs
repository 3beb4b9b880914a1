/*
 * Leaves the AudioSource's volume untouched for silencetime seconds, then raises it by fadespeed
 * per second up to maxvol.
 */
using UnityEngine;

[System.Serializable]
public class FadeInSound : MonoBehaviour {

	public float maxvol;
	public float fadespeed;
	public float i;
	public float silencetime;
	public float t;

	public virtual void Start () {
	
	}
	
	public virtual void Update () {
	t = t + Time.deltaTime;
		if(t > silencetime)
		{
			// E.g. fadespeed 0.5 and maxvol 1 reach full volume 2 seconds after the silence ends.
			i = i + Time.deltaTime * fadespeed;
			if(i > maxvol)
				i = maxvol;
			GetComponent<AudioSource>().volume = i;
		}
	}
}
