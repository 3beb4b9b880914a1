/*
 * Provides no-argument menu actions: starting the game by loading MonologueScene, quitting, and
 * opening fixed web pages in the default browser.
 */
using UnityEngine;

[System.Serializable]
public class MenuInteractScript : MonoBehaviour {

	public virtual void Start () {
		
	}
	
	public virtual void Update () {
	
	}

	public virtual void begingame () {
		Application.LoadLevel("MonologueScene");
	}

	public virtual void exitgame () {
		// Application.Quit has no effect inside the Unity editor, only in a built player.
		Application.Quit();
	}

	/// <summary>
	/// fb, tms, tmm, tw, bl, yu and pt each only open one web address.
	/// </summary>
	public virtual void fb () {
		Application.OpenURL("http://store.steampowered.com/app/YOUR_APP_ID_1/");
	}

	public virtual void tms () {
		Application.OpenURL("http://store.steampowered.com/app/YOUR_APP_ID_2/");
	}

	public virtual void tmm () {
		Application.OpenURL("http://store.steampowered.com/app/YOUR_APP_ID_3");
	}


	public virtual void tw () {
		Application.OpenURL("https://twitter.com/exampledev");
	}


	public virtual void bl () {
		Application.OpenURL("http://blog.exampledev.example/");
	}

	public virtual void yu () {
		Application.OpenURL("https://www.youtube.com/channel/YOUR_CHANNEL_ID");
	}
	

	public virtual void pt () {
		Application.OpenURL("https://www.patreon.com/exampledev");
	}
}
