/*
 * Adjusts volume and sensitivity stored on the PERSIST object's PersistScript in fixed steps, and
 * quits the game.
 */
using UnityEngine;

[System.Serializable]
public class MenuScript : MonoBehaviour {

	public GameObject per;

	public virtual void Start () {
	
		// Cached in Start, so PERSIST must exist by then and the step methods need Start to have
		// run first.
		per = GameObject.Find("PERSIST");

	}
	
	public virtual void Update () {
	
	}

	public virtual void upvol () {
		// Steps of 0.1; e.g. three calls from 0.5 give about 0.8.
		per.GetComponent<PersistScript>().currentvol = per.GetComponent<PersistScript>().currentvol + 0.1f;
	}

	public virtual void downvol () {
		per.GetComponent<PersistScript>().currentvol = per.GetComponent<PersistScript>().currentvol - 0.1f;
	}

	public virtual void upsens () {
		per.GetComponent<PersistScript>().currentsensitive = per.GetComponent<PersistScript>().currentsensitive + 0.2f;
	}

	public virtual void downsens () {
		per.GetComponent<PersistScript>().currentsensitive = per.GetComponent<PersistScript>().currentsensitive - 0.2f;
	}

	public virtual void escagame () {
		Application.Quit();
	}
}
