/*
 * A trigger volume that reacts only to the object named FPSController and then destroys itself.
 */
using UnityEngine;

public class YellingTrigger : MonoBehaviour {
	public void  Start (){
	}
	
	public void  Update () {
	}
	
	public void  OnTriggerEnter(Collider hit) {
		if(hit.transform.gameObject.name == "FPSController") {
			// This only moves currentaudioclip forward: if it is already 4 or higher, no alarm is
			// raised.
			if(GameObject.Find("PERSIST").GetComponent<PersistScript>().currentaudioclip < 4) {
				GameObject.Find("PERSIST").GetComponent<PersistScript>().currentaudioclip = 4;
				GameObject.Find("AudioHandler").GetComponent<AudioDeviceScript>().doalarm = true;
			}
			Destroy(transform.gameObject);
		}
	}
}
