/*
 * Runs one flight's passenger score and hazards against the shared plane script. Update counts
 * down timers in seconds that move passengers from happy to sick for overheating, food service,
 * turbulence, diving and lowered gears. It also detects landing or a crash and, after a 5 second
 * delay, sets Finish and calls FinishFunc. OnGUI draws the alert labels and toggles the fire, food
 * and radio buttons. The public button methods answer UI events for pause, resume, navigation,
 * putting out the fire and the two radio calls. The finish screen asks the objective script
 * whether the objective holds, then writes money, objective and time progress to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class israel_russia_logic : MonoBehaviour 
{
	int passengars;
	/// <summary>
	/// The three counts start at 200, 0 and 0; each hazard moves up to 4 passengers from happyNum
	/// to sickNum, and the counts show on the UI.
	/// </summary>
	public int happyNum;
	public int sickNum;
	public int deadNum;
	int textToUse;
	int totalmoney;
	public GameObject plane;
	public GameObject smoke1;
	public GameObject smoke2;
	public GameObject fire1;
	public GameObject fire2;
	public GameObject rain;
	public GameObject weather;
	public plane planeScript;
	public israel_russia_objlogic objScript;

	/// <summary>
	/// Each timer counts down seconds by deltaTime; when it reaches zero it fires an event and is
	/// reset.
	/// </summary>
	float timerOverspeed;
	float timerDive;
	float timerTurb;
	float timerFood;
	float timerGears;
	float randomSound;
	/// <summary>
	/// Random.Range with int arguments yields 1 to 4; only 1 means rain, and the objective script
	/// reads this value.
	/// </summary>
	public float randomWeather;
	/// <summary>
	/// Nose-down angle forced on the plane while overheating or out of fuel; it starts at 0 and
	/// overButton resets it to 0.
	/// </summary>
	float angle;
	/// <summary>
	/// Seconds to wait after the plane stops or crashes before the finish screen opens.
	/// </summary>
	float FinishTimer = 5;
	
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
	/// Remembers whether food service was active last frame, so the chime plays once when serving
	/// starts and once when it ends.
	/// </summary>
	bool soundOn;
	public bool overspeedActive;
	/// <summary>
	/// Set when the player answers a radio call or its window is passed, so each call is handled
	/// once.
	/// </summary>
	bool radio1Active;
	bool radio2Active;

	public GUISkin fireButton;
	public GUISkin alertSkinRed;
	public GUISkin alertSkinGreen;
	public GUISkin radioSkin;
	public GUISkin homeButton;
	public GUISkin retryButton;
	int whatObj;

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
	public GameObject[] texts;
	
	public Text objectivetxt;
	public Text objectivecash;
	public GameObject objv;
	
	public GameObject retry;
	
	public GameObject pausecan;
	public Text pauseobjtxt;
	public Text pauseobjmoneytxt;

	
	void Start () 
	{
		Destroy(GameObject.Find("music") , 0);
		// The objective text is read from the key "obj" plus the objective number, with 1 as the
		// default number.
		objectivetxt.text = PlayerPrefs.GetString("obj" + PlayerPrefs.GetInt("obj", 1), string.Empty);
		objectivecash.text = PlayerPrefs.GetInt("objcash", 100).ToString();
		
		pauseobjtxt.text = PlayerPrefs.GetString("obj" + PlayerPrefs.GetInt("obj", 1), string.Empty);
		pauseobjmoneytxt.text = PlayerPrefs.GetInt("objcash", 100).ToString();
		
		// The first turbulence and gear events wait 30 and 40 seconds; the later ones repeat every
		// 3 seconds.
		timerOverspeed = 4;
		timerDive = 1;
		timerTurb = 30;
		timerFood = 1;
		timerGears = 40;
		passengars = 200;
		// planeScript must be assigned before weatherFunc runs, because weatherFunc writes
		// planeScript.rainning.
		planeScript = GameObject.Find("Cube").GetComponent<plane>();
		objScript = GameObject.Find("Main Camera").GetComponent<israel_russia_objlogic>();
		happyNum = 200;
		sickNum = 0;
		deadNum = 0;
		AudioSource.PlayClipAtPoint(gling, transform.position);
		
		whatObj = PlayerPrefs.GetInt("obj" , 1);
		weatherFunc();
		
	}
	
	void OnGUI()
	{
		// Red is the default alert skin; the branches below switch to green, fire or radio skins
		// as needed.
		GUI.skin = alertSkinRed;

		happytxt.text = happyNum.ToString();
		sicktxt.text = sickNum.ToString();
		deadtxt.text = deadNum.ToString();
		
		
		// not in ecran end:
		
		if(!planeScript.Finish)
		{
			// A combined speed below 695 after takeoff counts as a stall; enabling this object's
			// AudioSource plays its alarm.
			if(planeScript.takeoff && planeScript.speed + planeScript.speedAdd < 695 && !planeScript.Finish && !planeScript.crush)
			{
				if(!planeScript.paused)
				{
					GetComponent<AudioSource>().enabled = true;
					GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.33f,1000,1000), "Stall");
				}
			}
			else
			{
				// Overheating uses the same AudioSource, so the stall branch switches it off only
				// when no fire is active.
				if(!overspeedActive)
				{
					GetComponent<AudioSource>().enabled = false;
				}
			}
			if(!planeScript.paused)
			{
				if(planeScript.noFuel)
				{
					GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.33f,1000,1000), "No fuel! Prepare for impact");
				}
				if(!overspeedActive && planeScript.noGears)
				{
					// The no-gears warning shows only before x 6928.
					if(plane.transform.position.x < 6928)
					{
						GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.33f,1000,1000), "No Gears! Tuchdown gently");
					}
				}
			}
			if(!planeScript.crush)
			{
				if(foodActive)
				{
					GUI.skin = alertSkinGreen;
					if(!soundOn)
					{
						AudioSource.PlayClipAtPoint(gling, transform.position);
						soundOn = true;
					}
					if(!planeScript.paused)
					{
						GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.28f,1000,1000), "Food is being served, Fly stady.");
					}
				}else
				{
					// soundOn is still true on the frame serving ends, which gives the closing
					// chime.
					if(soundOn)
					{
						AudioSource.PlayClipAtPoint(gling, transform.position);
					}
					soundOn = false;
				}
			}
			
			// The approach hint shows between x 5288 and 6488 while the combined speed is above
			// 695.
			if(plane.transform.position.x > 5288 && !overspeedActive && planeScript.speed + planeScript.speedAdd > 695)
			{
				if(plane.transform.position.x < 6488)
				{
					GUI.skin = alertSkinGreen;
					if(!planeScript.paused)
					{
						GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.28f,1000,1000), "Airport approaching, Start descending");
					}
				}
			}
			if(!planeScript.crush)
			{
				if(overspeedActive)
				{
					GUI.skin = alertSkinRed;
					if(!planeScript.paused)
					{
						GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.33f,1000,1000), "Engine overheated, Put out the fire.");
					}
					GUI.skin = fireButton;
					
					// The fire button is shown only while the engine overheats; overButton clears
					// that state.
					fireoff.SetActive(false);
					fireon.SetActive(true);
					firebutton.SetActive(true);
				}else
				{
					fireoff.SetActive(true);
					fireon.SetActive(false);
					firebutton.SetActive(false);
				}
			}
			
			// The first radio call is offered between x 1000 and 1500 at flying speed with no
			// crash or fire; mic1button answers it.
			if(plane.transform.position.x > 1000 && plane.transform.position.x < 1500 && !planeScript.crush && !overspeedActive && planeScript.speed + planeScript.speedAdd >= 695)
			{
				if(!radio1Active)
				{
					GUI.skin = radioSkin;
					micbutton1.SetActive(true);
				}
			}else
			{
				// An unanswered call past x 1500 plays crowd noise and moves 30 passengers to sick
				// once; with happy 20 and sick 180, the else branch gives happy 0 and sick 200.
				if(plane.transform.position.x > 1500)
				{
					micbutton1.SetActive(false);
					if(!radio1Active)
					{
						AudioSource.PlayClipAtPoint(crowd3, transform.position);
						radio1Active = true;
						if(happyNum - 30 >= 0)
						{
							happyNum -= 30;
							sickNum += 30;
						}else
						{
							sickNum = 200;
							happyNum = 0;
						}
					}
				}
			}
			
			// The second radio call works like the first, in the window from x 5288 to 5788.
			if(plane.transform.position.x > 5288 && plane.transform.position.x < 5788 && !planeScript.crush && !overspeedActive && planeScript.speed + planeScript.speedAdd >= 695)
			{
				if(!radio2Active)
				{
					GUI.skin = radioSkin;
					micbutton2.SetActive(true);
				}
			}else
			{
				if(plane.transform.position.x > 5788)
				{
					micbutton2.SetActive(false);
					if(!radio2Active)
					{
						AudioSource.PlayClipAtPoint(crowd3, transform.position);
						radio2Active = true;
						if(happyNum - 30 >= 0)
						{
							happyNum -= 30;
							sickNum += 30;
						}else
						{
							sickNum = 200;
							happyNum = 0;
						}
					}
				}
			}
			
		}
	}
	
	// Pause:
	public void pausebutton()
	{
		// A time scale of 0 stops every deltaTime-based timer in Update; the paused flag is read
		// by the controls and the GUI.
		Time.timeScale = 0;
		planeScript.paused = true;
		flycan.SetActive(false);
		pausecan.SetActive(true);
	}
	public void resumebutton()
	{
		Time.timeScale = 1;
		planeScript.paused = false;
		flycan.SetActive(true);
		pausecan.SetActive(false);
		AudioSource.PlayClipAtPoint(click, transform.position);
	}

	////pause button End:
	
	
	public void okbutton()
	{
		// Time.timeScale is global and survives a scene load, so it is restored before leaving.
		Time.timeScale = 1;
		AudioSource.PlayClipAtPoint(click, transform.position);
		Application.LoadLevel("map");
	}
	
	public void retrybutton()
	{
		Time.timeScale = 1;
		AudioSource.PlayClipAtPoint(click, transform.position);
		// The level to reload is the scene name stored under "whatlevel".
		Application.LoadLevel(PlayerPrefs.GetString("whatlevel", string.Empty));
	}
	
	/// <summary>
	/// Puts out the overheating fire: smoke replaces fire, the alarm stops, and both angle and the
	/// 4 second overspeed timer restart.
	/// </summary>
	public void overButton()
	{
		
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
	
	public void mic1button()
	{
		// Setting the flag before the window ends keeps the missed-call penalty in OnGUI from
		// firing.
		radio1Active = true;
		micbutton1.SetActive(false);
		AudioSource.PlayClipAtPoint(gling, transform.position);
		AudioSource.PlayClipAtPoint(radio1, transform.position);
	}
	public void mic2button()
	{
		radio2Active = true;
		micbutton2.SetActive(false);
		AudioSource.PlayClipAtPoint(gling, transform.position);
		AudioSource.PlayClipAtPoint(radio2, transform.position);
	}
	
	void weatherFunc()
	{
		// Rain is chosen one time in four; otherwise the weather object is destroyed, and Update
		// only touches it when the value is 1.
		randomWeather = Random.Range(1, 5);
		if(randomWeather == 1)
		{
			weather = rain;
			planeScript.rainning = true;
		}else
		{
			Destroy(weather , 0);
		}
	}
	
	void FinishFunc()
	{
		objtxt.text = PlayerPrefs.GetString("obj" + PlayerPrefs.GetInt("obj", 1), string.Empty);
		// objfunc is asked once, here, after Finish is already set, so objectives that need Finish
		// can be met.
		objcomplete = objScript.objfunc();
		if(objcomplete)
		{
			objv.SetActive(true);
			objmoneytxt.text = PlayerPrefs.GetInt("objcash", 100).ToString();
			// A met objective pays objcash, moves the stored objective number on by one and raises
			// the next objective's cash by 200.
			totalmoney += PlayerPrefs.GetInt("objcash", 100);
			PlayerPrefs.SetInt("obj", PlayerPrefs.GetInt("obj", 1) + 1);
			PlayerPrefs.SetInt("objcash", PlayerPrefs.GetInt("objcash", 100) + 200);
		}
		
		// Each happy passenger adds 1 to the pay; with objcash 300 and 150 happy, 450 is added to
		// the stored "money".
		totalmoney += happyNum;
		flycan.SetActive(false);
		finishcan.SetActive(true);
		passtxt.text = happyNum.ToString() + "/200";
		passmoneytxt.text = happyNum.ToString();
		totalmoneytxt.text = totalmoney.ToString();
		PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money" , 0) + totalmoney);
		
		if(!planeScript.crush)
		{
			clocktxt.text = "3.5";
		}else
		{
			clocktxt.text = "0";
		}
		
		// Message index: 200 happy gives 0, 125 to 199 gives 1, 50 to 124 gives 2 and 0 to 49
		// gives 3; a crash overrides with 4, so texts needs at least five entries.
		if(happyNum == 200)
		{
			textToUse = 0;
		}
		if(happyNum < 200 && happyNum >= 125)
		{
			textToUse = 1;
		}
		if(happyNum < 125 && happyNum >= 50)
		{
			textToUse = 2;
		}
		if(happyNum < 50 && happyNum >= 0)
		{
			textToUse = 3;
		}
		
		if(planeScript.crush)
		{
			textToUse = 4;
		}
		texts[textToUse].SetActive(true);
		// The counter under "noGears" grows by one on every finish, crash or not.
		PlayerPrefs.SetInt("noGears", PlayerPrefs.GetInt("noGears" , 0) + 1);
	}
	
	
	void Update () 
	{
		if(!planeScript.Finish)//this is not the end screen:
		{
			// Because && binds tighter than ||, a crash alone is enough; otherwise the plane must
			// be stopped at height 0.39 or less between x 6488 and 7028.
			if(planeScript.speed + planeScript.speedAdd == 0 && planeScript.height <= 0.39f && plane.transform.position.x > 6488 && plane.transform.position.x < 7028 || planeScript.crush)	// if plane is stopped
			{
				up.enabled = false;
				down.enabled = false;
				right.enabled = false;
				left.enabled = false;
				// Controls are cut at once, while the finish waits for FinishTimer to run out.
				planeScript.noControl = true;
				if(FinishTimer <= 0)
				{
					GetComponent<AudioSource>().enabled = false;
					// Setting Finish stops this branch and OnGUI's alerts from running again, so
					// FinishFunc runs only once.
					planeScript.Finish = true;
					if(planeScript.crush)
					{
						happyNum = 0;
						sickNum = 0;
						deadNum = 200;
						retry.SetActive(true);
					}else
					{
						// A landing adds 3.5 to the stored flight time, matching the "3.5" shown
						// by FinishFunc.
						PlayerPrefs.SetFloat("time", PlayerPrefs.GetFloat("time" , 0) + 3.5f);
						AudioSource.PlayClipAtPoint(crowd1, transform.position);
						AudioSource.PlayClipAtPoint(crowd2, transform.position);
					}
					FinishFunc();
				}else
				{
					FinishTimer -= Time.deltaTime * 1;
				}
			}else
			{	
				
				// A crash is a nose-down attitude (quaternion z below -0.01) near the ground over
				// either runway zone: the destination from x 6488 to 7028 below 0.55, or the start
				// from x -6.53777 to 520 below 0.50.
				if(plane.transform.position.y < 0.55f && plane.transform.rotation.z < -0.01f && plane.transform.position.x > 6488 && plane.transform.position.x < 7028  || plane.transform.position.y < 0.50f && plane.transform.rotation.z < -0.01f && plane.transform.position.x > (-6.53777f) && plane.transform.position.x < 520) //dies
				{
					planeScript.crush = true;
				}

				if(overspeedActive && !planeScript.crush)
				{
					// The angle drops 0.5 per frame, not per second, down to -30; with overheating
					// and no fuel both active it can drop 1 per frame.
					if(angle > -30)
					{
						angle = angle - 0.5f;
					}
					plane.transform.rotation = Quaternion.Euler(0,0,angle);
				}
				if(planeScript.noFuel) // rotation when no fuel; 
				{
					if(angle > -30)
					{
						angle = angle - 0.5f;
					}
					plane.transform.rotation = Quaternion.Euler(0,0,angle);
				}
				
				// weather
				if(plane.transform.position.y > 40)
				{
					if(randomWeather == 1)
					{
						weather.SetActive(false);
					}
					if(randomWeather == 2)
					{
					}
				}else
				{
					if(randomWeather == 1)
					{
						weather.SetActive(true);
					}
					if(randomWeather == 2)
					{
					}
				}
				
				// Overspeed
				if(planeScript.speed + planeScript.speedAdd >= 1580)
				{
					// The 4 seconds above a combined speed of 1580 add up across separate bursts,
					// since the timer only resets in overButton; two seconds, a slowdown, then two
					// more seconds start the fire.
					if(timerOverspeed <= 0 && !overspeedActive)
					{
						GetComponent<AudioSource>().enabled = true;
						overspeedActive = true;
						smoke1.SetActive(false);
						smoke2.SetActive(false);
						fire1.SetActive(true);
						fire2.SetActive(true);
					}else
					{
						timerOverspeed -= Time.deltaTime * 1;
					}
				}
				//food function
				if(happyNum > 0)
				{
					// Food is served between x 2500 and 3000 unless the engine is overheating.
					if(plane.transform.position.x > 2500 && plane.transform.position.x < 3000 && !overspeedActive)
					{
						foodActive = true;
						foodon.SetActive(true);
						foodoff.SetActive(false);
						if(timerFood <= 0)
						{
							sickNum += Mathf.Min(4, happyNum);
							happyNum -= Mathf.Min(4, happyNum);
							timerFood = 1;
							randomSound = Random.Range(1, 5);
							if(randomSound == 1)
							{
								AudioSource.PlayClipAtPoint(sickSound1, transform.position);
							}
							if(randomSound == 2)
							{
								AudioSource.PlayClipAtPoint(sickSound2, transform.position);
							}
							if(randomSound == 3)
							{
								AudioSource.PlayClipAtPoint(sickSound3, transform.position);
							}
							if(randomSound == 4)
							{
								AudioSource.PlayClipAtPoint(sickSound4, transform.position);
							}
						}else
						{
							// The food timer only runs while the plane is rolled past quaternion z
							// 0.1 either way or flies below 40, so steady high flight spares
							// passengers.
							if(plane.transform.rotation.z > 0.1 || plane.transform.rotation.z < -0.1 || plane.transform.position.y < 40)
							{
								timerFood -= Time.deltaTime * 1;
							}
						}
					}else
					{
						foodActive = false;
						foodon.SetActive(false);
						foodoff.SetActive(true);
					}
					
					
					//turbolent code
					if(plane.transform.position.y < 40)
					{
						// Turbulence applies below height 40 and before x 5000, after takeoff.
						if(plane.transform.position.x < 5000 && planeScript.takeoff)
						{
							if(timerTurb <= 0)
							{
								sickNum += Mathf.Min(4, happyNum);
								happyNum -= Mathf.Min(4, happyNum);
								timerTurb = 3;
								randomSound = Random.Range(1, 5);
								if(randomSound == 1)
								{
									AudioSource.PlayClipAtPoint(sickSound1, transform.position);
								}
								if(randomSound == 2)
								{
									AudioSource.PlayClipAtPoint(sickSound2, transform.position);
								}
								if(randomSound == 3)
								{
									AudioSource.PlayClipAtPoint(sickSound3, transform.position);
								}
								if(randomSound == 4)
								{
									AudioSource.PlayClipAtPoint(sickSound4, transform.position);
								}
							}else
							{
								timerTurb -= Time.deltaTime * 1;
							}
						}
					}
					
					
					//dive code
					if(timerDive <= 0)
					{
						sickNum += Mathf.Min(4, happyNum);
						happyNum -= Mathf.Min(4, happyNum);
						timerDive = 1;
						randomSound = Random.Range(1, 5);
						if(randomSound == 1)
						{
							AudioSource.PlayClipAtPoint(sickSound1, transform.position);
						}
						if(randomSound == 2)
						{
							AudioSource.PlayClipAtPoint(sickSound2, transform.position);
						}
						if(randomSound == 3)
						{
							AudioSource.PlayClipAtPoint(sickSound3, transform.position);
						}
						if(randomSound == 4)
						{
							AudioSource.PlayClipAtPoint(sickSound4, transform.position);
						}
					}else
					{
						// The dive timer runs on a roll past 0.1 either way or a yspeed above 0.2,
						// so sustained tilting or climbing sickens 4 passengers each second.
						if(plane.transform.rotation.z > 0.1 || plane.transform.rotation.z < -0.1 || planeScript.yspeed > 0.2f)
						{
							timerDive -= Time.deltaTime * 1;
						}
					}
					
					
					
					//gear code
					
					if(timerGears <= 0)
					{
						sickNum += Mathf.Min(4, happyNum);
						happyNum -= Mathf.Min(4, happyNum);
						timerGears = 3;
						randomSound = Random.Range(1, 5);
						if(randomSound == 1)
						{
							AudioSource.PlayClipAtPoint(sickSound1, transform.position);
						}
						if(randomSound == 2)
						{
							AudioSource.PlayClipAtPoint(sickSound2, transform.position);
						}
						if(randomSound == 3)
						{
							AudioSource.PlayClipAtPoint(sickSound3, transform.position);
						}
						if(randomSound == 4)
						{
							AudioSource.PlayClipAtPoint(sickSound4, transform.position);
						}
					}else
					{
						// The gear timer runs only while airborne with gears down: 40 seconds for
						// the first event, then every 3.
						if(planeScript.takeoff && planeScript.gearsDown)
						{
							timerGears -= Time.deltaTime * 1;
						}
					}
				}else
				{
					// Clearing foodActive here lets OnGUI play the closing chime and hide the food
					// message.
					foodActive = false;
				}
				
			}
		}
	} // update
}
