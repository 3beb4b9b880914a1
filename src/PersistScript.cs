/*
 * Stores game progress and settings on an object that survives scene loads, and other scripts
 * reach it through the "PERSIST" object. Each frame it clamps volume and mouse sensitivity, then
 * applies them to the audio listener and the first-person controller. LateUpdate samples the
 * current scene's selectors, lights and fuse into fields. OnLevelWasLoaded writes those fields
 * back into the freshly loaded scene, removing obstacles already cleared and reactivating restored
 * objects.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PersistScript : MonoBehaviour
{
	/// <summary>
	/// Starts at -1. The cut chain and rope scripts raise it to 1 and start the alarm only while it
	/// is below 1, so the alarm starts at most once.
	/// </summary>
	public int currentaudioclip = -1;
	public bool didoutsideonce = false;
	public bool turnedvalvestem = false;
	public string nakedtime;
	public bool didbasementonce = false;
	public bool unlockedoutsidecabinet = false;
	public bool unscrewedoutsidepanel = false;
	public bool ropedead = false;
	public bool keycut = false;

	public GameObject keything;
	public GameObject fusething;
	public GameObject flickerthing;

	public bool turnedvalveon=false;
	public bool outsidemachineturnedon=false;
	public bool basementmachineon=false;
	public bool howlplayed=false;
	public bool unblockedfirstbasementdoor = false;

	public bool unlockedsmallcabinet = false;
	public bool openedsmallcabinetback = false;
	public int selector1state=1;
	public int selector2state=1;
	public string confusedtext;

	public bool done = false;
	public bool basementlight1 = false;
	public bool basementlight2 = false;
	public bool basementfuse = false;

	/// <summary>
	/// Holds the build index of the loaded level and stays -1 until the first load; LateUpdate uses
	/// it to choose which objects to sample.
	/// </summary>
	public int levelimon = -1;

	public float currentvol=1.0f;
	public float currentsensitive=1.0f;

	void Awake() {

	// Keeping this object across LoadLevel is what lets the flags survive scene changes.
	DontDestroyOnLoad(transform.gameObject);

	}

	// Use this for initialization
	void Start () {



	}



	// Update is called once per frame
	void Update ()
	{

		// Clamped to 0–2 each frame, so 2.3 is stored back as 2 before it reaches
		// AudioListener.volume.
		if(currentvol<0)
		currentvol = 0;
		if(currentvol>2)
		currentvol = 2;

		AudioListener.volume = currentvol;
		if(GameObject.Find("VolText")!=null)
		GameObject.Find("VolText").GetComponent<SetTextToValue>().val = currentvol;



		var character = GameObject.Find("FPSController");
		if(character!=null)
		{
			// Sensitivity is clamped to 0–5 and applied only while FPSController exists.
			if(currentsensitive<0)
			currentsensitive = 0;
			if(currentsensitive>5)
			currentsensitive = 5;

			character.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.XSensitivity = currentsensitive;
			character.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().m_MouseLook.YSensitivity = currentsensitive;
			if(GameObject.Find("SensitivityText")!=null)
			GameObject.Find("SensitivityText").GetComponent<SetTextToValue>().val = currentsensitive;
		}

	}

	void LateUpdate()
	{
	 if(levelimon==2)
	 {
	 // Saved every frame, so the last selector positions are kept when the scene changes.
	 selector1state = GameObject.Find("selectorthing").GetComponent<Animator>().GetInteger("state");
		selector2state = GameObject.Find("selectorthing 1").GetComponent<Animator>().GetInteger("state");
	 }

	 if(levelimon==3)
	 {

	 // GameObject.Find returns only active objects, so each flag records whether that light is
	 // currently active.
	 if(GameObject.Find("CeilLight1")!=null)
	 basementlight1 = true;
	 else basementlight1=false;
	 if(GameObject.Find("CeilLight3")!=null)
	 basementlight2 = true;
	 else basementlight2=false;
	 if(GameObject.Find("FuseOnLight")!=null)
	 basementfuse = true;
	 else basementfuse=false;


	 }
	}

	void OnLevelWasLoaded(int level) {

			levelimon = level;

			if(level==2)
			{

			// Keeps the reference, since once the key is hidden it can no longer be found by name.
			keything = GameObject.Find("Key");

			GameObject.Find("selectorthing").GetComponent<Animator>().SetInteger("state", selector1state);
			GameObject.Find("selectorthing 1").GetComponent<Animator>().SetInteger("state", selector2state);





			if(unlockedoutsidecabinet)
			{
			GameObject.Find("CabinetLock").GetComponent<USEUnlockCabinet>().unlocked=true;
			}
			if(keycut)
			{
			Destroy(GameObject.Find("String"));
			Destroy(GameObject.Find("DummyKey"));
			keything.SetActive(true);
			// Setting idisabled stops Setdisabledonstart from hiding the reactivated key.
			keything.GetComponent<Setdisabledonstart>().idisabled=true;
			}



			if(didoutsideonce)
			{
			Destroy(GameObject.Find("shedrope"));
			Destroy(GameObject.Find("shedchain"));

			GameObject.Find("ShedLock").GetComponent<USEUnlockShed>().unlocked = true;

			GameObject plr = GameObject.Find("FPSController");
			Vector3 plrpos = plr.transform.position;
			// Repeat visits move the player to x = 257.09 and keep y and z.
			plrpos.x = 257.09f;
			plr.transform.position = plrpos;
			}
			// Set after the check, so the first visit keeps the scene's default layout.
			didoutsideonce=true;

			}

			if(level == 3)
			{
			if(didbasementonce)
			{
			GameObject.Find("Flashlight").GetComponent<DisplayStats>().mytext = confusedtext;
			}
			else
			{
			// On the first visit only, shows nakedtime from alpha 0, and TextFade holds it for 6
			// seconds.
			var nakedtimeobject = GameObject.Find("Text");
			nakedtimeobject.GetComponent<Text>().text = nakedtime;

			var col = nakedtimeobject.GetComponent<Text>().color; col.a = 0;
			nakedtimeobject.GetComponent<Text>().color = col;

			nakedtimeobject.GetComponent<TextFade>().t = 0;
			nakedtimeobject.GetComponent<TextFade>().vis = true;
			nakedtimeobject.GetComponent<TextFade>().displaytime = 6;
			}
			didbasementonce = true;

			fusething=GameObject.Find("FuseOnLight");
			flickerthing=GameObject.Find("FlickerLightObject");

			// Restores saved lights by letting each switch's BasicUseScript run its actions.
			if(basementlight1)
			GameObject.Find("LightSwitch1").GetComponent<BasicUseScript>().doactions = true;
			if(basementlight2)
			GameObject.Find("LightSwitch2").GetComponent<BasicUseScript>().doactions = true;

			if(basementfuse)
			{
			fusething.SetActive(true);
			fusething.GetComponent<Setdisabledonstart>().idisabled=true;

			flickerthing.SetActive(true);
	      flickerthing.GetComponent<Setdisabledonstart>().idisabled=true;
			}


			if(unblockedfirstbasementdoor)
			{
			Destroy(GameObject.Find("DoorBoard"));
			}

			if(unlockedsmallcabinet)
			{
			Destroy(GameObject.Find("SmallLock"));
			}

			if(openedsmallcabinetback)
			{
			Destroy(GameObject.Find("CabinetBack"));
			}
			}
		}
}
