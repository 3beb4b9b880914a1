using UnityEngine;

public class WaterIndicatorScript : MonoBehaviour {
	public GameObject G1;
	public GameObject G2;
	public GameObject R1;
	public GameObject R2;
	
	public void  Start () {
	}
	
	public void  Update () {
		var checker = false;
		//indicator turns on when at least one of the selector states is set to 2
		if(GameObject.Find("PERSIST").GetComponent<PersistScript>().selector1state == 2 || GameObject.Find("PERSIST").GetComponent<PersistScript>().selector2state == 2) checker = true;
		// Green and red pairs are always set opposite, so exactly one colour shows.
		if(checker == true) {
			G1.active = true;
			G2.active = true;
			R1.active = false;
			R2.active = false;
		}
		else {
			G1.active = false;
			G2.active = false;
			R1.active = true;
			R2.active = true;
		}
	}
}
