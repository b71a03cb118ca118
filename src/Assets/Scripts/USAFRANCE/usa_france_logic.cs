/*
 * Runs the flight's passenger score and alerts: of 350 passengers, 5 at a time move from happy to
 * sick when timers for food service, low turbulence, tilting and gear-down flight run out, and
 * long high speed starts an engine fire that overButton clears. OnGUI mirrors the counts into UI
 * text and shows warnings and radio buttons by the plane's x. Update detects a stop on the runway
 * or a crash, locks the controls and, after 5 seconds, calls FinishFunc once to pay out and store
 * progress in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class usa_france_logic : MonoBehaviour {
	/// <summary>
	/// Counts down only while speed plus speedAdd is at least 1900 and is reset to 4 only by
	/// overButton, so time spent fast adds up across separate bursts.
	/// </summary>
	private float timerOverspeed;
	private float timerDive;
	private float timerTurb;
	private float timerFood;
	private float timerGears;
	private float randomSound;
	/// <summary>
	/// Set by weatherFunc with the int overload of Random.Range, so it is a whole number 1 to 4; 1
	/// means rain.
	/// </summary>
	public float randomWeather;
	/// <summary>
	/// Nose angle in degrees forced onto the plane during a fire or fuel loss; it falls 0.5 per
	/// frame to -30 and overButton resets it to 0.
	/// </summary>
	private float angle;
	private int passengars;
	public int happyNum;
	public int sickNum;
	public int deadNum;
	private int textToUse;
	private int totalmoney;
	private int whatObj;
	/// <summary>
	/// Seconds between landing or crashing and the results screen.
	/// </summary>
	private float FinishTimer = 5; 
	public GameObject plane;
	public GameObject smoke1;
	public GameObject smoke2;
	public GameObject fire1;
	public GameObject fire2;
	public GameObject rain;
	public GameObject weather;
	public usa_france_plane planeScript;
	public usa_france_objlogic objScript; 
	public AudioClip sickSound1;
	public AudioClip sickSound2;
	public AudioClip sickSound3;
	public AudioClip sickSound4;
	public AudioClip gling;
	public AudioClip alarm;
	public AudioClip crowd1;
	public AudioClip crowd2;
	public AudioClip crowd3;
	public AudioClip radio1;
	public AudioClip radio2;
	public AudioClip click;
	public AudioClip gas;
	public bool foodActive;
	public bool objcomplete;
	/// <summary>
	/// Remembers the last food state so the gling plays once per change rather than on every OnGUI
	/// call.
	/// </summary>
	private bool soundOn;
	public bool overspeedActive;
	private bool radio1Active;
	private bool radio2Active;
	public GUISkin fireButton;
	public GUISkin alertSkinRed;
	public GUISkin alertSkinGreen;
	public GUISkin radioSkin;
	public GUISkin homeButton;
	public GUISkin retryButton;
	public GUITexture up;
	public GUITexture down;
	public GUITexture left;
	public GUITexture right;
	public GameObject foodon;
	public GameObject foodoff;
	public GameObject fireon;
	public GameObject fireoff;
	public GameObject firebutton;
	public GameObject micbutton1;
	public GameObject micbutton2;
	public Text happytxt;
	public Text sicktxt;
	public Text deadtxt;
	public GameObject finishcan;
	public GameObject flycan;
	public Text objmoneytxt;
	public Text passmoneytxt;
	public Text totalmoneytxt;
	public Text objtxt;
	public Text passtxt;
	public Text clocktxt;
	/// <summary>
	/// Result messages picked by textToUse: 0 to 3 by happy count, 4 for a crash, so at least five
	/// are needed.
	/// </summary>
	public GameObject[] texts;
	public Text objectivetxt;
	public Text objectivecash;
	public GameObject objv;
	public GameObject retry;
	public GameObject pausecan;
	public Text pauseobjtxt;
	public Text pauseobjmoneytxt;

	// Use this for initialization
	void Start () {
		Destroy(GameObject.Find("music"),0);
		// The objective text key joins "obj" with the current objective number, default 1, so
		// objective 3 reads key "obj3".
		objectivetxt.text = PlayerPrefs.GetString("obj" + PlayerPrefs.GetInt("obj",1),"");
		objectivecash.text = PlayerPrefs.GetInt("objcash",100).ToString();
		pauseobjtxt.text = PlayerPrefs.GetString("obj" + PlayerPrefs.GetInt("obj",1),"");
		pauseobjmoneytxt.text = PlayerPrefs.GetInt("objcash",100).ToString();
		timerOverspeed = 4;
		timerDive = 1;
		timerTurb = 30;
		timerFood = 1;
		timerGears = 40;
		passengars = 350;
		// These lookups replace any references set in the Inspector, and weatherFunc below needs
		// planeScript already found.
		planeScript = GameObject.Find("Cube").GetComponent<usa_france_plane>();
		objScript = GameObject.Find("Main Camera").GetComponent<usa_france_objlogic>();
		happyNum = 350;
		sickNum = 0;
		deadNum = 0;
		AudioSource.PlayClipAtPoint(gling, transform.position);
		whatObj = PlayerPrefs.GetInt("obj",1);
		weatherFunc();

	}
	
	/// <summary>
	/// OnGUI can run several times per frame, so one-off effects here are guarded by soundOn,
	/// radio1Active and radio2Active.
	/// </summary>
	void OnGUI ()  {
		GUI.skin = alertSkinRed;
		happytxt.text = happyNum.ToString();
		sicktxt.text = sickNum.ToString();
		deadtxt.text = deadNum.ToString();
		
		if (!planeScript.Finish){
			// Stall warning: after takeoff below total speed 825, this object's AudioSource is
			// enabled as the alarm.
			if (planeScript.takeoff && planeScript.speed + planeScript.speedAdd < 825 && !planeScript.Finish && !planeScript.crush){
				if (!planeScript.paused){
					GetComponent<AudioSource>().enabled = true;
					GUI.Label(new Rect ((Screen.width * 0.35f),(Screen.height * 0.33f),1000,1000), "Stall");
				}
			}
			else if (!overspeedActive) {
				GetComponent<AudioSource>().enabled = false;
			}
			if (!planeScript.paused){
				if (planeScript.noFuel){
					GUI.Label(new Rect ((Screen.width * 0.35f),(Screen.height * 0.33f),1000,1000), "No fuel! Prepare for impact");
				}
				if (!overspeedActive && planeScript.noGears){
					if (plane.transform.position.x < 9297){
						GUI.Label(new Rect ((Screen.width * 0.35f),(Screen.height * 0.33f),1000,1000), "No Gears! Tuchdown gently");
					}
				}
			}
			if (!planeScript.crush){
				// Either change of foodActive plays the gling once, since soundOn follows
				// foodActive one step behind.
				if (foodActive == false){
					if (soundOn){
						AudioSource.PlayClipAtPoint(gling, transform.position);
					}
					soundOn = false;
				}
				else {
					GUI.skin = alertSkinGreen;
					if (!soundOn){
						AudioSource.PlayClipAtPoint(gling, transform.position);
						soundOn = true;
					}
					if (!planeScript.paused){
						GUI.Label(new Rect ((Screen.width * 0.35f),(Screen.height * 0.28f),1000,1000), "Food is being served, Fly stady.");
					}
				}
			}
			if (plane.transform.position.x > 7000 && !overspeedActive && planeScript.speed + planeScript.speedAdd > 825){
				if (plane.transform.position.x < 8847.44f){
					GUI.skin = alertSkinGreen;
					if (!planeScript.paused){
						GUI.Label(new Rect ((Screen.width * 0.35f),(Screen.height * 0.28f),1000,1000), "Airport approaching, Start descending");
					}
				}
			}
			if (!planeScript.crush){
				if (!overspeedActive){
					fireoff.SetActive(true);
					fireon.SetActive(false);
					firebutton.SetActive(false);
					
				}
				else {
					GUI.skin = alertSkinRed;
					if (!planeScript.paused){
						GUI.Label(new Rect ((Screen.width * 0.35f),(Screen.height * 0.33f),1000,1000), "Engine overheated, Put out the fire.");
					}
					GUI.skin = fireButton;
					fireoff.SetActive(false);
					fireon.SetActive(true);
					firebutton.SetActive(true);
				}
			}
			if (plane.transform.position.x > 1000){
			// The first mic button appears between x 1000 and 1500, only at cruise speed with no
			// fire or crash.
			if (plane.transform.position.x < 1500 && !planeScript.crush && !overspeedActive && planeScript.speed + planeScript.speedAdd >= 825){
				if (!radio1Active){
					GUI.skin = radioSkin;
					micbutton1.SetActive(true);
				}
			}
			}
			// Passing x 1500 without pressing the button moves 50 happy passengers to sick; with
			// fewer than 50 happy, e.g. 30 happy and 320 sick, it sets 0 happy and 350 sick.
			if (plane.transform.position.x > 1500){
				micbutton1.SetActive(false);
				if (!radio1Active){
					AudioSource.PlayClipAtPoint(crowd3, transform.position);
					radio1Active = true;
					if (happyNum - 50 >= 0){
						happyNum = happyNum - 50;
						sickNum = sickNum + 50;
					}
					else {
						sickNum = 350;
						happyNum = 0;
					}
				}
			}
			if (plane.transform.position.x > 7000){
			if (plane.transform.position.x < 7500&& !planeScript.crush && !overspeedActive && planeScript.speed + planeScript.speedAdd >= 825){
				if (!radio2Active){
					GUI.skin = radioSkin;
					micbutton2.SetActive(true);
				}
			}
			}
			if (plane.transform.position.x > 7500){
				micbutton2.SetActive(false);
				if (!radio2Active){
					AudioSource.PlayClipAtPoint(crowd3, transform.position);
					radio2Active = true;
					if (happyNum - 50 >= 0){
						happyNum = happyNum - 50;
						sickNum = sickNum + 50;
					}
					else {
						sickNum = 350;
						happyNum = 0;
					}
				}
			}
		}
	}
	public void pausebutton () {
		// Zero timeScale stops the deltaTime timers, but Update keeps running, so the paused flag
		// is what halts the per-frame steps in the other scripts.
		Time.timeScale = 0;
		planeScript.paused = true;
		flycan.SetActive(false);
		pausecan.SetActive(true);
	}
	public void resumebutton () {
		Time.timeScale = 1;
		planeScript.paused = false;
		flycan.SetActive(true);
		pausecan.SetActive(false);
		AudioSource.PlayClipAtPoint(click, transform.position);
	}
	public void okbutton() {
		// Time.timeScale is global and persists across scene loads, so it is restored before
		// leaving.
		Time.timeScale = 1;
		AudioSource.PlayClipAtPoint(click, transform.position);
		Application.LoadLevel("map");
	}
	public void retrybutton() {
		Time.timeScale = 1;
		AudioSource.PlayClipAtPoint(click, transform.position);
		Application.LoadLevel(PlayerPrefs.GetString ("whatlevel",""));
	}
	public void overButton() {
		// Clears the fire: alarm off, nose angle back to 0, overspeed countdown back to 4 seconds,
		// fire swapped for smoke.
		AudioSource.PlayClipAtPoint(gas, transform.position);
		overspeedActive = false;
		angle = 0;
		timerOverspeed = 4;
		smoke1.SetActive(true);
		smoke2.SetActive(true);
		fire1.SetActive(false);
		fire2.SetActive(false);
		GetComponent<AudioSource>().enabled = false;
	}
	public void mic1button () {
		radio1Active = true;
		micbutton1.SetActive(false);
		AudioSource.PlayClipAtPoint(gling, transform.position);
		AudioSource.PlayClipAtPoint(radio1, transform.position);
	}
	public void mic2button () {
		radio2Active = true;
		micbutton2.SetActive(false);
		AudioSource.PlayClipAtPoint(gling, transform.position);
		AudioSource.PlayClipAtPoint(radio2, transform.position);
	}
	private void weatherFunc () {
		// One chance in four of rain; otherwise the weather object is destroyed, and Update only
		// touches weather when randomWeather is 1.
		randomWeather = Random.Range(1,5);
		if (randomWeather == 1){
			weather = rain;
			planeScript.rainning = true;
		}
		else {
			Destroy(weather,0);
		}
	}
	private void FinishFunc (){
		// Read before the objective counter is raised below, so it shows the objective just flown.
		objtxt.text = PlayerPrefs.GetString("obj" + PlayerPrefs.GetInt("obj",1),"");
		objcomplete = objScript.objfunc();
		// On success the objective pays objcash, the counter advances and the next objective pays
		// 200 more: 100 now, 300 next.
		if (objcomplete){
			objv.SetActive(true);
			objmoneytxt.text = PlayerPrefs.GetInt("objcash",100).ToString();
			totalmoney = totalmoney + PlayerPrefs.GetInt("objcash",100);
			PlayerPrefs.SetInt("obj",PlayerPrefs.GetInt("obj",1) + 1);
			PlayerPrefs.SetInt("objcash", PlayerPrefs.GetInt("objcash",100) + 200);
		}
		// Each happy passenger adds one unit, e.g. 300 happy plus a completed 100 objective adds
		// 400 to money.
		totalmoney = totalmoney + happyNum;
		flycan.SetActive(false);
		finishcan.SetActive(true);
		passtxt.text = happyNum + "/350";
		passmoneytxt.text = happyNum.ToString();
		totalmoneytxt.text = totalmoney.ToString();
		PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money",0) + totalmoney);
		
		if (!planeScript.crush){
			clocktxt.text = "7.2";
		}
		else {
			clocktxt.text = "0";
		}
        // The happy count picks the message: 350 gives 0, 300 to 349 gives 1, 100 to 299 gives 2,
        // below 100 gives 3; a crash overrides with 4.
        if (happyNum == 350)    
            {
            textToUse = 0;
            }
        if (happyNum < 350 && happyNum >= 300)
            {
            textToUse = 1;
            }
        if (happyNum < 300 && happyNum >= 100)
            {
                textToUse = 2;
            }
        if (happyNum < 100 && happyNum >= 0)
            {
                textToUse = 3;
            }
		if (planeScript.crush){
			textToUse = 4;
		}

		texts[textToUse].SetActive(true);
		PlayerPrefs.SetInt("noGears",PlayerPrefs.GetInt("noGears",0) + 1);
	}
	
	void Update () {
		// Once Finish is set every frame returns here, so FinishFunc runs once; in the next
		// condition && binds tighter than ||, so it holds when the plane has stopped at height
		// 0.39 or less between x 8847.44 and 9387.413, or whenever crush is set.
		if (planeScript.Finish){
			return;
		}
		else if (planeScript.speed + planeScript.speedAdd == 0 && planeScript.height <= 0.39f && (plane.transform.position.x > 8847.44f && plane.transform.position.x < 9387.413f) || planeScript.crush){
			up.enabled = false;
			down.enabled = false;
			right.enabled = false;
			left.enabled = false;
			planeScript.noControl = true;
			// Controls stay locked while FinishTimer counts down 5 seconds of game time; then
			// Finish is set and the results are built.
			if (FinishTimer <= 0){
				GetComponent<AudioSource>().enabled = false;
				planeScript.Finish = true;
				if (planeScript.crush){
					// A crash counts all 350 passengers as dead and offers retry.
					happyNum = 0;
					sickNum = 0;
					deadNum = 350;
					retry.SetActive(true);
				}
				if (!planeScript.crush){
					PlayerPrefs.SetFloat("time",PlayerPrefs.GetFloat("time",0) + 7.2f);
					AudioSource.PlayClipAtPoint(crowd1, transform.position);
					AudioSource.PlayClipAtPoint(crowd2, transform.position);
				}
				FinishFunc();
			}
			else {
				FinishTimer -= Time.deltaTime * 1;
			}
			return;
		}
		else if (plane.transform.position.y < 0.55f && (plane.transform.rotation.z < -0.01f && (plane.transform.position.x > 8847.44f && plane.transform.position.x < 9387.413f)) || plane.transform.position.y < 0.50f && plane.transform.rotation.z < -0.01f && plane.transform.position.x > -6.53777f && plane.transform.position.x < 520) {
			planeScript.crush = true;
		}
		
		// The fire and the fuel loss each lower the forced angle 0.5 per frame and overwrite the
		// plane's rotation; with both at once it falls 1 per frame.
		if (overspeedActive && !planeScript.crush){
			if (angle > -30){
				angle = angle - 0.5f;
			}
			plane.transform.rotation = Quaternion.Euler(0,0,angle);
		}
		if (planeScript.noFuel){
			if (angle > -30){
				angle = angle - 0.5f;
			}
			plane.transform.rotation = Quaternion.Euler(0,0,angle);
		}
		// Height related
		if (plane.transform.position.y > 40){

			if (randomWeather == 1){
				weather.SetActive(false);
			}
		}
		else {
			if (randomWeather == 1){
				weather.SetActive(true);
			}
		}
		// Speed related
		if (planeScript.speed + planeScript.speedAdd >= 1900){
			// After 4 seconds at total speed 1900 or more the fire starts: alarm on, smoke swapped
			// for fire.
			if (timerOverspeed <= 0 && !overspeedActive){
				GetComponent<AudioSource>().enabled = true;
				overspeedActive = true;
		        smoke1.SetActive(false);
				smoke2.SetActive(false);
				fire1.SetActive(true);
				fire2.SetActive(true);
			}
			else {
				timerOverspeed -= Time.deltaTime * 1;
			}
		}

		if (happyNum > 0){
			// Food
			if (plane.transform.position.x > 4300 && plane.transform.position.x < 4900 && !overspeedActive){
				foodActive = true;
				foodon.SetActive(true);
				foodoff.SetActive(false);
				if (timerFood <= 0){
				// Mathf.Min keeps happyNum from going negative: with 3 happy, only 3 move to sick.
				sickNum = sickNum + Mathf.Min(5, happyNum);
				happyNum = happyNum - Mathf.Min(5, happyNum);
				timerFood = 1;
					randomSound = Random.Range(1,5);
					if (randomSound == 1){
						AudioSource.PlayClipAtPoint(sickSound1, transform.position);
					}
					if (randomSound == 2){
						AudioSource.PlayClipAtPoint(sickSound2, transform.position);
					}
					if (randomSound == 3){
						AudioSource.PlayClipAtPoint(sickSound3, transform.position);
					}
					if (randomSound == 4){
						AudioSource.PlayClipAtPoint(sickSound4, transform.position);
					}
				}
				else if ((plane.transform.rotation.z > 0.1 || plane.transform.rotation.z < -0.1) || plane.transform.position.y < 40){
					timerFood -= Time.deltaTime * 1;
				}
			}
			else {
				foodActive = false;
				foodon.SetActive(false);
				foodoff.SetActive(true);
			}
			// Shake
			if (plane.transform.position.y < 40){
				// Turbulence below height 40 and before x 7000 after takeoff: the first loss comes
				// after 30 seconds, then every 3.
				if (plane.transform.position.x < 7000 && planeScript.takeoff){
				if (timerTurb <= 0){
				sickNum = sickNum + Mathf.Min(5, happyNum);
				happyNum = happyNum - Mathf.Min(5, happyNum);
				timerTurb = 3;
					randomSound = Random.Range(1,5);
					if (randomSound == 1){
						AudioSource.PlayClipAtPoint(sickSound1, transform.position);
					}
					if (randomSound == 2){
						AudioSource.PlayClipAtPoint(sickSound2, transform.position);
					}
					if (randomSound == 3){
						AudioSource.PlayClipAtPoint(sickSound3, transform.position);
					}
					if (randomSound == 4){
						AudioSource.PlayClipAtPoint(sickSound4, transform.position);
					}
				}
				else {
					timerTurb -= Time.deltaTime * 1;
				}
				}
			}
			// Dive
			if (timerDive <= 0){
				sickNum = sickNum + Mathf.Min(5, happyNum);
				happyNum = happyNum - Mathf.Min(5, happyNum);
				timerDive = 1;
					randomSound = Random.Range(1,5);
					if (randomSound == 1){
						AudioSource.PlayClipAtPoint(sickSound1, transform.position);
					}
					if (randomSound == 2){
						AudioSource.PlayClipAtPoint(sickSound2, transform.position);
					}
					if (randomSound == 3){
						AudioSource.PlayClipAtPoint(sickSound3, transform.position);
					}
					if (randomSound == 4){
						AudioSource.PlayClipAtPoint(sickSound4, transform.position);
					}
			}
			else if (plane.transform.rotation.z > 0.1 || plane.transform.rotation.z < -0.1 || planeScript.yspeed > 0.2f){
			timerDive -= Time.deltaTime * 1;
			}

			// Gear
			if (timerGears <= 0){
				sickNum = sickNum + Mathf.Min(5, happyNum);
				happyNum = happyNum - Mathf.Min(5, happyNum);
				timerGears = 3;
					randomSound = Random.Range(1,5);
					if (randomSound == 1){
						AudioSource.PlayClipAtPoint(sickSound1, transform.position);
					}
					if (randomSound == 2){
						AudioSource.PlayClipAtPoint(sickSound2, transform.position);
					}
					if (randomSound == 3){
						AudioSource.PlayClipAtPoint(sickSound3, transform.position);
					}
					if (randomSound == 4){
						AudioSource.PlayClipAtPoint(sickSound4, transform.position);
					}
			}
			else if (planeScript.takeoff && planeScript.gearsDown){
			timerGears -= Time.deltaTime * 1;
			}
		}
		else {
			foodActive = false;
		}


	}
}
