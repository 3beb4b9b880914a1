/*
 * Inserts the fuse on use and turns on the light and flicker objects. Once FuseOnLight exists,
 * further uses are cancelled and the texts explain that a fuse is already in.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class USEInsterFuse : MonoBehaviour
{
	public GameObject lght;
	public GameObject flicker;
	public GameObject fuse;

	public GameObject plr;

	public GameObject fusesound;

	public GameObject textobject;




	void Start () {

	}

	void Update () {

		if(GetComponent<GenericUseItemScript>().numtopass!=0) //decided to insert fuse
		{
		// Acts only while the fuse object is inactive, so a second use changes nothing.
		if(!fuse.active)
		{
		lght.SetActive(true);
		flicker.SetActive(true);

		fuse.SetActive(true);

		fusesound.GetComponent<AudioSource>().Play();

			//disable item UI/interaction
		plr.GetComponent<InteractScript>().state=0;
		plr.GetComponent<InteractScript>().obihave=null;
	    textobject.GetComponent<Text>().text = "" ;
		}

		}

		// Runs every frame, so any use made after the fuse light appears is cleared.
		if(GameObject.Find("FuseOnLight")!=null)
		{
		GetComponent<DisplayStats>().mytext = "The fuse is loose, but you can't push it in any further.";
		GetComponent<GenericUseItemScript>().numtopass=0;
		GetComponent<GenericUseItemScript>().text[0]="There's already a fuse inserted.";
		}

	}
}
