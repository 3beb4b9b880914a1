/*
 * On use, plays a sound chosen by numtopass, records the door as unblocked for PersistScript and
 * destroys the board.
 */
using UnityEngine;

[System.Serializable]
public class USEDestroyBoard : MonoBehaviour
{
	void Start () {

	}

	void Update () {
		if(GetComponent<GenericUseItemScript>().numtopass!=0)
		{

		// numtopass 1 plays the nail-pull sound; any other nonzero value plays the saw.
		if(GetComponent<GenericUseItemScript>().numtopass==1)
		GameObject.Find("PullNailSound").GetComponent<AudioSource>().Play();
		else
		GameObject.Find("SawSound").GetComponent<AudioSource>().Play();

		GetComponent<GenericUseItemScript>().numtopass=0;
		GameObject.Find("PERSIST").GetComponent<PersistScript>().unblockedfirstbasementdoor=true;
		Destroy(transform.gameObject);
		}

	}
}
