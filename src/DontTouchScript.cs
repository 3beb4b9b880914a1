/*
 * When an object named FPSController enters this trigger, plays the Yell sound and destroys this
 * object, so it fires only once.
 */
using UnityEngine;

[System.Serializable]
public class DontTouchScript : MonoBehaviour {

	public virtual void Start () {
		
	}
	
	public virtual void Update () {
	
	}

	public virtual void OnTriggerEnter (Collider hit) {
		if (hit.transform.gameObject.name == "FPSController")
		{
			GameObject.Find("Yell").GetComponent<AudioSource>().Play();
			Destroy(transform.gameObject);
		}
	}

}
