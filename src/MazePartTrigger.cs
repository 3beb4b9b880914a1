/*
 * Has empty Start and Update, so it adds no behaviour by itself.
 */
using UnityEngine;

[System.Serializable]
public class MazePartTrigger : MonoBehaviour {

	public virtual void Start () {
		
	}
	
	public virtual void Update () {
	
	}
}
