/*
 * Data InteractScript reads on inspection: message text, display seconds, and whether to play a
 * sound.
 */
using UnityEngine;

[System.Serializable]
public class DisplayStats : MonoBehaviour {

	public string mytext;
	public float texttime;
	public bool playsound;

	public virtual void Start () {
		
	}
	
	public virtual void Update () {
	
	}
}
