/*
 * Only stores a hallblockers reference; its Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class LongHallTrigger1Script : MonoBehaviour {

	public GameObject hallblockers;

	public virtual void Start () {
		
	}
	
	public virtual void Update () {
	
	}
}
