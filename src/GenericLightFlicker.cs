/*
 * Randomly toggles ob on and off in LateUpdate, playing the AudioSource at every toggle.
 */
using UnityEngine;

[System.Serializable]
public class GenericLightFlicker : MonoBehaviour {

	public bool state = true;
	public float flickerspeed;
	public GameObject ob;
	public float dummy;

	public virtual void Start () {
		
	}
	
	public virtual void LateUpdate () {
	dummy = Random.value - Time.deltaTime;
	dummy = dummy * flickerspeed;
		// Toggles when the scaled roll rounds to 1; e.g. with flickerspeed 2 that needs
		// Random.value roughly between 0.25 and 0.75.
		if(Mathf.Round(dummy) == 1)
		{
			if (state)
				state = false;
			else
				state = true;
			GetComponent<AudioSource>().Play();
		}
		ob.active = state;
	}
}
