/*
 * Spawns one turbulence cloud 200 units ahead when the plane first reaches a random x at height 40
 * or more. It shows a warning until the plane is 100 units past the cloud or the cloud is
 * destroyed after 20 seconds. OnGUI swaps the seat-belt icons and chimes on each change. When the
 * plane script flags a hit, gravity is pushed up for two seconds. The plane script is found on
 * "Cube".
 */
using UnityEngine;

public class china_japan_turb : MonoBehaviour {

	private china_japan_plane planeScript;
	public GameObject plane;
	public GameObject turb1;
	public GameObject turb;
	public bool turbActive;
	private bool soundForOn;
	private bool soundForOff;
	private bool soundAfterTurb;
	public AudioClip bling;
	private bool ready = true;
	public GUISkin skin;
	private float timerTurb1 = 2;
	
	private float RandomTurb1;
	public GameObject beltOn;
	public GameObject beltOff;

	void Start () {
		planeScript = GameObject.Find ("Cube").GetComponent <china_japan_plane>();
		// The int overload gives an x from 2100 to 2699.
		RandomTurb1 = Random.Range(2100,2700);
	}

	void OnGUI(){
		
		if (!planeScript.Finish && !planeScript.crush) {
			// The belt sign is on during turbulence or below y 40. The two sound flags make the
			// chime play only when the sign switches, not on the first frame.
			if(turbActive || plane.transform.position.y < 40){
				beltOn.SetActive(true);
				beltOff.SetActive(false);
				soundForOff = true;
				if(soundForOn){AudioSource.PlayClipAtPoint(bling, transform.position);soundForOn=false;}	
			}
			else{
				beltOn.SetActive(false);
				beltOff.SetActive(true);
				soundForOn = true;
				if(soundForOff){AudioSource.PlayClipAtPoint(bling, transform.position);soundForOff=false;}
			}
			GUI.skin = skin;
			if(turbActive){
			GUI.Label(new Rect(Screen.width*0.35f, Screen.height*0.28f, 1000, 1000), "Turbulence ahead, Evade!.");
			}
		}
		
	}

	void Update () {

		if (plane.transform.position.y >= 40) {
		
			if (plane.transform.position.x >= RandomTurb1 && ready) {
				turb = Instantiate (turb1, new Vector3 (plane.transform.position.x + 200, plane.transform.position.y, 0.1149759f), Quaternion.identity) as GameObject;
				Destroy (turb, 20);
				AudioSource.PlayClipAtPoint (bling, transform.position);
				turbActive = true;
				soundAfterTurb = true;
				ready = false;
			}
		}

		if(planeScript.StartTurb1)
		{
			// For two seconds, gravity gains 0.5 per frame and builds up, because the plane's
			// Update leaves gravity alone while StartTurb1 is set. At 60 fps that is about 120
			// frames, or +60.
			if(timerTurb1<=0){
				timerTurb1 = 2;
				planeScript.StartTurb1 = false;
			}
			else{
				timerTurb1-= Time.deltaTime *1f;
				planeScript.gravity += 0.5f;
			}
		}

		// A destroyed cloud tests false, which clears the warning.
		if (turb) {
			if (plane.transform.position.x > turb.transform.position.x + 100 && soundAfterTurb) {
				AudioSource.PlayClipAtPoint (bling, transform.position);
				turbActive = false;
				soundAfterTurb = false;
			}	

		} else {
			turbActive = false;
		}

	}




}
