/*
 * When the sibling GenericUseItemScript sets numtopass nonzero, clears it, records the turned
 * valve stem in PERSIST and plays this object's sound.
 */
using UnityEngine;

public class USEValveStem : MonoBehaviour {
	public void  Start () {
	}
	public void  Update () {
		if(GetComponent<GenericUseItemScript>().numtopass != 0) {
			GetComponent<GenericUseItemScript>().numtopass = 0;
			GameObject.Find("PERSIST").GetComponent<PersistScript>().turnedvalvestem = true;
			//play a creaky turning sound:
			GetComponent<AudioSource>().Play();
		}
	}
}
