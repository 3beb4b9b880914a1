/*
 * Pages through monologue one line per Interact press, showing a page counter, and loads the Title
 * scene after the final line.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class MonologueTextAdvance : MonoBehaviour {

	public string[] monologue;
	public GameObject textobject;
	public int i;

	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		if(Input.GetButtonDown("Interact"))
		{
			i++;
			// i keeps its inspector value, so index 0 is never written here.
			if(i >= monologue.Length)
			{
				//go to menu
				Color col = textobject.GetComponent<Text>().color;
				col.a = 0;
				textobject.GetComponent<Text>().color = col;
				Application.LoadLevel("Title");
			}
			else
			{
				textobject.GetComponent<Text>().text = monologue[i];
				Color col = textobject.GetComponent<Text>().color;
				col.a = 0;
				textobject.GetComponent<Text>().color = col;
				// The counter is one-based: i of 1 with 5 lines shows (2/5).
				GameObject.Find("PageNum").GetComponent<Text>().text = "(" + (i + 1).ToString() + "/" + monologue.Length.ToString() + ")";
			}
		}
	}
}
