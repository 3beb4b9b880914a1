/*
 * Turns the basement machine on through an item use. After PersistScript records the machine as
 * on, it restores that state every frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class USEGlassObject : MonoBehaviour
{
	public GameObject plr;
	public GameObject textobject;


	public bool activated=false;
	public GameObject dummyfuse;
	public GameObject glassSound;
	public GameObject machinesound;

	void Start () {

	}

	void Update () {
		// Keeps the machine loop playing, shows the dummy fuse and removes the glass whenever the
		// flag is set, including after a reload.
		if(GameObject.Find("PERSIST").GetComponent<PersistScript>().basementmachineon==true)
		{
		if(!machinesound.GetComponent<AudioSource>().isPlaying)
		machinesound.GetComponent<AudioSource>().Play();
		activated=true;
		dummyfuse.SetActive(true);
		Destroy(GameObject.Find("Glass Object"));
		}



		if(GetComponent<GenericUseItemScript>().numtopass!=0)
		{
		// From the next frame, this flag makes the block above keep the machine on.
		GameObject.Find("PERSIST").GetComponent<PersistScript>().basementmachineon=true;

		// Cleared so the same use is handled only once.
		GetComponent<GenericUseItemScript>().numtopass=0;

		//disable item UI/interaction

			plr.GetComponent<InteractScript>().state=0;
			plr.GetComponent<InteractScript>().obihave=null;
	    	textobject.GetComponent<Text>().text = "" ;

		activated=true;
		dummyfuse.SetActive(true);

		glassSound.GetComponent<AudioSource>().Play();
		machinesound.GetComponent<AudioSource>().Play();

		}


	}
}
