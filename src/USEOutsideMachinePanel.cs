/*
 * Removes the outside machine panel on use and records unscrewedoutsidepanel in PersistScript.
 */
using UnityEngine;

[System.Serializable]
public class USEOutsideMachinePanel : MonoBehaviour
{
	void Start () {

	}

	void Update () {
		// If the flag is already set, such as when the scene is revisited, the panel is destroyed
		// at once.
		if(GameObject.Find("PERSIST").GetComponent<PersistScript>().unscrewedoutsidepanel)
			{
			Destroy(transform.gameObject);
			}

		if(GetComponent<GenericUseItemScript>().numtopass!=0)
		{
		GetComponent<GenericUseItemScript>().numtopass=0;

		GameObject.Find("UnscrewSound").GetComponent<AudioSource>().Play();
		GameObject.Find("PERSIST").GetComponent<PersistScript>().unscrewedoutsidepanel = true;

		Destroy(transform.gameObject);
		}

	}
}
