/*
 * On use, clears the pending use, records the small cabinet as unlocked for PersistScript, plays
 * the sound and destroys the lock.
 */
using UnityEngine;

[System.Serializable]
public class USELockOnSmallCabinet : MonoBehaviour
{
	public GameObject sound;

	void Start () {

	}

	void Update () {

		if(GetComponent<GenericUseItemScript>().numtopass!=0)
			{
			GetComponent<GenericUseItemScript>().numtopass=0;

		GameObject.Find("PERSIST").GetComponent<PersistScript>().unlockedsmallcabinet = true;
		sound.GetComponent<AudioSource>().Play();
		Destroy(transform.gameObject);
		}

	}
}
