/*
 * On start, removes its own GameObject when the PERSIST object's PersistScript reports done.
 */
using UnityEngine;

[System.Serializable]
public class DestroyMusicOnSecondWaterScene : MonoBehaviour {

	public virtual void Start () {

		if(GameObject.Find("PERSIST").GetComponent<PersistScript>().done)
			Destroy(transform.gameObject);


	
	}
	
	public virtual void Update () {
	
	}
}
