/*
 * Advances through monologue one line per Interact press, writing each line into textobject's Text
 * with alpha 0, and loads WaterScene after the last line.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class CreditsTextAdvance : MonoBehaviour {

	public string[] monologue;
	public GameObject textobject;
	public int i;

	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		if(Input.GetButtonDown("Interact"))
		{
			i++;
			// With 3 lines and i starting at 0, two presses show monologue[1] and monologue[2] and
			// the third loads the scene; index 0 is never written here.
			if(i >= monologue.Length)
			{
				Color col = textobject.GetComponent<Text>().color;
				col.a = 0;
				textobject.GetComponent<Text>().color = col;
				Application.LoadLevel("WaterScene");
			}
			else
			{
				textobject.GetComponent<Text>().text = monologue[i];
				Color col = textobject.GetComponent<Text>().color;
				col.a = 0;
				textobject.GetComponent<Text>().color = col;
			}
		}
	}
}
