/*
 * When numtopass on the sibling GenericUseItemScript turns nonzero, marks the shed unlocked, plays
 * the unlock sound and clears the value.
 */
using UnityEngine;

public class USEUnlockShed : MonoBehaviour {
	public bool unlocked = false;
	
	public void  Start () {
	}
	
	public void  Update () {
		if(GetComponent<GenericUseItemScript>().numtopass != 0) {
			unlocked = true;
			GameObject.Find("UnlockSound").GetComponent<AudioSource>().Play();
			GetComponent<GenericUseItemScript>().numtopass = 0;
			//alarm trigger:
			if(GameObject.Find("PERSIST").GetComponent<PersistScript>().currentaudioclip < 0) {
				// Setting currentaudioclip to 0 means later uses skip this branch, so the alarm
				// starts only once.
				GameObject.Find("PERSIST").GetComponent<PersistScript>().currentaudioclip = 0;
				GameObject.Find("AudioHandler").GetComponent<AudioDeviceScript>().doalarm = true;
			}
		}
	}
}
