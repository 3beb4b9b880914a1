/*
 * While wolf is active, scales motion blur, chromatic aberration and vignette intensity by how
 * directly this object faces it; otherwise blur and vignette are zeroed and aberration keeps its
 * last value.
 */
using UnityEngine;

using UnityStandardAssets.ImageEffects;


[System.Serializable]
public class InsanityBasedOnAngle : MonoBehaviour {

	public GameObject wolf;

	public virtual void Start () {
	
	}
	
	public virtual void Update () {
		if(wolf.active)
		{
			Vector3 relativepos = wolf.transform.position - transform.position;
			// An angle of 0 (facing the wolf) gives the full effect and 180 none; at 90, blur is
			// about 0.45, aberration 15 and intensity 3.5.
			float ang = Vector3.Angle(relativepos,transform.forward);
			GetComponent<MotionBlur>().blurAmount = (1 - ang/180)/1.1f;
			GetComponent<VignetteAndChromaticAberration>().chromaticAberration = (1 - ang/180) * 30;
			GetComponent<VignetteAndChromaticAberration>().intensity = (1 - ang/180) * 7;
		}
		else
		{
			GetComponent<MotionBlur>().blurAmount = 0;
			GetComponent<VignetteAndChromaticAberration>().intensity = 0;
		}
	}
}
