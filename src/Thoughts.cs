/*
 * When the Think button is pressed, picks a random line for the current state and shows it for 2
 * seconds through TextFade.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Thoughts : MonoBehaviour
{
	public GameObject textobject;

	public string[,] t;
	public int[] size;
	public int state=0;

	void Start () {
		t = new string[1,20];
		size = new int[20];

		//LEVEL ZERO
		size[0]=0;
		t[0,0]="\"...mom?\"";
	}
	void Update () {
		textobject = GameObject.Find("Text");

		if (Input.GetButtonDown("Think")) {
		// The int Random.Range excludes its maximum and returns the minimum when both are equal.
		// With size[0] = 0 that gives 0, so t[0,0] is shown.
		var chosen = Random.Range(0, size[state]);
		textobject.GetComponent<Text>().text = t[state,chosen] ;

		var col = textobject.GetComponent<Text>().color; col.a = 0;
		textobject.GetComponent<Text>().color = col;

		textobject.GetComponent<TextFade>().t = 0;
		textobject.GetComponent<TextFade>().vis = true;
		textobject.GetComponent<TextFade>().displaytime = 2;
		}

	}
}
