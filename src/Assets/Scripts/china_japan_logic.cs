/*
 * Runs the passenger, hazard and end-of-flight logic for this flight level. It reads the
 * china_japan_plane script on the "Cube" object and writes back its crush, Finish, noControl and
 * paused flags. Update counts down several timers, and each time one runs out it moves one
 * passenger from happy to sick. OnGUI draws warnings and shows or hides the food, fire and radio
 * controls from the same shared state. Once the plane has stopped on the runway span or crashed, a
 * five-second FinishTimer runs out, Update sets Finish and calls FinishFunc. FinishFunc asks
 * china_japan_objlogic whether the saved objective was met, totals the money and saves progress to
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class china_japan_logic : MonoBehaviour
{
	//timers
	private float timerOverspeed = 4;
	/// <summary>
	/// Counts down while the plane is tilted past ±0.1 (quaternion z) or yspeed is above 0.2; at
	/// zero one passenger turns sick and it resets to 1.
	/// </summary>
	private float timerDive = 1;
	/// <summary>
	/// Starts at 30 but resets to 3 after it first expires, so low flying first costs a passenger
	/// after 30 seconds and then one every 3 seconds.
	/// </summary>
	private float timerTurb = 30;
	
	//foods
	private float timerFood = 1;

	//gears
	private float timerGears = 30;

	//variables
	
	private float randomSound;
	/// <summary>
	/// Seconds to wait after the plane stops or crashes before the result screen appears.
	/// </summary>
	private float FinishTimer = 5;
	/// <summary>
	/// A value of 1 means rain; it is public because china_japan_objlogic case 8 reads it.
	/// </summary>
	public float randomWeather;
	/// <summary>
	/// Roll in degrees forced onto the plane during an engine fire or with no fuel; it drops by 0.5
	/// per frame down to -30.
	/// </summary>
	private float angle = 0;
	
	private int passengars = 40;
	/// <summary>
	/// During flight, counts only move from happy to sick, so happyNum + sickNum stays 40 until a
	/// crash sets deadNum to 40.
	/// </summary>
	public int happyNum = 40;
	public int sickNum = 0;
	public int deadNum = 0;
	/// <summary>
	/// Index into texts for the result message; FinishFunc sets it to a value from 0 to 4.
	/// </summary>
	private int textToUse;
	private int totalmoney;
	private int whatObj;
	//sounds
	public AudioClip sickSound1;
	public AudioClip sickSound2;
	public AudioClip sickSound3;
	public AudioClip sickSound4;
	public AudioClip gling;
	public AudioClip alarm;
	public AudioClip crowd1;
	public AudioClip crowd2;
	public AudioClip crowd3;
	//music radio/
	public AudioClip radio1;
	public AudioClip radio2;
	
	//buttons
	public AudioClip click;
	public AudioClip gas;

	public bool foodActive = false;
	public bool objcomplete;
	/// <summary>
	/// Remembers whether the food chime was last played for serving on or off, so gling plays once
	/// on each change of foodActive.
	/// </summary>
	private bool soundOn;
	/// <summary>
	/// True while the engine is on fire; it blocks food service and the radio windows, and it keeps
	/// the alarm AudioSource enabled.
	/// </summary>
	public bool overspeedActive = false;
	/// <summary>
	/// Set by mic1button, or by OnGUI once the plane passes x 1000, so the radio 1 penalty is
	/// applied at most once.
	/// </summary>
	private bool radio1Active;
	private bool radio2Active;

	//items
	public GameObject plane;
	public GameObject smoke1;
	public GameObject smoke2;
	public GameObject fire1;
	public GameObject fire2;
	public GameObject rain;
	public GameObject dust;
	public GameObject dust2;
	public GameObject weather;

	public GUISkin fireButton;
	public GUISkin alertSkinRed;
	public GUISkin alertSkinGreen;
	public GUISkin radioSkin;

	public GUISkin homeButton;
	public GUISkin retryButton;
	//variables
	public GUITexture up;
	public GUITexture down;
	public GUITexture left;
	public GUITexture right;
	public GameObject foodon;
	public GameObject foodoff;
	public GameObject fireon;
	public GameObject fireoff;
	public GameObject firebutton;
	//radioMusic
	public GameObject micbutton1;
	public GameObject micbutton2;
	
	public Text happytxt;
	public Text sicktxt;
	public Text deadtxt;
	//end
	public GameObject finishcan;
	public GameObject flycan;
	
	public Text objmoneytxt;
	public Text passmoneytxt;
	public Text totalmoneytxt;
	public Text objtxt;
	public Text passtxt;
	public Text clocktxt;
	
	/// <summary>
	/// Result messages indexed by textToUse; FinishFunc needs at least five entries.
	/// </summary>
	public GameObject[] texts;
	
	public Text objectivetxt;
	public Text objectivecash;
	public GameObject objv;
	
	public GameObject retry;
	
	//pause
	public GameObject pausecan;
	public Text pauseobjtxt;
	public Text pauseobjmoneytxt;
	
	public china_japan_plane planeScript;
	public china_japan_objlogic objScript;
	
	void Start () {
		// Destroys any object named "music" that is still in the scene.
		Destroy(GameObject.Find("music"),0);
		
		//objectives
		objectivetxt.text = PlayerPrefs.GetString("obj"+PlayerPrefs.GetInt("obj",1),"");
		objectivecash.text = PlayerPrefs.GetInt("objcash",100).ToString();
		
		//pause
		pauseobjtxt.text = PlayerPrefs.GetString("obj"+PlayerPrefs.GetInt("obj",1),"");
		pauseobjmoneytxt.text = PlayerPrefs.GetInt("objcash",100).ToString();
		
		timerOverspeed = 4;
		timerDive = 1;
		timerTurb = 30;
		timerFood = 1; 
		timerGears = 30;
		passengars = 40;
		
		// Both lookups depend on scene objects with these exact names; later code dereferences the
		// results without checks.
		planeScript = GameObject.Find("Cube").GetComponent<china_japan_plane>();
		objScript = GameObject.Find("Main Camera").GetComponent<china_japan_objlogic>();
		
		happyNum = 40;
		sickNum = 0;
		deadNum = 0;
		
		AudioSource.PlayClipAtPoint(gling, transform.position);
		
		whatObj = PlayerPrefs.GetInt("obj",1);
		
		// Runs after planeScript is found, because the rain case writes planeScript.rainning.
		weatherFunc();
		}
		
	/// <summary>
	/// OnGUI can run several times per frame, so the radio penalties below are guarded by the radio
	/// flags to apply only once.
	/// </summary>
	void OnGUI(){
		
		GUI.skin = alertSkinRed;
		
		
		
		happytxt.text = happyNum.ToString();
		sicktxt.text = sickNum.ToString();
		deadtxt.text = deadNum.ToString();
		
		if(!planeScript.Finish){
			// Stall means the plane has taken off with combined speed under 550. The alarm source
			// is turned off otherwise, unless the fire is also using it.
			if(planeScript.takeoff && planeScript.speed+planeScript.speedAdd < 550 && !planeScript.Finish && !planeScript.crush){
				if(!planeScript.paused){
					GetComponent<AudioSource>().enabled = true;
					GUI.Label(new Rect(Screen.width * 0.35f,Screen.height * 0.33f,1000,1000),"Stall");
				}
			}else if(!overspeedActive){
				GetComponent<AudioSource>().enabled = false;
			}
		
			if(!planeScript.paused){
				if(planeScript.noFuel){
					GUI.Label(new Rect(Screen.width * 0.35f,Screen.height * 0.33f,1000,1000),"No fuel! Prepare for impact");
				}
				
				if(!overspeedActive && planeScript.noGears){
					// The missing-gear warning shows only before x 4180.
					if(plane.transform.position.x < 4180){
						GUI.Label(new Rect(Screen.width * 0.35f,Screen.height * 0.33f,1000,1000),"No Gears! Tuchdown gently");
					}
				}
			}
			
			if(!planeScript.crush){
				// soundOn tracks the last food state, so the chime plays once when serving starts
				// and once when it stops.
				if(!foodActive){
					if(soundOn){
						AudioSource.PlayClipAtPoint(gling, transform.position);
					}
					soundOn = false;
				}else{
					GUI.skin = alertSkinGreen;
					if(!soundOn){
						AudioSource.PlayClipAtPoint(gling, transform.position);
						soundOn = true;
					}
					
					if(!planeScript.paused){
						GUI.Label(new Rect(Screen.width * 0.35f,Screen.height * 0.28f,1000,1000),"Food is being served, Fly stady.");
					}
				}
			}
			
			// The approach hint shows between x 3000 and 3730 while still flying fast.
			if(plane.transform.position.x > 3000 && !overspeedActive && planeScript.speed+planeScript.speedAdd > 550){
				if(plane.transform.position.x < 3730){
					GUI.skin = alertSkinGreen;
					if(!planeScript.paused){
						GUI.Label(new Rect(Screen.width * 0.35f,Screen.height * 0.28f,1000,1000),"Airport approaching, Start descending");
					}
				}
			}
			
			if(!planeScript.crush){
				if(!overspeedActive){ //if no fire 
					fireoff.SetActive(true);
					fireon.SetActive(false);
					firebutton.SetActive(false);
					
				}else{
					GUI.skin = alertSkinRed;
					if(!planeScript.paused){
						GUI.Label(new Rect(Screen.width * 0.35f,Screen.height * 0.33f,1000,1000),"Engine overheated, Put out the fire.");
					}
					GUI.skin = fireButton;
					fireoff.SetActive(false);
					fireon.SetActive(true);
					firebutton.SetActive(true);
				}
			}
				// Radio window 1 is x 700–1000 at speed 550 or more with no fire or crash. If the
				// plane passes x 1000 without mic1button being pressed, 15 passengers turn sick.
				// If fewer than 15 are happy, all 40 become sick; for example, happyNum 10 gives
				// sick 40 and happy 0.
				if(plane.transform.position.x > 700 && plane.transform.position.x < 1000 && !planeScript.crush && !overspeedActive && planeScript.speed+planeScript.speedAdd >= 550){
					if(!radio1Active){
						GUI.skin = radioSkin;
						micbutton1.SetActive(true);
					}
				}else if(plane.transform.position.x > 1000){
					micbutton1.SetActive(false);
					if(!radio1Active){
						AudioSource.PlayClipAtPoint(crowd3, transform.position);
						radio1Active = true;
						if(happyNum-15>=0){
							happyNum -= 15;
							sickNum += 15;
						}else{
							sickNum = 40;
							happyNum = 0;
						}
					}
				}
				
				// Radio window 2 uses the same rule over x 3000–3300, with the penalty applied
				// after x 3300.
				if(plane.transform.position.x > 3000 && plane.transform.position.x < 3300 && !planeScript.crush && !overspeedActive && planeScript.speed+planeScript.speedAdd >= 550){
					if(!radio2Active){
						GUI.skin = radioSkin;
						micbutton2.SetActive(true);
					}
				}else if(plane.transform.position.x > 3300){
					micbutton2.SetActive(false);
					if(!radio2Active){
						AudioSource.PlayClipAtPoint(crowd3, transform.position);
						radio2Active = true;
						if(happyNum-15>=0){
							happyNum -= 15;
							sickNum += 15;
						}else{
							sickNum = 40;
							happyNum = 0;
						}
					}
			}
		}
	}
	
	/// <summary>
	/// A timeScale of 0 zeroes Time.deltaTime, which freezes every countdown in Update.
	/// </summary>
	public void pausebutton(){
		Time.timeScale = 0;
		planeScript.paused = true;
		
		flycan.SetActive(false);
		pausecan.SetActive(true);
	}
	public void resumebutton(){
		Time.timeScale = 1;
		planeScript.paused = false;
			
		flycan.SetActive(true);
		pausecan.SetActive(false);
		
		AudioSource.PlayClipAtPoint(click, transform.position);
	}
	
	/// <summary>
	/// Time.timeScale persists across scene loads, so it is restored before leaving a paused game.
	/// </summary>
	public void okbutton(){
		Time.timeScale = 1;
		AudioSource.PlayClipAtPoint(click, transform.position);
		Application.LoadLevel("map");
	}
	
	public void retrybutton(){
		Time.timeScale = 1;
		AudioSource.PlayClipAtPoint(click, transform.position);
		// Reloads the scene whose name is saved under "whatlevel".
		Application.LoadLevel(PlayerPrefs.GetString("whatlevel",""));
	}
	/// <summary>
	/// Called by the fire button: it swaps the fire effects for smoke and resets the roll. Because
	/// the timer is reset to 4, staying at 1260 or more sets the engine on fire again after 4
	/// seconds.
	/// </summary>
	public void overButton(){	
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
	
	public void mic1button(){
		radio1Active = true;
		micbutton1.SetActive(false);
		AudioSource.PlayClipAtPoint(gling, transform.position);
		AudioSource.PlayClipAtPoint(radio1, transform.position);
	}
	
	public void mic2button(){
		radio2Active = true;
		micbutton2.SetActive(false);
		AudioSource.PlayClipAtPoint(gling, transform.position);
		AudioSource.PlayClipAtPoint(radio2, transform.position);
	}
	
	/// <summary>
	/// The integer Random.Range(1,5) returns 1 to 4, so rain has a one-in-four chance. Otherwise
	/// the weather object is destroyed, and Update only touches weather when randomWeather is 1.
	/// </summary>
	private void weatherFunc(){
		randomWeather = Random.Range(1,5);
		
		if(randomWeather == 1){ //rain
			weather = rain;
			planeScript.rainning = true;
		}else{ 
			Destroy(weather,0);
		}
	}	
	
	/// <summary>
	/// Called once, from Update, right after Finish is set. For example, with the objective met,
	/// objcash at 100 and happyNum at 30, totalmoney is 130 and "money" rises by 130. The next
	/// objective number is saved, and its cash becomes 300.
	/// </summary>
	private void FinishFunc(){
		//objectives
		objtxt.text = PlayerPrefs.GetString("obj"+PlayerPrefs.GetInt("obj",1),"");
		objcomplete = objScript.objfunc();
		
		if(objcomplete){
			objv.SetActive(true);
			objmoneytxt.text = PlayerPrefs.GetInt("objcash",100).ToString();
			totalmoney += PlayerPrefs.GetInt("objcash",100);
			//save stats
			PlayerPrefs.SetInt("obj",PlayerPrefs.GetInt("obj",1)+1);
			PlayerPrefs.SetInt("objcash",PlayerPrefs.GetInt("objcash",100)+200);
		}
		
		
		//money
		totalmoney += happyNum;
		
		//canvases
		flycan.SetActive(false);
		finishcan.SetActive(true);
		
		//prepare passengers
		passtxt.text = happyNum.ToString()+"/40";
		passmoneytxt.text = happyNum.ToString();
		totalmoneytxt.text = totalmoney.ToString();
		
		//save stats
		PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money",0)+totalmoney);
			

		// The "2.5" shown here matches the 2.5 that Update adds to the saved "time" on a safe
		// landing.
		if(!planeScript.crush){
			clocktxt.text = "2.5";
		}else{
			clocktxt.text = "0";
		}
		
		// Rating tiers: 40 gives 0, 30–39 gives 1, 15–29 gives 2 and 0–14 gives 3; a crash
		// overrides all of these with 4.
		if(happyNum == 40){
			textToUse = 0;
		}
		if(happyNum < 40 && happyNum >= 30){
			textToUse = 1;
		}
		if(happyNum < 30 && happyNum >= 15){
			textToUse = 2;
		}
		if(happyNum < 15 && happyNum >= 0){
			textToUse = 3;
		}
		
		if(planeScript.crush){
			textToUse = 4;
		}
		
		texts[textToUse].SetActive(true);
		
		//save
		PlayerPrefs.SetInt("noGears",PlayerPrefs.GetInt("noGears",0)+1);

	}
	
	void Update () {
		
		// Once finished, every per-frame effect stops.
		if(planeScript.Finish){ //****************** if Finish***************************
			return;
		}
		
		// && binds tighter than ||, so this reads (stopped at height 0.36 or less within runway x
		// 3730–4269.975) OR (crashed and not finished). Either case locks the controls.
		if(planeScript.speed+planeScript.speedAdd == 0 && planeScript.height <= 0.36f && (plane.transform.position.x > 3730 && plane.transform.position.x < 4269.975f) || planeScript.crush && !planeScript.Finish){//********** if stop ********************
			planeScript.noControl = true;
			up.enabled = false;
			down.enabled = false;
			right.enabled = false;
			left.enabled = false;
			
			// The crash branch zeroes happyNum before FinishFunc runs, so a crash earns no
			// passenger money and picks result text 4.
			if(FinishTimer <= 0){
				
				GetComponent<AudioSource>().enabled = false;
		
				planeScript.Finish = true;	//finish=true
				
				if(planeScript.crush){
					
					happyNum = 0;
					sickNum = 0;
					deadNum = 40;
					retry.SetActive(true);
				}else{
					
					PlayerPrefs.SetFloat("time",PlayerPrefs.GetFloat("time",0)+2.5f);
					AudioSource.PlayClipAtPoint(crowd1, transform.position);
					AudioSource.PlayClipAtPoint(crowd2, transform.position);
				}
				FinishFunc();
				
			}else{
				FinishTimer -= Time.deltaTime * 1;
			}
			return;
		}
		
		// Detects a crash when the nose is down (quaternion z below -0.02) while low. Over the
		// runway span the limit is y 0.60; near the start, x -6.53777 to 520, the limit is y 0.50.
		if(plane.transform.position.y < 0.60f && plane.transform.rotation.z < -0.02f && (plane.transform.position.x > 3730 && plane.transform.position.x < 4269.975f) || 
				plane.transform.position.y < 0.50f && plane.transform.rotation.z < -0.02f && plane.transform.position.x > -6.53777f  && plane.transform.position.x < 520){
			planeScript.crush = true;
			
		}
		
		// if air is bubmpy
		if(overspeedActive && !planeScript.crush){ //gets bumpy
			
			//rotate
			if(angle > -30){
				angle -= 0.5f;
			}
			plane.transform.rotation = Quaternion.Euler(0,0,angle);
		}
		
		
		// If the plane has no fuel and is on fire at the same time, the angle drops twice per
		// frame.
		if(planeScript.noFuel){
					//rotate
			if(angle > -30){
				angle -= 0.5f;
			}
			plane.transform.rotation = Quaternion.Euler(0,0,angle);
		}
			
		// Rain is hidden above y 40 and shown again below it.
		if(plane.transform.position.y > 40){
			if(randomWeather == 1){ //rain
				weather.SetActive(false);
			}
		}else{
			if(randomWeather == 1){ //rain
				weather.SetActive(true);
			}
		}
	
		//overspeed
		if(planeScript.speed + planeScript.speedAdd >= 1260){
			if(timerOverspeed <= 0 && !overspeedActive ){ //gets overspeeded
			
				GetComponent<AudioSource>().enabled = true;			//alarm
				overspeedActive = true;
				
				smoke1.SetActive(false);
				smoke2.SetActive(false);
				fire1.SetActive(true);
				fire2.SetActive(true);
			
			}else{	
				timerOverspeed -= Time.deltaTime * 1;
			}
		}
		
		//food serve time
		if(happyNum > 0){ //if anyone inboard
				
			// Serving runs while the x distance to planeScript.des, divided by 4, is between 400
			// and 500 (a raw distance of 1600–2000) and the engine is not on fire.
			if((planeScript.des.transform.position.x-plane.transform.position.x)/4 > 400 && (planeScript.des.transform.position.x-plane.transform.position.x)/4 < 500 && !overspeedActive){//if 5 minutes left and not overspeed
	
				foodActive = true;
				foodon.SetActive(true);
				foodoff.SetActive(false);
				
		
				if(timerFood <= 0 ){
					
					sickNum += Mathf.Min(1, happyNum);
					happyNum -= Mathf.Min(1, happyNum);
					timerFood = 1;
					
					randomSound = Random.Range(1,5);
					if(randomSound == 1 ){
						AudioSource.PlayClipAtPoint(sickSound1, transform.position);
					}
					if(randomSound == 2 ){
						AudioSource.PlayClipAtPoint(sickSound2, transform.position);
					}
					if(randomSound == 3 ){
						AudioSource.PlayClipAtPoint(sickSound3, transform.position);
					}
					if(randomSound == 4 ){
						AudioSource.PlayClipAtPoint(sickSound4, transform.position);
					}
				}else{
					
					// The food timer runs only while the plane is tilted past ±0.1 or below y 40,
					// so one second of rough flying costs one passenger.
					if(plane.transform.rotation.z > 0.1 || plane.transform.rotation.z < -0.1 || plane.transform.position.y < 40){
						timerFood -= Time.deltaTime * 1;
					}
				}
				
			}else{
				foodActive = false;
				foodon.SetActive(false);
				foodoff.SetActive(true);
			}
			
			//if turb
			if(plane.transform.position.y < 40){//bellow 500 feet
				
				// Turbulence applies only below y 40, after takeoff and before x 3320.
				if(plane.transform.position.x < 3320 && planeScript.takeoff){
			
					if(timerTurb <= 0 ){
						
						sickNum += Mathf.Min(1, happyNum);
						happyNum -= Mathf.Min(1, happyNum);
						timerTurb = 3;
						
						randomSound = Random.Range(1,5);
						if(randomSound == 1 ){
							AudioSource.PlayClipAtPoint(sickSound1, transform.position);
						}
						if(randomSound == 2 ){
							AudioSource.PlayClipAtPoint(sickSound2, transform.position);
						}
						if(randomSound == 3 ){
							AudioSource.PlayClipAtPoint(sickSound3, transform.position);
						}
						if(randomSound == 4 ){
							AudioSource.PlayClipAtPoint(sickSound4, transform.position);
						}
					}else{
						timerTurb -= Time.deltaTime * 1;
					}
				}
			}
			
			//if dive
			if(timerDive <= 0 ){
				
				sickNum += Mathf.Min(1, happyNum);
				happyNum -= Mathf.Min(1, happyNum);
				timerDive = 1;
				
				randomSound = Random.Range(1,5);
				if(randomSound == 1 ){
					AudioSource.PlayClipAtPoint(sickSound1, transform.position);
				}
				if(randomSound == 2 ){
					AudioSource.PlayClipAtPoint(sickSound2, transform.position);
				}
				if(randomSound == 3 ){
					AudioSource.PlayClipAtPoint(sickSound3, transform.position);
				}
				if(randomSound == 4 ){
					AudioSource.PlayClipAtPoint(sickSound4, transform.position);
				}
			}else if(plane.transform.rotation.z > 0.1 || plane.transform.rotation.z < -0.1 || planeScript.yspeed > 0.2f){
				timerDive -= Time.deltaTime * 1;
			}
			
			//if rough ladning
			if(timerGears <= 0 ){
				
				sickNum += Mathf.Min(1, happyNum);
				happyNum -= Mathf.Min(1, happyNum);
				timerGears = 3;
				
				randomSound = Random.Range(1,5);
				if(randomSound == 1 ){
					AudioSource.PlayClipAtPoint(sickSound1, transform.position);
				}
				if(randomSound == 2 ){
					AudioSource.PlayClipAtPoint(sickSound2, transform.position);
				}
				if(randomSound == 3 ){
					AudioSource.PlayClipAtPoint(sickSound3, transform.position);
				}
				if(randomSound == 4 ){
					AudioSource.PlayClipAtPoint(sickSound4, transform.position);
				}
			}else if(planeScript.gearsDown && planeScript.takeoff){
				timerGears -= Time.deltaTime * 1;
			}
			
		}else{
			foodActive = false;
		}
	}

}
