/*
 * Shows val in the attached Text every frame with one decimal, so 2 appears as "2.0".
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class SetTextToValue : MonoBehaviour
{
	public float val;

	void Start () {

	}

	void Update () {
		GetComponent<Text>().text = val.ToString("F1");
	}
}
