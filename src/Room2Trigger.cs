using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Room2Trigger : MonoBehaviour
{
	public GameObject room2;
	public GameObject longhall;

	public GameObject plr;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Swaps the active rooms once, then deactivates itself so it cannot fire again.
	/// </summary>
	void OnTriggerEnter () {
		room2.SetActive(true);
		longhall.SetActive(false);

		//disable item UI/interaction
		plr.GetComponent<InteractScript>().state=0;
		plr.GetComponent<InteractScript>().obihave=null;
	    plr.GetComponent<InteractScript>().itemtextobject.GetComponent<Text>().text = "" ;

		transform.gameObject.SetActive(false);
	}
}
