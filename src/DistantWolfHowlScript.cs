/*
 * Plays its AudioSource the first frame PERSIST's currentaudioclip equals 1; hasplayed latches so
 * this component does not replay it.
 */
using UnityEngine;

[System.Serializable]
public class DistantWolfHowlScript : MonoBehaviour {

	public bool hasplayed;

	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		if((hasplayed == false) && (GameObject.Find("PERSIST").GetComponent<PersistScript>().currentaudioclip == 1))
		{
			GetComponent<AudioSource>().Play();
			hasplayed = true;
		}
	}
}
