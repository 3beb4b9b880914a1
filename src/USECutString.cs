/*
 * On use, removes the string and the dummy key and reveals the real key k. It records keycut so
 * PersistScript restores the cut state on reload.
 */
using UnityEngine;

[System.Serializable]
public class USECutString : MonoBehaviour
{
	public GameObject k;
	void Start () {

	}

	void Update () {
		if(GetComponent<GenericUseItemScript>().numtopass!=0)
		{
		Destroy(transform.gameObject);
		Destroy(GameObject.Find("DummyKey"));
		k.SetActive(true);

		GameObject.Find("PERSIST").GetComponent<PersistScript>().keycut = true;
		GameObject.Find("ScissorsSound").GetComponent<AudioSource>().Play();

		}

	}
}
