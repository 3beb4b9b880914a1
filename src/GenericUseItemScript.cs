using UnityEngine;

[System.Serializable]
public class GenericUseItemScript : MonoBehaviour {

	public string[] names;
	public AudioClip[] sounds;
	public string[] text;
	public float[] texttime;

	//this is because you might be using multiple of the same generic tool omguess
	public int[] nums;


	public int numtopass = 0;

	public virtual void Start () {
		
	}
	
	public virtual void Update () {
	
	}

	/// <summary>
	/// Returns the last index whose name matches, or -1, and sets numtopass from nums at that index
	/// or to 0.
	/// </summary>
	public virtual int searchforname(string name) {
		int i = 0;
		int found = -1;
		for(i = 0; i < names.Length; i++)
		{
			if(names[i] == name)
			{
				found = i;
			}
		}
		if(found != -1)
			numtopass = nums[found];
		else
			numtopass = 0;
		// names, text, texttime and nums are read with the same index, so they must stay the same
		// length.
		return found;
	}

}
