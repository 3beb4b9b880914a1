/*
 * Once the use-item script reports a use, removes the rope and plays its cut sound. If
 * currentaudioclip is still below 1, it raises it to 1 and starts the alarm.
 */
using UnityEngine;

[System.Serializable]
public class USECutRope : MonoBehaviour
{
	void Start () {

	}

	void Update () {
		if(GetComponent<GenericUseItemScript>().numtopass!=0)
		{
		Destroy(transform.gameObject);
			GameObject.Find("CutRopeSound").GetComponent<AudioSource>().Play();


			if(GameObject.Find("PERSIST").GetComponent<PersistScript>().currentaudioclip<1)
			{
			GameObject.Find("PERSIST").GetComponent<PersistScript>().currentaudioclip=1;
			GameObject.Find("AudioHandler").GetComponent<AudioDeviceScript>().doalarm=true;
			}

			}


	}
}
