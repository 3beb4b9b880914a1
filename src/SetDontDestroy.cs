using UnityEngine;

[System.Serializable]
public class SetDontDestroy : MonoBehaviour
{
	/// <summary>
	/// Keeps this object alive when a new scene is loaded; a copy placed in a reloaded scene would
	/// add a second one.
	/// </summary>
	void Awake () {
		DontDestroyOnLoad(transform.gameObject);
	}

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}
}
