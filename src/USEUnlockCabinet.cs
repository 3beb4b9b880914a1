/*
 * Each frame, a nonzero numtopass on the sibling GenericUseItemScript marks the cabinet unlocked
 * here and in PERSIST and plays the unlock sound; clearing it makes this run once per use.
 */
using UnityEngine;

public class USEUnlockCabinet : MonoBehaviour {
	public bool unlocked = false;
	
	public void  Start() {
	}
	
	public void  Update() {
		if(GetComponent<GenericUseItemScript>().numtopass != 0) {
			unlocked = true;
			GameObject.Find("UnlockSound").GetComponent<AudioSource>().Play();
			GetComponent<GenericUseItemScript>().numtopass = 0;
			GameObject.Find("PERSIST").GetComponent<PersistScript>().unlockedoutsidecabinet = true;
		}
	}
}
