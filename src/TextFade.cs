/*
 * Fades a Text in toward maxalpha while vis is true and holds it for displaytime seconds, then
 * fades it back to zero. Callers start it by zeroing alpha and t, then setting vis and
 * displaytime.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class TextFade : MonoBehaviour
{
	public bool vis=false;
	public float changespeed;
	public float maxalpha;

	public float displaytime;
	public float t;

	void Start () {

	}

	void Update () {


		if(vis==true)
		{
			if(GetComponent<Text>().color.a<maxalpha)
		{
			float newalpha = GetComponent<Text>().color.a+Time.deltaTime*changespeed;
			var tempcolor = GetComponent<Text>().color;
			tempcolor.a = newalpha;
			GetComponent<Text>().color = tempcolor;
		}

		// The timer runs from the moment vis is set, so the fade-in counts toward displaytime.
		t+=Time.deltaTime;
		if(t>displaytime)
		{
		vis=false;
		t=0;
		}

		}

		else
		{
		if(GetComponent<Text>().color.a > 0)
		{
		float newalpha2 = GetComponent<Text>().color.a-Time.deltaTime*changespeed;
			var tempcolor2 = GetComponent<Text>().color;
			tempcolor2.a = newalpha2;
			GetComponent<Text>().color = tempcolor2;
		}
		}

	}
}
