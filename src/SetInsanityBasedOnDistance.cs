/*
 * Drives the motion blur and chromatic aberration from this object's distance to the wolf, shaped
 * by curve.
 */
using UnityEngine;

[System.Serializable]
public class SetInsanityBasedOnDistance : MonoBehaviour
{
	public AnimationCurve curve;

	public GameObject wolf;

	void Start () {

	}

	void Update () {

		float distance = 0.0f;
		distance = Vector3.Distance(transform.position, wolf.transform.position);

		float val = 0.0f;
		// Distance is scaled over 15 units and capped at 1, so 6 units gives 0.4 and 20 gives 1.
		val = distance/15;
		if(val>1)
		val = 1;

		GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>().blurAmount = curve.Evaluate(val);
		GetComponent<UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration>().chromaticAberration = curve.Evaluate(val)*30;
	}
}
