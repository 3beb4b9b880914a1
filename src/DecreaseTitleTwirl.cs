/*
 * Reduces this object's Twirl angle by decreasetwirl per second and holds it at zero once reached.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

[System.Serializable]
public class DecreaseTitleTwirl : MonoBehaviour {

	public float decreasetwirl;

	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		GetComponent<Twirl>().angle = GetComponent<Twirl>().angle - decreasetwirl * Time.deltaTime;
		if(GetComponent<Twirl>().angle < 0)
			GetComponent<Twirl>().angle = 0;
				
	}
}
