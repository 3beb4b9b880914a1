/*
 * On start, hides the mouse cursor and locks it in place.
 */
using UnityEngine;

public class lockcursor : MonoBehaviour {
	public void  Start () {
		Cursor.visible = false;
		Cursor.lockState = CursorLockMode.Locked;
	}
	public void  Update () {
	}
}
