/*
 * On use, clears the pending use, plays the snip sound and removes this object.
 */
using UnityEngine;

[System.Serializable]
public class USESinew : MonoBehaviour
{
	void Start () {
	}

	void Update () {
		if(GetComponent<GenericUseItemScript>().numtopass!=0)
		{
		GetComponent<GenericUseItemScript>().numtopass=0;

		GameObject.Find("SinewSnipSound").GetComponent<AudioSource>().Play();
		Destroy(transform.gameObject);
		}
	}
}
