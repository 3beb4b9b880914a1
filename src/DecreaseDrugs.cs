/*
 * Each frame lowers this object's Twirl angle and chromatic aberration by their per-second rates,
 * clamping both at zero so the distortion eases off and stays off.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

[System.Serializable]
public class DecreaseDrugs : MonoBehaviour {

	public float decreasetwirl;
	public float decreaseca;

	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		// E.g. an angle of 12 with decreasetwirl 4 reaches 0 after 3 seconds.
		GetComponent<Twirl>().angle = GetComponent<Twirl>().angle - decreasetwirl * Time.deltaTime;
		GetComponent<VignetteAndChromaticAberration>().chromaticAberration = GetComponent<VignetteAndChromaticAberration>().chromaticAberration - decreaseca * Time.deltaTime;
		if(GetComponent<VignetteAndChromaticAberration>().chromaticAberration < 0)
			GetComponent<VignetteAndChromaticAberration>().chromaticAberration = 0;
		if(GetComponent<Twirl>().angle < 0)
			GetComponent<Twirl>().angle = 0;
				
	}
}
