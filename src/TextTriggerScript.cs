/*
 * On the first trigger entry, shows its text through the shared TextFade for 14 seconds. It then
 * destroys its own object, so it fires once.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class TextTriggerScript : MonoBehaviour
{
	public GameObject textobject;
	public string text;

	void Start () {

	}

	void Update () {

	}

	void OnTriggerEnter () {
		textobject.GetComponent<Text>().text = text ;


		// Alpha is zeroed so the fade starts from invisible.
		var col = textobject.GetComponent<Text>().color; col.a = 0;
		textobject.GetComponent<Text>().color = col;

		textobject.GetComponent<TextFade>().t = 0;
		textobject.GetComponent<TextFade>().vis = true;
		textobject.GetComponent<TextFade>().displaytime = 14;

		Destroy(transform.gameObject);
	}
}
