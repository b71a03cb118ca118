/*
 * Switches the game between double and normal speed by setting Time.timeScale to 2 or 1, swapping
 * the fast-forward and normal-speed buttons and the fast indicator image. Update drops back to
 * normal speed when the plane reaches the food or landing positions, overspeeds, falls below the
 * minimum speed or crashes.
 */
using UnityEngine;

public class timeControll : MonoBehaviour {

	public static timeControll instance;
	public AudioClip fast;
	public AudioClip slow;
	public AudioClip error;
	private logicS logicScript;
	private plane planeScript ; 
	private bool food ; 
	private bool decent ; 
	private bool isfast;

	private float ready2land;
	private float minspeed;

	public GameObject plane ; 
	public GameObject ffButton ; 
	public GameObject nsButton;
	private AudioSource source;

	public GameObject fastimage ; 
	public int fastUsedTimes ; 

	void Awake () { 
		instance = this;
		
	}
	void Start () {
		logicScript = GameObject.Find ("Main Camera").GetComponent<logicS>();
		planeScript = GameObject.Find("Cube").GetComponent<plane>();
		
		ready2land = PlayerPrefs.GetFloat("readytodec",0); 
		minspeed = PlayerPrefs.GetFloat("minspeed",0); 
		source = GameObject.Find ("source").GetComponent<AudioSource> (); 

	}
	public void FastForward () {
		// Fast-forward works only from x 1000 up to the landing threshold, and only while
		// unpaused, not overspeeding, above the minimum speed and not crashed; e.g. with
		// readytodec 5000 a press at x 3000 succeeds, while a press at x 5000 plays the error
		// clip.
		if(transform.position.x >= 1000 && transform.position.x < ready2land && !planeScript.paused && !logicScript.overspeedActive && planeScript.speed > minspeed && !planeScript.crush ){          


			isfast = true ; 
			source.PlayOneShot(fast,1F);
			Time.timeScale = 2; 
			ffButton.SetActive(false); 
			nsButton.SetActive(true) ; 
			fastimage.SetActive(true);
			fastUsedTimes++ ; 
		}
		else {  
			AudioSource.PlayClipAtPoint (error, transform.position);
		}
	}
	public void NormalSpeed() {
		if (!planeScript.paused)
		if (Application.loadedLevelName != "tutorialLanding") {
			isfast = false ; 
			source.PlayOneShot(slow,1F);
			Time.timeScale = 1; 
			ffButton.SetActive(true); 
			nsButton.SetActive(false); 
			fastimage.SetActive(false); 
		}
	}
	void Update  (){
		// Each flag is set only when the plane is fast as it passes the point, so a later
		// fast-forward past foodStart is reverted on the next frame and then allowed.
		if (!food) {
			if(transform.position.x >= PlayerPrefs.GetFloat("foodStart",0)) 
				if (isfast) {
				NormalSpeed();
				food = true;
			}
		}
		if (!decent) {
			if(transform.position.x >= ready2land)
				if (isfast){
				NormalSpeed(); 
				decent = true ; 
			}
		}
		if (planeScript.paused) {
			ffButton.SetActive(true); 
			nsButton.SetActive(false); 
		}
		if (logicScript.overspeedActive || planeScript.speed < minspeed || planeScript.crush ){ 
			if (isfast) {
				NormalSpeed(); 

			}
	}
}
}
