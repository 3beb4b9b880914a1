/*
 * Fades a UI Text in by raising its alpha each frame at changespeed per second until it reaches
 * maxalpha. After that it leaves the alpha alone.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class MonologueTextFade : MonoBehaviour
{
	public float changespeed;
	public float maxalpha;

	void Start () {
	}

	void Update () {
		if(GetComponent<Text>().color.a<maxalpha)
		{
			float newalpha = GetComponent<Text>().color.a+Time.deltaTime*changespeed;
			// Color is a struct, so the copy is edited and then assigned back.
			var tempcolor = GetComponent<Text>().color;
			tempcolor.a = newalpha;
			GetComponent<Text>().color = tempcolor;
		}
	}
}
