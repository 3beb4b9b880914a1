/*
 * Runs the player's interaction each frame from rays cast along this object's forward direction:
 * pause menu and cursor lock, a reach cursor, picking up, using and throwing one held item, and
 * inspect messages. state is 0 with empty hands, 1 while holding obihave and 2 while the
 * AudioHandler's AudioSource plays, and most actions check it. The blocks run in a fixed order,
 * and flags such as usedsyringe and notthrown stop one press from reaching a later block after an
 * earlier one changed state. Messages are shown by setting textobject's Text, zeroing its alpha
 * and resetting its TextFade fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

[System.Serializable]
public class InteractScript : MonoBehaviour {

	/// <summary>
	/// Reach for reading DisplayStats; physdist, useitemdist and basiccursordist are the ray
	/// lengths for pickup, item use and the reach cursor.
	/// </summary>
	public float textdist;
	public float physdist;
	public float useitemdist;
	public float basiccursordist;
	public GameObject basiccursor;
	public GameObject textobject;
	public GameObject itemtextobject;
	public GameObject textcursorobject;
	public LayerMask ignoreplayermask;
	public GameObject flashlightspot;
	public GameObject sparkparts;
	public GameObject lighterlight;
	public GameObject maze;
	public GameObject invisblocker;
	public GameObject men;

	//state = 0 - nothing
	//state = 1 - color idle
	//state = 2 - movie
	public int state;
	/// <summary>
	/// Set on pickup and cleared on a throw or syringe use; while held the object is unparented and
	/// inactive.
	/// </summary>
	public GameObject obihave;

	public virtual void Start () {
		// Update later derives the lock from cursor visibility alone.
		Cursor.visible = false;
		Cursor.lockState = CursorLockMode.Locked;

	}
	
	public virtual void Update () {
		// Found by name every frame; once the clip stops, state returns to 1 if an item is still
		// held, else 0.
		if(GameObject.Find("AudioHandler").GetComponent<AudioSource>().isPlaying)
			state = 2;
		else if(state == 2)
			state = obihave != null ? 1 : 0;
		//menu
		if(Input.GetButtonDown("Escape"))
		{
			// Menu and cursor visibility flip together, so the cursor shows while the menu is open
			// if both start matched.
			men.active = !men.active;
			Cursor.visible = !Cursor.visible;
		}
		if(!Cursor.visible)
			Cursor.lockState = CursorLockMode.Locked;
		else
			Cursor.lockState = CursorLockMode.None;

		// With the menu open all interaction below is skipped; only the final state 2 cursor hide
		// still runs.
		if(!men.active)
		{
			//display normal cursor
			RaycastHit hit = new RaycastHit();
			// Shown whenever anything lies within basiccursordist; holding the flashlight or
			// syringe hides it again below.
			if(Physics.Raycast(transform.position,transform.forward, out hit, basiccursordist, ignoreplayermask))
			{
				basiccursor.active = true;
			}
			else
			{
				basiccursor.active = false;
			}

			//flashlight usage
			if(state == 1 && obihave.name == "Flashlight")
			{
				// Interact toggles the spot; in every other case, including state 2, the else
				// branch forces it off each frame.
				basiccursor.active = false;
				if (Input.GetButtonDown("Interact"))
				{
					flashlightspot.active = !flashlightspot.active;
					GameObject.Find("FlashlightClickSound").GetComponent<AudioSource>().Play();
				}
			}
			else
			{
				flashlightspot.active = false;
			}

			//syringe usage
			bool usedsyringe = false;
			// After use, state is 0, so usedsyringe is what stops this same press from reaching
			// the use, inspect and pickup blocks.
			if(state == 1 && obihave.name == "Syringe")
			{
				basiccursor.active = false;
				if (Input.GetButtonDown("Interact"))
				{
					GetComponent<VignetteAndChromaticAberration>().chromaticAberration = 100;
					GetComponent<Twirl>().angle = 12;

					textobject.GetComponent<Text>().text = "The needle breaks off in your arm.";
					Color col = textobject.GetComponent<Text>().color;
					col.a = 0;
					textobject.GetComponent<Text>().color = col;
					textobject.GetComponent<TextFade>().t = 0;
					textobject.GetComponent<TextFade>().vis = true;
					textobject.GetComponent<TextFade>().displaytime =3;
					// Destroying and nulling here keeps later blocks this frame from seeing the
					// syringe.
					Destroy(obihave);
					obihave = null;
					state = 0;
					usedsyringe = true;
					itemtextobject.GetComponent<Text>().text = "";
					GameObject.Find("SyringeUse").GetComponent<AudioSource>().Play();
				}
			}

			//lighter usage
			if(state == 1 && obihave.name == "Lighter")
			{
	
				// Each press restarts the sparks and sound and sets lighterlight to 4.5; nothing
				// in this script lowers it.
				if (Input.GetButtonDown("Interact"))
				{
					sparkparts.GetComponent<ParticleSystem>().Play();
					GameObject.Find("LighterFlickSound").GetComponent<AudioSource>().Play();
					lighterlight.GetComponent<Light>().intensity = 4.5f;
				}
			}

			//flashlight gets turned on in the basement
			if(state == 1 && obihave.name == "Flashlight" && GameObject.Find("PERSIST").GetComponent<PersistScript>().didbasementonce && GameObject.Find("PERSIST").GetComponent<PersistScript>().currentaudioclip < 3)
			{
				// Raising currentaudioclip to 3 makes the condition fail from the next frame, so
				// the alarm is requested once.
				GameObject.Find("PERSIST").GetComponent<PersistScript>().currentaudioclip = 3;

				GameObject.Find("AudioHandler").GetComponent<AudioDeviceScript>().doalarm = true;
			}

			//this destroys the evil trees
			if(state == 1 && obihave.name == "Hedge Clippers")
			{
				// Runs every frame while the clippers are held; dropping them does not undo it
				// here.
				maze.active = true;
				invisblocker.active = false;
			}

			//this shows you when you're holding somethin
			textcursorobject.active = false;
			// Shown only in state 1, and not updated while the menu is open.
			if(state == 1)
				textcursorobject.active = true;


			//this is instantly displayed in the buttomright corner
			//just doing this against two objects but it really doesnt matter
			if(Physics.Raycast(transform.position,transform.forward, out hit, useitemdist, ignoreplayermask))
			{
				// Looks up the held item's name on the target; e.g. names {Lighter} while holding
				// Lighter gives 0, showing text[0] for texttime[0] seconds, while -1 shows
				// nothing.
				if(hit.transform.gameObject.GetComponent<GenericUseItemScript>() != null)
					if(state == 1 && Input.GetButtonDown("Interact"))
					{
						int val = hit.transform.GetComponent<GenericUseItemScript>().searchforname(obihave.name);
						if(val != -1)
						{
							textobject.GetComponent<Text>().text = hit.transform.gameObject.GetComponent<GenericUseItemScript>().text[val];
							Color col = textobject.GetComponent<Text>().color;
							col.a = 0;
							textobject.GetComponent<Text>().color = col;
							textobject.GetComponent<TextFade>().t = 0;
							textobject.GetComponent<TextFade>().vis = true;
							textobject.GetComponent<TextFade>().displaytime = hit.transform.gameObject.GetComponent<GenericUseItemScript>().texttime[val];
						}
					}
				// Any other target in reach gets a fixed two-second message.
				if(hit.transform.gameObject.GetComponent<GenericUseItemScript>() == null)
					if(state == 1 && Input.GetButtonDown("Interact"))
					{
						textobject.GetComponent<Text>().text = "There's no use for that here.";
						Color col = textobject.GetComponent<Text>().color;
						col.a = 0;
						textobject.GetComponent<Text>().color = col;
						textobject.GetComponent<TextFade>().t = 0;
						textobject.GetComponent<TextFade>().vis = true;
						textobject.GetComponent<TextFade>().displaytime = 2;
					}

			}

			//use item interact
			if(Physics.Raycast(transform.position,transform.forward, out hit, useitemdist, ignoreplayermask))
			{
				// Empty hands only; setting the flag hands the action to BasicUseScript.
				if(hit.transform.gameObject.GetComponent<BasicUseScript>() != null) 
					if(state == 0 && Input.GetButtonDown("Interact") && !usedsyringe)
						hit.transform.gameObject.GetComponent<BasicUseScript>().doactions = true;
			}

			//information displayer interact
			if(Physics.Raycast(transform.position,transform.forward, out hit, textdist, ignoreplayermask))
			{
				if(hit.transform.gameObject.GetComponent<DisplayStats>() != null)
					if(state == 0 && Input.GetButtonDown("Interact") && !usedsyringe)
					{
						textobject.GetComponent<Text>().text = hit.transform.gameObject.GetComponent<DisplayStats>().mytext;
						Color col = textobject.GetComponent<Text>().color;
						col.a = 0;
						textobject.GetComponent<Text>().color = col;
						textobject.GetComponent<TextFade>().t = 0;
						textobject.GetComponent<TextFade>().vis = true;
						textobject.GetComponent<TextFade>().displaytime = hit.transform.gameObject.GetComponent<DisplayStats>().texttime;
						if(hit.transform.gameObject.GetComponent<DisplayStats>().playsound)
							hit.transform.gameObject.GetComponent<AudioSource>().Play();
						// Destroy takes effect at the end of the frame, so this press cannot also
						// pick the layer 8 object up; once its DisplayStats is gone, a later press
						// can.
						if(hit.transform.gameObject.layer == 8)
							Destroy(hit.transform.gameObject.GetComponent<DisplayStats>());
					}
			}
			// Blocks the pickup below on the frame an item is thrown.
			bool notthrown = true;

			//yeeting
			if(Input.GetButtonDown("PickUp") && state == 1)
			{
				GameObject.Find("ThrowSound").GetComponent<AudioSource>().Play();
				// Restores the item at this position, pushes it forward with a force of 150 and
				// pitches its rotation 90 degrees from the view.
				obihave.transform.position = transform.position;
				obihave.active = true;
				obihave.GetComponent<Rigidbody>().AddForce(transform.forward * 150);	
				Vector3 throwangles = transform.rotation.eulerAngles + new Vector3(90,0,0);
				Quaternion throwrotation = obihave.transform.rotation;
				throwrotation.eulerAngles = throwangles;
				obihave.transform.rotation = throwrotation;
				obihave = null;
				state = 0;
				itemtextobject.GetComponent<Text>().text = "";
				notthrown = false;

			}

			//pickup interact
			bool pickable;
			// Pickup needs a layer 8 object within physdist that has no DisplayStats.
			if(Physics.Raycast(transform.position,transform.forward, out hit, physdist, ignoreplayermask) && (hit.transform.gameObject.layer == 8))
			{

				pickable = false;
	
				if(hit.transform.gameObject.GetComponent<DisplayStats>() == null)
				{
					pickable = true;
				}
				if(Input.GetButtonDown("Interact") && notthrown && state == 0 && pickable && !usedsyringe)
				{
					GameObject.Find("GetSound").GetComponent<AudioSource>().Play();
					state = 1;
					obihave = hit.transform.gameObject;
					// Detached and deactivated so it leaves the scene while carried; the
					// flashlight starts lit on pickup.
					obihave.transform.parent = null;
					obihave.active = false;
					itemtextobject.GetComponent<Text>().text = obihave.name;
					if(obihave.name == "Flashlight")
						flashlightspot.active = true;
				}
			}

		}
		if(state == 2)
			basiccursor.active = false;
				
	}
}
