using UnityEngine;

public class USESmallCabinetBack : MonoBehaviour {
	public void  Start (){
	}
	
	public void  Update (){
		// Any nonzero numtopass means the item was used; it is reset to zero so the action runs
		// once per use.
		if(GetComponent<GenericUseItemScript>().numtopass != 0) {
			//doesn't need to trigger anything special
			//it's just used for flavor, but it still should somehow open the back of the cabinet:
			GetComponent<GenericUseItemScript>().numtopass = 0;
			GameObject.Find("PERSIST").GetComponent<PersistScript>().openedsmallcabinetback = true;
			//play an unscrew sound:
			GameObject.Find("UnscrewSound").GetComponent<AudioSource>().Play();
			// Destroying the back panel removes this script too, so it cannot fire again.
			Destroy(transform.gameObject);
		}
	}
}
