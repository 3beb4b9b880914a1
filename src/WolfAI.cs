/*
 * Drives a NavMeshAgent that patrols a waypoint loop until it has seen the player long enough,
 * then chases the player at higher speed. Sight needs an unobstructed raycast hit on the
 * FPSController object within 35 degrees of the agent's facing. Catching the player fades to
 * black, swaps hall, light and switch objects, moves the flash object and deactivates this object.
 */
using UnityEngine;

[System.Serializable]
public class WolfAI : MonoBehaviour{

	public NavMeshAgent agent;
	public GameObject blackimage;
	public GameObject blockhall;
	public GameObject backofhall;
	public GameObject longhall;
	public GameObject light1;
	public GameObject light2;
	public GameObject flicker;
	public GameObject switch1;
	public GameObject switch2;
	public GameObject boards;
	public GameObject door;
	public GameObject flash;
	public GameObject cs;
	public GameObject spottedsound;
	public LayerMask ignorewolflayer;
	public GameObject plr;
	public Transform[]  points;
	public bool chase = false;
	public float reactiontimer;
	public float t = 0;
	public int i = 1;

	// Use this for initialization

	public void Start()
	{
		agent = GetComponent<NavMeshAgent>();
	}
	public void Update () {
		// A closed door within 3.4 units is hidden and replaced by the boards object.
		if(Vector3.Distance(transform.position, door.transform.position) < 3.4f){
			if(door.GetComponent<Animator>().GetBool("isopen") == false){
				door.SetActive(false);
				boards.SetActive(true);
			}
		}
		Vector3 direction = plr.transform.position - transform.position;
		float angle = Vector3.Angle(direction, transform.forward);
		RaycastHit hit;
		// The ray stops at the first collider in the mask, so walls between them block sight.
		if (Physics.Raycast (transform.position, direction, out hit, 500, ignorewolflayer))
		{
			if(hit.transform.gameObject.name == "FPSController"){
				if (angle < 35){
					// Time adds up only on frames with the player in view; for example, a
					// reactiontimer of 1.5 at 60 fps needs about 90 such frames.
					t += Time.deltaTime;
					if(t > reactiontimer){
						chase = true;
						spottedsound.SetActive(true);
					}
				}
			}
		}
		if(chase == false){
			// The target keeps the agent's own height, so only horizontal distance counts here and
			// at the arrival check below.
			agent.SetDestination(new Vector3(points[i].position.x, transform.position.y, points[i].position.z));
		}
		else if(chase == true){

			cs.SetActive(true);
			agent.SetDestination(plr.transform.position);
			agent.speed = 8;
			if(Vector3.Distance(transform.position, plr.transform.position) < 2){
				GameObject.Find("CatchSound").GetComponent<AudioSource>().Play();
				blackimage.GetComponent<fadeinblack>().a = 1;
				blockhall.SetActive(false);
				backofhall.SetActive(false);
				longhall.SetActive(true);
				light1.SetActive(false);
				light2.SetActive(false);
				switch1.SetActive(false);
				switch2.SetActive(false);
				flicker.SetActive(false);
				flash.transform.position = new Vector3(258.89f, -2.78f, 297.33f);
				// Deactivating this object stops further Update calls.
				gameObject.SetActive(false);
			}
		}
		if(Vector3.Distance(transform.position, new Vector3(points[i].position.x, transform.position.y, points[i].position.z)) < 0.5f){
			i ++;
			if(i >= points.Length){
				// The index wraps to 1, not 0, so points[0] is not part of the loop.
				i = 1;
			}
		}
	}
}
