/*
 * Spawns up to four turbulence objects ahead of the plane at x positions drawn at random from
 * PlayerPrefs ranges, and drives the seat-belt sign and a status panel. Update forces normal speed
 * through timeControll for each encounter and sets turbActive. ClearPanel hides the panel once
 * turbActive falls, and OnGUI shows the belt image that matches the state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class turbS : MonoBehaviour {
	
	private plane planeScript;
	private timeControll timeScript;
	public GameObject plane ; // plane game object
	public GameObject turb1;// prefab of turbulense
	public bool turbActive ;
	private bool ready1 = true ; 
	private bool ready2 = true ;  
	private bool ready3 = true ;  
	private bool ready4 = true ; 
	/// <summary>
	/// Seconds left of the gravity push applied while the plane's StartTurb1 flag is set; reset to
	/// 2 when it runs out.
	/// </summary>
	private float timerTurb1 = 2;
	private bool soundForOn; 
	private bool soundForOff ; 
	private bool soundAfterTurb;
	public AudioClip bling; 

	public GameObject turb ; 	// instantiate game object
							
	public GUISkin skin ; 


	// turbulence positions
	private float RandomTurb1;
	private float RandomTurb2;
	private float RandomTurb3;
	private float RandomTurb4;
	
	private AudioSource source ; 
	private int turbNum ; 

	public GameObject beltOn ; 
	public GameObject beltOff;

	public GameObject greenPanel;
	public Text GreenstatusTxt;

	void Start () {
		planeScript = GameObject.Find ("Cube").GetComponent<plane>();
		timeScript = GameObject.Find ("Main Camera").GetComponent<timeControll>();
		source = GameObject.Find ("source").GetComponent<AudioSource>();


		// fetch turbulence position variables from prefs
		RandomTurb1 = Random.Range(PlayerPrefs.GetFloat("turb1start",0), PlayerPrefs.GetFloat("turb1end",0)) ;
		RandomTurb2 = Random.Range(PlayerPrefs.GetFloat("turb2start",0), PlayerPrefs.GetFloat("turb2end",0)) ;
		RandomTurb3 = Random.Range(PlayerPrefs.GetFloat("turb3start",0), PlayerPrefs.GetFloat("turb3end",0)) ;
		RandomTurb4 = Random.Range(PlayerPrefs.GetFloat("turb4start",0), PlayerPrefs.GetFloat("turb4end",0)) ;
		// Number of encounters this level uses; 0 disables all of them, and encounter n runs only
		// when turbNum is at least n.
		turbNum = PlayerPrefs.GetInt("turbnum",0) ; 
			                          

	}

	IEnumerator ClearPanel(){
		while (turbActive) {
			yield return null;
		}
			greenPanel.SetActive (false);
			GreenstatusTxt.text = string.Empty;
		}



	void OnGUI (){
			if (!planeScript.Finish)
		if(!planeScript.crush){
			// The belt sign is on during turbulence or below altitude 40; the soundForOn and
			// soundForOff pair plays the chime once per switch instead of on every GUI call.
			if(this.turbActive || this.plane.transform.position.y < 40){
				beltOn.SetActive(true);
				beltOff.SetActive(false);
				soundForOff = true; 
				if(soundForOn) {
					source.PlayOneShot(bling,1F);
					soundForOn = false ;  
				}

			}
			else{
				beltOn.SetActive(false);
				beltOff.SetActive(true);
				soundForOn = true;
				if(soundForOff){
					source.PlayOneShot(bling,1F );
					soundForOff = false ; 
				}
			
			}
			
			GUI.skin = skin ; 

		}
	}

	void Update (){ 
		
		// Encounters start only at altitude 40 or higher; a plane below that passes the trigger x
		// without a spawn, and because ready1 stays true the encounter fires once it climbs.
		if (this.plane.transform.position.y >= 40) {
		// check for turbulencne and start turbulence script
		if(plane.transform.position.x >= RandomTurb1 && ready1 == true && turbNum >0){
				turb = Instantiate(turb1,new Vector3(this.plane.transform.position.x + 400 ,this.plane.transform.position.y,0.1149759f),Quaternion.identity) as GameObject;
				
				timeScript.NormalSpeed();
				Destroy(turb,20);
				source.PlayOneShot(bling,1F);
				turbActive = true ; 
				soundAfterTurb = true ; 
				GreenstatusTxt.text = "Turbulence ahead, Evade!."; 
				greenPanel.SetActive(true);
				StartCoroutine(ClearPanel());
				ready1 = false ;

			}
		}
		// check for turbulence to start the effect
		if(planeScript.StartTurb1 == true){
			// Gravity grows by 0.5 every frame for about 2 seconds, so the total push depends on
			// frame rate; e.g. at 60 fps about 120 frames add roughly 60.
			if(timerTurb1 <=0){ timerTurb1 = 2 ; planeScript.StartTurb1 = false ; }
			else{timerTurb1 -= Time.deltaTime*1F ; 
				planeScript.gravity += 0.5f;
			}	
		}
		
		if (turbNum >= 2) {
			if (this.plane.transform.position.y >= 40) {
				if (plane.transform.position.x >= RandomTurb2 && ready2 == true) {
					turb = Instantiate (turb1, new Vector3 (this.plane.transform.position.x + 400, this.plane.transform.position.y, 0.1149759f), Quaternion.identity) as GameObject;
					
					timeScript.NormalSpeed ();
					Destroy (turb, 20);
					source.PlayOneShot (bling, 1F);
					turbActive = true;
					soundAfterTurb = true;
					GreenstatusTxt.text = "Turbulence ahead, Evade!.";
					greenPanel.SetActive(true);
					StartCoroutine(ClearPanel());
					ready2 = false ;

				}
			}
		
		
		}



		if (turbNum >= 3) {
			if (this.plane.transform.position.y >= 40) {
				if (plane.transform.position.x >= RandomTurb3 && ready3 == true) {
						turb = Instantiate (turb1, new Vector3 (this.plane.transform.position.x + 400, this.plane.transform.position.y, 0.1149759f), Quaternion.identity) as GameObject;
						
						timeScript.NormalSpeed ();
						Destroy (turb, 20);
						source.PlayOneShot (bling, 1F);
						turbActive = true;
						soundAfterTurb = true;
						GreenstatusTxt.text = "Turbulence ahead, Evade!.";
						greenPanel.SetActive(true);
						StartCoroutine(ClearPanel());
						ready3 = false;
				}
			}

		
		}

	if (turbNum >= 4) {
		if (this.plane.transform.position.y >= 40) {
			if (plane.transform.position.x >= RandomTurb4 && ready4 == true) {
				turb = Instantiate (turb1, new Vector3 (this.plane.transform.position.x + 400, this.plane.transform.position.y, 0.1149759f), Quaternion.identity) as GameObject;

				timeScript.NormalSpeed ();
				Destroy (turb, 20);
				source.PlayOneShot (bling, 1F);
				turbActive = true;
				soundAfterTurb = true;
				GreenstatusTxt.text = "Turbulence ahead, Evade!.";
				greenPanel.SetActive(true);
				StartCoroutine(ClearPanel());
				ready4 = false;
			}
		}
		
		
	}

		// turbActive ends once the plane is more than 200 units past the latest object, e.g. an
		// object at x 3400 ends it beyond x 3600 with a closing chime.
		if (turb) {
			if (this.plane.transform.position.x > turb.transform.position.x + 200 && soundAfterTurb) {
				source.PlayOneShot(bling,1F );
				turbActive = false ; 
				soundAfterTurb = false; 
			}

		} else {
			// A destroyed GameObject tests false, so after its 20 second lifetime turbActive is
			// cleared even if the plane never passed it.
			turbActive = false ; 
		}

	}
}
