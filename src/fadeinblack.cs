/*
 * doStuff shows the black canvas object and then loads Scene1.
 */
using UnityEngine;

public class fadeinblack : MonoBehaviour {
	public GameObject canvasblack;
	public float fadespeed;
	public float a;
	
	public void  Start (){
	}
	
	public void  doStuff (){
		canvasblack.active = true;
		Application.LoadLevel("Scene1");
	}
}
