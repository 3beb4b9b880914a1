/*
 * After a use, shows the flame and changes the description to a lit candle, repeating each frame
 * while numtopass stays nonzero.
 */
using UnityEngine;

[System.Serializable]
public class USELightCandle : MonoBehaviour
{
	public GameObject flame;

	void Start () {

	}

	void Update () {
		if(GetComponent<GenericUseItemScript>().numtopass!=0)
		{
		flame.SetActive(true);
		GetComponent<DisplayStats>().mytext = "A lit candle.";
		}

	}
}
