/*
 * Counts up seconds. Once t reaches time, it silences three named sounds, shows blackimage,
 * destroys the monologue music and loads WaterScene.
 */
using UnityEngine;

[System.Serializable]
public class TitleTimer : MonoBehaviour
{
	public float time;
	public float t;
	public GameObject blackimage;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		t+=Time.deltaTime;

		if(t>=time)
		{
		GameObject.Find("BarkSound").SetActive(false);
			GameObject.Find("ArgueSound").SetActive(false);
			GameObject.Find("RingingSound").SetActive(false);

		blackimage.SetActive(true);
		Destroy(GameObject.Find("MonologueMusic"));
		Application.LoadLevel("WaterScene");
		}
	}
}
