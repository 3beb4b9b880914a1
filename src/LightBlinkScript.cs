/*
 * Toggles the Light every 1/blinkrate seconds, e.g. every 0.5 s at blinkrate 2; any overshoot past
 * 1 is dropped.
 */
using UnityEngine;

[System.Serializable]
public class LightBlinkScript : MonoBehaviour {

	public float blinkrate;
	public float t;

	public virtual void Start () {
	
	}
	
	public virtual void Update () {
		t = t + Time.deltaTime * blinkrate;
		if(t > 1)
		{
			t = 0;
			GetComponent<Light>().enabled = !GetComponent<Light>().enabled;
		}
	}
}
