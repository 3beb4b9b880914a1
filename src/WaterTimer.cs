using UnityEngine;

public class WaterTimer : MonoBehaviour {
	public float time;
	public float t;
	public GameObject blackimage;
	
	public void  Start () {
	}
	
	public void  Update () {
		t += Time.deltaTime;
		// The timer resets to zero even when done, so it keeps cycling harmlessly after the game
		// ends.
		if(t >= time) {
			t = 0;
			// Once done is set, expiry no longer reloads Scene1.
			if(!GameObject.Find("PERSIST").GetComponent<PersistScript>().done) {
				GameObject.Find("OceanAmbientSound").active = false;
				//fade to black:
				blackimage.active = true;
				Application.LoadLevel("Scene1");
			}
		}
		if(GameObject.Find("PERSIST").GetComponent<PersistScript>().done) {
			//quit the game when the player escapes from the end scene:
			if(Input.GetButtonDown("Escape")) Application.Quit();
		}
	}
}
