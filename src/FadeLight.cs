/*
 * Lowers the Light's intensity by fadetime per second, clamped at zero; e.g. 4.5 with fadetime 3
 * is dark after 1.5 seconds.
 */
using UnityEngine;

[System.Serializable]
public class FadeLight : MonoBehaviour {

	public float fadetime;

	public virtual void Start () {
	
	}
	
	public virtual void Update () {
		GetComponent<Light>().intensity = GetComponent<Light>().intensity - Time.deltaTime * fadetime;
		if(GetComponent<Light>().intensity < 0)
			GetComponent<Light>().intensity =0;
	}
}
