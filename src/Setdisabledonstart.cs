using UnityEngine;

[System.Serializable]
public class Setdisabledonstart : MonoBehaviour
{
	public bool idisabled;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		// Hides the object on its first Update unless idisabled was set beforehand, which is how
		// restored objects stay visible.
		if(idisabled==false)
		{
		transform.gameObject.SetActive(false);
		idisabled=true;
		}
	}
}
