/*
 * Each frame moves the object along world +z at speed units per second and rolls it about its own
 * z axis at rotatespeed degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class MoveCameraForwardSlowly : MonoBehaviour
{
	public float speed;

	public float rotatespeed;

	void Start () {

	}

	void Update () {
		transform.position = transform.position+Vector3.forward*Time.deltaTime*speed;
		transform.Rotate(0,0,Time.deltaTime*rotatespeed);
	}
}
