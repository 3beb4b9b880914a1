/*
 * Only holds maze, room2 and doingaudio fields; its methods are empty.
 */
using UnityEngine;

[System.Serializable]
public class MazeTriggerScript : MonoBehaviour {

	public GameObject maze;
	public GameObject room2;

	public bool doingaudio;

	public virtual void Start () {
		
	}
	
	public virtual void Main () {
	
	}
}
