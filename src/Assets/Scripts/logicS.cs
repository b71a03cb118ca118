/*
 * Runs one flight level: Start reads the level's tuning values from PlayerPrefs and looks up the
 * plane, camera and background scripts by object name, then Update drives hazards each frame
 * (birds, engine failure, overspeed, food service, low flight, steep attitude, gears down) that
 * move passengers from happyNum to sickNum. OnGUI refreshes the counters and shows alert panels
 * and radio buttons, and TurnoffPanels coroutines hide each panel once its condition ends. When a
 * landing or crash condition holds for two seconds, Update sets the plane script's Finish flag. It
 * then either opens the continue panel, which leads to ContinueFlying or FinishFunc, or calls
 * FinishFunc directly. FinishFunc pays out money, records stars and animates the totals.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class logicS : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake so other scripts can reach this component without a scene lookup; the most
    /// recently awakened logicS wins.
    /// </summary>
    public static logicS instance;
    /// <summary>
    /// Shared one-shot audio source, found by the name "source" in Start. It is separate from this
    /// object's own AudioSource, which is enabled and disabled to sound the stall and overheat
    /// alarm.
    /// </summary>
    public AudioSource source;
    /// <summary>
    /// Threshold for the combined speed (speed plus speedAdd). Below it after takeoff the stall
    /// alert shows, and the airport and radio prompts need at least this much.
    /// </summary>
    private float minspeed;
    /// <summary>
    /// Once the combined speed reaches this value, timerOverspeed counts down. ContinueFlying
    /// restarts the plane at 70% of it.
    /// </summary>
    public float maxspeed;
    /// <summary>
    /// Passenger count for the level. It refills happyNum, marks a five-star flight when every
    /// passenger is still happy, and is the denominator in the finish text.
    /// </summary>
    private int passnum;
    /// <summary>
    /// Past this x position the airport prompt may show. Low-flight sickness stops 500 units before
    /// it, gear sickness stops at it, and ContinueFlying rewinds to 300 units before it.
    /// </summary>
    private float readytodec;
    /// <summary>
    /// Radio windows are open x ranges. Inside a window a mic button is offered, and passing its
    /// end unanswered costs sickAfterRadio happy passengers.
    /// </summary>
    private float radio1start;
    private float radio1end;
    private float radio2start;
    public float radio2end;
    /// <summary>
    /// Number of passengers moved from happy to sick for each radio window passed without pressing
    /// its mic button.
    /// </summary>
    private int sickAfterRadio;
    /// <summary>
    /// Happy-passenger thresholds for the star rating: great or more (but not all) gives 4 stars,
    /// ok up to great gives 3, and below ok gives 2.
    /// </summary>
    private int great;
    private int ok;
	/// <summary>
	/// Shown as the finish clock, but only when the flight did not crash.
	/// </summary>
	private float flightTime;
    /// <summary>
    /// Passenger pay rate: happyNum times this, truncated to int, is the passenger money.
    /// </summary>
    private float moneyMulti;
    /// <summary>
    /// Open x range in which food is served and the food sickness timer can run.
    /// </summary>
    private float foodStart;
    private float foodend;
    /// <summary>
    /// Passengers moved per sickness tick, capped at the current happyNum. This is distinct from
    /// sickNum, the running count of sick passengers.
    /// </summary>
    public int sicknum;
    /// <summary>
    /// Runway x bounds, both exclusive. The landing check and the runway crash check require the
    /// plane strictly between them.
    /// </summary>
    private float startrunway;
    private float endrunway;
    /// <summary>
    /// planeScript.height must be at or below this value for a stop to count as a landing.
    /// </summary>
    private float finalhight;
    /// <summary>
    /// Counts down only while the plane is at or above maxspeed, and is reset to 15 only by
    /// overButton. Time spent over the limit therefore accumulates across separate spells until the
    /// engine overheats.
    /// </summary>
    float timerOverspeed;
    /// <summary>
    /// Counts down while the nose is steeply up or down or the plane sinks fast. At zero a
    /// passenger tick fires and the timer restarts at 1 second.
    /// </summary>
    float timerDive;
    /// <summary>
    /// Low-flight timer. It starts at 30 seconds, and after each tick it restarts at 3.
    /// </summary>
    public float timerTurb;
    float timerFood;
    /// <summary>
    /// Gear timer. It counts down only after takeoff with gears down: the first tick comes after 40
    /// seconds, then one every 3 seconds, and ticks happen only before readytodec.
    /// </summary>
    public float timerGears;
    /// <summary>
    /// Integer Random.Range(1, 5) yields 1 to 4, selecting one of the four sickness clips.
    /// </summary>
    float randomSound;
    /// <summary>
    /// Rain is shown only when this equals 1. weatherFunc forces it to 2 in tutorials and in tier
    /// 1, so rain never appears there.
    /// </summary>
    public float randomWeather;
    /// <summary>
    /// Z rotation in degrees that Update forces onto the plane: down to -10 during overspeed and to
    /// -30 with no fuel. overButton resets it to 0.
    /// </summary>
    float angle;
    int passengars;
    public int happyNum;
    public int sickNum;
    public int deadNum;
    /// <summary>
    /// Index into texts for the finish message: 0 for tutorials or a perfect flight, 1 to 3 for
    /// falling star levels, 4 for a crash.
    /// </summary>
    int textToUse;
    /// <summary>
    /// Running payout for this flight, added to the stored money in FinishFunc.
    /// </summary>
    int totalmoney;
    int whatObj;

    /// <summary>
    /// Price of continuing after a crash, read from "continueprice" and charged by payUp.
    /// </summary>
    int ContinuePay;

	public GameObject plane;
	public GameObject smoke1;
	public GameObject smoke2;
	public GameObject fire1;
	public GameObject fire2;
	public GameObject rain;
    public GameObject weather;
    public GameObject birds;

    public plane planeScript;
    timeControll fastForwardScript;
    backgrounds backgroundScript;
    public objLogic objScript;

    // Sickness sounds //
    public AudioClip sickSound1, sickSound2, sickSound3, sickSound4;

	public AudioClip gling, alarm, crowd1, crowd2,crowd3, radio1, radio2,click,gas, pullup,warning;

	/// <summary>
	/// X position at which an armed engine failure fires. It defaults to 1000, and setEngineFail
	/// replaces it with a random value from 1000 up to radio2start.
	/// </summary>
	private float engineFailDistance = 1000;
	/// <summary>
	/// Seconds the landing or crash condition must hold before the flight finishes. ContinueFlying
	/// re-arms it to 2.
	/// </summary>
	private float FinishTimer = 2;

    /// <summary>
    /// True while the plane is inside the food window with at least one happy passenger. OnGUI uses
    /// it for the green panel and chime, and TurnoffPanels("food") waits for it to turn false.
    /// </summary>
    public bool foodActive ;
    public bool objcomplete ;

    /// <summary>
    /// Guards that stop OnGUI from restarting a panel's TurnoffPanels coroutine while one is
    /// already waiting. Each is set when the panel opens and cleared when the coroutine closes it.
    /// </summary>
    bool stallCo;
    bool foodCo;
    bool airportCo;
    bool noGearCo;

    /// <summary>
    /// Edge detector for the food window. The chime plays once when food service starts and once
    /// when it stops, because each branch flips this flag after playing.
    /// </summary>
    bool soundOn;
    /// <summary>
    /// Armed by setEngineFail; Update calls engineFail once the plane passes engineFailDistance.
    /// </summary>
    bool EngineFail;
    /// <summary>
    /// Armed in Start after five or more finished flights, and cleared when the birds spawn, so
    /// they appear at most once per flight.
    /// </summary>
    bool birdActive;

    /// <summary>
    /// Set by Update when timerOverspeed runs out and cleared only by overButton. While set, it
    /// suppresses food service, radio windows, the airport prompt and the gear alert, and keeps the
    /// alarm on.
    /// </summary>
    public bool overspeedActive;
	/// <summary>
	/// True once radio window 1 is dealt with, either by mic1button or by passing radio1end. This
	/// ensures the sickness penalty applies at most once.
	/// </summary>
	public bool radio1Active;
    bool radio2Active;

    public bool isTutorial;
    /// <summary>
    /// Set when the finish count-up animation completes.
    /// </summary>
    bool skipEndSeq;
    public bool instrumentFail;

    // All the skins used //
    public GUISkin fireButton;
	public GUISkin alertSkinRed;
	public GUISkin alertSkinGreen;
	public GUISkin radioSkin;
	public GUISkin homeButton;
	public GUISkin retryButton;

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

    // Finish can texts //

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

	// Pause panel //
	
	public GameObject pausecan;

    public Text pauseobjtxt;
    public Text pauseobjmoneytxt;

    // Continue panel //

    public GameObject continueCan;

    public Text MymoneyTxt;
    public Text ContinueMoneyTxt;

    public Button videoButton;

    // Message panels //
	
	public GameObject greenPanel;
	public GameObject redPanel;
	public Text GreenstatusTxt;
	public Text RedstatusTxt;



	/// <summary>
	/// Awake runs before any Start, so instance is available to other scripts' Start methods.
	/// </summary>
	void Awake()
	{
		instance = this;

        // isTutorial covers these two scene names only; the crash branch in Update checks the name
        // "tutorial" separately.
        if (Application.loadedLevelName == "tutorialLanding" || Application.loadedLevelName == "tutorialTakeoff")
        {
            isTutorial = true;
        }
	}


    void Start()
    {
		// Destroy the music gameobject //
		
		Destroy(GameObject.Find("music"),0);

        // GameObject.Find returns null when no object has the name, so each lookup in Start needs
        // its object present in the scene or the following GetComponent call throws.
        source = GameObject.Find("source").GetComponent<AudioSource>();
		
		// Limiting frame rate //
		
        Application.targetFrameRate = 30;
		
		// Good variables //

        minspeed = PlayerPrefs.GetFloat("minspeed");
        maxspeed = PlayerPrefs.GetFloat("maxspeed");
        passnum = PlayerPrefs.GetInt("passnum");

        readytodec = PlayerPrefs.GetFloat("readytodec");

        radio1start = PlayerPrefs.GetFloat("radio1start");
        radio1end = PlayerPrefs.GetFloat("radio1end");
        radio2start = PlayerPrefs.GetFloat("radio2start");
        radio2end = PlayerPrefs.GetFloat("radio2end");
        sickAfterRadio = PlayerPrefs.GetInt("sickAfterRadio");


        great = PlayerPrefs.GetInt("great");
        ok = PlayerPrefs.GetInt("ok");
        flightTime = PlayerPrefs.GetFloat("flightTime");
        moneyMulti = PlayerPrefs.GetFloat("moneyMulti");
        foodStart = PlayerPrefs.GetFloat("foodStart");
        foodend = PlayerPrefs.GetFloat("foodend");
        sicknum = PlayerPrefs.GetInt("sicknum");

        startrunway = PlayerPrefs.GetFloat("startrunway");
        endrunway = PlayerPrefs.GetFloat("endrunway");
        finalhight = PlayerPrefs.GetFloat("finalhight");

        ContinuePay = PlayerPrefs.GetInt("continueprice");

        // Prices under one million are shown whole; larger ones in millions with three decimals,
        // e.g. 2500000 shows as "2.500M".
        if (ContinuePay < 1000000)
        {
            ContinueMoneyTxt.text = ContinuePay.ToString();
        }
        else
        {
            ContinueMoneyTxt.text = ((float)ContinuePay / 1000000).ToString("f3") + "M";
        }

        // The objective text key is "obj" plus the current objective index, e.g. index 3 reads key
        // "obj3". The index defaults to 1 and the cash to 100.
        objectivetxt.text = PlayerPrefs.GetString("obj"+PlayerPrefs.GetInt("obj",1));
        objectivecash.text = PlayerPrefs.GetInt("objcash",100).ToString();

		pauseobjtxt.text = PlayerPrefs.GetString("obj"+PlayerPrefs.GetInt("obj",1));
		pauseobjmoneytxt.text = PlayerPrefs.GetInt("objcash",100).ToString();

        // Initial timers: 15 seconds over maxspeed before overheating, 30 seconds of low flight
        // and 40 seconds of gear-down flight before their first sickness ticks.
        timerOverspeed = 15;
        timerDive = 1;
        timerTurb = 30;
        timerFood = 1;
        timerGears = 40;

        passengars = passnum;

        planeScript = GameObject.Find("Cube").GetComponent<plane>();
        objScript = GameObject.Find("Main Camera").GetComponent<objLogic>();
        fastForwardScript = GameObject.Find("Main Camera").GetComponent<timeControll>();
        backgroundScript = GameObject.Find("backgrounds").GetComponent<backgrounds>();

        // In this file, every transfer moves passengers between the counters without changing
        // their total, so happyNum, sickNum and deadNum together equal passnum.
        happyNum = passnum;
        sickNum = 0;
        deadNum = 0;

        source.PlayOneShot(gling, 1f);

        whatObj = PlayerPrefs.GetInt("obj",1);

        // Must come after planeScript is assigned, because weatherFunc sets planeScript.rainning.
        weatherFunc();

        // FinishFunc raises the "birds" counter on every finish; makeBird resets it when it spawns
        // a flock.
        if (PlayerPrefs.GetInt("birds", 0) >= 5)
            birdActive = true;

		setEngineFail();
    }
	/// <summary>
	/// Each case waits for its condition, then hides its panel and clears the text. Most also clear
	/// their guard flag so OnGUI may show the panel again. The coroutine is never stopped here, so
	/// a panel stays up until its condition is met.
	/// </summary>
	public IEnumerator TurnoffPanels(string what)
    {
        switch (what)
        {
            // Turning off red panel of stall //
            case "stall":
                // Polls every frame until the combined speed is back at minspeed or above.
                while (planeScript.speed + planeScript.speedAdd < minspeed) 
                {
                    yield return null;
                }
				redPanel.SetActive(false);
				RedstatusTxt.text = "";
				stallCo = false;
                break;

            // No gears panel //
            case "nogears":
                // Uses the same bound, endrunway - 100, that OnGUI uses to show the gear alert.
                // Once the coroutine ends, OnGUI's condition is already false and the alert does
                // not reappear.
                while (plane.transform.position.x < endrunway - 100)
                {
                    yield return null;
                }
				redPanel.SetActive(false);
				RedstatusTxt.text = "";
				noGearCo = false;
                break;

            // Food Panel //
            case "food":
                while (foodActive)
                {
                    yield return null;
                }
				greenPanel.SetActive(false);
				GreenstatusTxt.text = "";
				foodCo = false;
                break;

            // Airport Panel //
            case "airport":
                // The airport prompt stays until the plane reaches the start of the runway.
                while (plane.transform.position.x < startrunway)
                {
                    yield return null;
                }
                greenPanel.SetActive(false);
                GreenstatusTxt.text = "";
                airportCo = false;
                break;

            // Engine Failure Panel // 
            case "enginefail":
                yield return new WaitForSeconds(4);
                redPanel.SetActive(false);
                RedstatusTxt.text = "";
                airportCo = false;
                break;

            // Message Panel //
            case "tryagain":
                yield return new WaitForSeconds(3);
                greenPanel.SetActive(false);
                GreenstatusTxt.text = "";
                break;
        }
    }
	
	/// <summary>
	/// After ten or more finished flights (FinishFunc counts them in "enginefail"), integer
	/// Random.Range(0, 3) returns 0, 1 or 2, giving a one-in-three chance of arming a failure.
	/// Cases 1 and default leave it unarmed.
	/// </summary>
	void setEngineFail()
	{
        if (PlayerPrefs.GetInt("enginefail", 0) >= 10)
        {
            switch (Random.Range(0, 3))
            {
                case 0:
                    EngineFail = true;
                    // Float Random.Range picks a failure point from 1000 up to the start of the
                    // second radio window.
                    engineFailDistance = Random.Range(1000, radio2start);
                    break;
                case 1:
                    break;
                default:
                    break;
            }
        }
	}

    /// <summary>
    /// Spawns two flocks 150 and 200 units ahead of the plane, at heights 3 and 4, keeping the
    /// prefab's z and rotation. The counter resets only when the flocks spawn, so in tutorials and
    /// tier 1 it keeps growing.
    /// </summary>
    void makeBird()
    {
        if (!isTutorial && PlayerPrefs.GetInt("tier",1) > 1)
        {
            Instantiate(birds, new Vector3(plane.transform.position.x + 150, 3, birds.transform.position.z), birds.transform.rotation);
            Instantiate(birds, new Vector3(plane.transform.position.x + 200, 4, birds.transform.position.z), birds.transform.rotation);
            PlayerPrefs.SetInt("birds", 0);
        }
    }
	
	/// <summary>
	/// Halves the plane's top speed relative to the stored "speed" minus 500. For example, a stored
	/// 1500 gives (1500 - 500) / 2 = 500 as both maxspeed and current speed. The throttle is set to
	/// full. ContinueFlying later restores the unhalved value, 1000.
	/// </summary>
	public void engineFail()
	{
        if (!isTutorial && PlayerPrefs.GetInt("tier", 1) > 1)
        {
            // Fast-forward is cancelled first so the failure plays at normal speed.
            fastForwardScript.NormalSpeed();

            // Resets the flight counter that setEngineFail uses, so the next failure needs another
            // ten finishes.
            PlayerPrefs.SetInt("enginefail", 0);
		
            planeScript.maxspeed = ((PlayerPrefs.GetFloat("speed", 0f) - 500) / 2);
            planeScript.throttle.value = 1f;
            planeScript.speed = (PlayerPrefs.GetFloat("speed", 0f) - 500) / 2;
        
            source.PlayOneShot(planeScript.boom, 1);
            source.PlayOneShot(planeScript.screams, 1);

            source.PlayOneShot(warning, 1);

            fire1.SetActive(true);

            EngineFail = false;

            redPanel.SetActive(true);
            RedstatusTxt.text = "Engine Failure!";
            StartCoroutine(TurnoffPanels("enginefail"));
        }
    }
	
	/// <summary>
	/// Plays the boom, lights both fires, and then tilts the nose down 10 degrees per second until
	/// it is 40 degrees below level or the plane crashes. Mathf.DeltaAngle turns a wrapped euler
	/// value such as 350 into -10, so the comparison works across 0.
	/// </summary>
	public IEnumerator StartDrop()
	{
        source.PlayOneShot(planeScript.boom, 1);

        fire1.SetActive(true);
        fire2.SetActive(true);

        while (Mathf.DeltaAngle(0, plane.transform.eulerAngles.z) > -40 && !planeScript.crush)
        {
            plane.transform.eulerAngles = new Vector3(plane.transform.eulerAngles.x, plane.transform.eulerAngles.y, plane.transform.eulerAngles.z - 10 * Time.deltaTime);
            yield return null;
        }
	}
    /// <summary>
    /// Unity may call OnGUI several times per frame, once per GUI event. The Co guard flags keep
    /// each alert from starting duplicate TurnoffPanels coroutines.
    /// </summary>
    void OnGUI()
    {
		// Color deafult alerts to red
		
		GUI.skin = alertSkinRed;
		
		happytxt.text = happyNum.ToString();
		sicktxt.text = sickNum.ToString();
		deadtxt.text = deadNum.ToString();

        if (!planeScript.Finish)
        {
            // Stall Alert //
            if (planeScript.takeoff && planeScript.speed + planeScript.speedAdd < minspeed && !planeScript.Finish && !planeScript.crush)
            {
                if (!planeScript.paused && !stallCo)
                {
					// Play alarm sound //
                    GetComponent<AudioSource>().enabled = true;

					// Draw red panel //
					RedstatusTxt.text = "Stall";
                    redPanel.SetActive(true);

					// Start panel coroutine //
					stallCo = true;
                    StartCoroutine(TurnoffPanels("stall"));
                }
            }
            // Turn off alert sound when not needed //
            else if (!overspeedActive)
            {
                GetComponent<AudioSource>().enabled = false;
            }

            // No fuel alert //
            if (!planeScript.paused)
            {
                // The no-fuel panel has no coroutine. It stays until ContinueFlying clears the
                // panels.
                if (planeScript.noFuel)
                {
                    RedstatusTxt.text = "No fuel! Prepare for impact";
                    redPanel.SetActive(true);
                }
			
                // No gears alert //
                if (!overspeedActive && planeScript.noGears)
                {
                    if (plane.transform.position.x < endrunway - 100 && !noGearCo)
                    {
                        RedstatusTxt.text = "No Gears! Tuchdown gently";
                        redPanel.SetActive(true);
                        noGearCo = true;
                        StartCoroutine(TurnoffPanels("nogears"));
                    }
                }
            }

            // Alert that food is being served //
            if (!planeScript.crush)
            {
                // Chime on each edge of food service. For example, entering the window plays the
                // chime and sets soundOn; leaving plays it again and clears soundOn.
                if (!foodActive)
                {
                    if (soundOn)
                    {
                        source.PlayOneShot(gling, 1);
                    }

                    soundOn = false;
                }
                else
                {
                    // Color default alert is green //
                    GUI.skin = alertSkinGreen;

                    if (!soundOn)
                    {
                        source.PlayOneShot(gling, 1);
                        soundOn = true;
                    }

                    if (!planeScript.paused)
                    {
                        if (!foodCo)
                        {
                            GreenstatusTxt.text = "Food is being served, Fly steady.";
                            greenPanel.SetActive(true);
                            foodCo = true;
                            StartCoroutine(TurnoffPanels("food"));
                        }
                    }
                }
            }

            // Alert the player he is close to the airport and start having sickness //
            if (plane.transform.position.x > readytodec && !overspeedActive && planeScript.speed + planeScript.speedAdd > minspeed)
            {
                if (plane.transform.position.x < startrunway)
                {
                    GUI.skin = alertSkinGreen;

                    if (!planeScript.paused)
                    {
                        if (!airportCo && !ATCController.instance.atcImage.gameObject.activeSelf)
                        {

                            ATCController.instance.messege = "ATC to <color=green>Flight " + ATCController.instance.flightNum.ToString() + "</color>.\nYou are clear to start your'e descent for landing.\nLower your'e aircraft to Final Altitude";
                            ATCController.instance.ShowMessege();
                            GreenstatusTxt.text = "Airport approaching, Start descending";
                            greenPanel.SetActive(true);
                            airportCo = true;
                            StartCoroutine(TurnoffPanels("airport"));
                        }
                    }
                }
            }

            // Fire button //

            if (!planeScript.crush)
            {
                // Without overspeed, the fire button is hidden. With overspeed it is shown and the
                // red overheat panel stays up until overButton clears it.
                if (!overspeedActive)
                {
                    fireoff.SetActive(true);
                    fireon.SetActive(false);
                    firebutton.SetActive(false);
                }
                else
                {
                    GUI.skin = alertSkinRed;
                    if (!planeScript.paused)
                    {
                        RedstatusTxt.text = "Engine overheated, Put out the fire.";
                        redPanel.SetActive(true);
                        fireoff.SetActive(false);
                        fireon.SetActive(true);
                        firebutton.SetActive(true);
                    }

                    GUI.skin = fireButton;
                }
            }

            //  Radio 1 
            if (plane.transform.position.x > radio1start && plane.transform.position.x < radio1end && !planeScript.crush && !overspeedActive && planeScript.speed + planeScript.speedAdd >= minspeed)
            {
                if (!radio1Active)
                {
                    GUI.skin = radioSkin;
                    micbutton1.SetActive(true);
                }
            }
            else if (plane.transform.position.x > radio1end)
            {
                micbutton1.SetActive(false);
                if (!radio1Active)
                {
                    // Crowd boo sound //
                    source.PlayOneShot(crowd3, 1);

                    radio1Active = true;
                    if (happyNum - sickAfterRadio >= 0)
                    {
                        happyNum -= sickAfterRadio;
                        sickNum += sickAfterRadio;
                    }
                    else
                    {
                        sickNum = passnum;
                        happyNum = 0;
                    }
                }
            }

            // Radio 2
            if (plane.transform.position.x > radio2start && plane.transform.position.x < radio2end && !planeScript.crush && !overspeedActive && planeScript.speed + planeScript.speedAdd >= minspeed)
            {
                if (!radio2Active)
                {
                    GUI.skin = radioSkin;
                    micbutton2.SetActive(true);
                }
            }
            else if (plane.transform.position.x > radio2end)
            {
                micbutton2.SetActive(false);
                if (!radio2Active)
                {
                    source.PlayOneShot(crowd3, 1);

                    radio2Active = true;
                    if (happyNum - sickAfterRadio >= 0)
                    {
                        happyNum -= sickAfterRadio;
                        sickNum += sickAfterRadio;
                    }
                    else
                    {
                        sickNum = passnum;
                        happyNum = 0;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Revives a crashed flight. It refills happyNum and clears sick and dead counts, puts out any
    /// overheat, restarts the engine at 70% of maxspeed (e.g. 400 gives 280) with the throttle at
    /// 0.7, and lifts the plane to height 60. Clearing Finish lets Update resume the flight logic,
    /// and resetting FinishTimer re-arms the two-second landing hold. Timers and radio flags keep
    /// their values.
    /// </summary>
    public void ContinueFlying() 
    {
		
		// Reset variables //
		
        planeScript.maxspeed = PlayerPrefs.GetFloat("speed", 0f) - 500;
        happyNum = passnum;
        sickNum = 0;
        deadNum = 0;

        overButton();

        // Reset plane speed, throttle and position //

        plane.GetComponent<ConstantForce>().enabled = true;

        planeScript.speed = maxspeed * 0.7f;
        planeScript.speedAdd = 0;

        planeScript.throttle.gameObject.SetActive(true);
        planeScript.throttle.value = 0.7f;

        plane.GetComponent<AudioSource>().enabled = true;
        plane.GetComponent<AudioSource>().pitch = 1.6f;
        plane.GetComponent<AudioSource>().dopplerLevel = 0;

        

        planeScript.noControl = false;
        planeScript.NoUpdate = false;
        planeScript.crush = false;
        planeScript.Finish = false;
        planeScript.noFuel = false;

        // Reset the backgrounds //

        if (plane.transform.position.x >= readytodec)
        {
            backgroundScript.background2.transform.position = new Vector3(backgroundScript.background2.transform.position.x, 4, backgroundScript.background2.transform.position.z);
            backgroundScript.forground2.transform.position = new Vector3(backgroundScript.forground2.transform.position.x, 4, backgroundScript.forground2.transform.position.z);

            backgroundScript.background2active = true;
            backgroundScript.forground2active = true;

            plane.transform.position = new Vector3(readytodec - 300, 60, plane.transform.position.z);
        }
        else
        {
            plane.transform.position = new Vector3(plane.transform.position.x, 60, plane.transform.position.z);
        }

        // Reset alert panels and fire flags //

        GreenstatusTxt.text = "";
        RedstatusTxt.text = "";
        redPanel.SetActive(false);
        greenPanel.SetActive(false);
        // The control, update, fuel, crash and finish flags are set again after keepFlying, so
        // they end false whatever that call changes.
        planeScript.keepFlying();
        planeScript.noControl = false;
        planeScript.NoUpdate = false;
        planeScript.noFuel = false;

        planeScript.crush = false;
        planeScript.Finish = false;


        FinishTimer = 2;
    }
    public void watchVideo()
    {
        GameObject.Find("_VM").GetComponent<RewardVideoManager>().ShowVideo();
    }

    /// <summary>
    /// Does nothing when the stored money is below ContinuePay. Otherwise it deducts the price and
    /// resumes the flight.
    /// </summary>
    public void payUp() 
    {
        if (PlayerPrefs.GetInt("money",0) >= ContinuePay)
        {
            source.PlayOneShot(click, 1);

            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money", 0) - ContinuePay);
			continueCan.SetActive(false);
            ContinueFlying();

            AnalyticsManager.LogEvent("flightContinue", new Dictionary<string, string>
                {
                    {"continueMethod", "Pay"}
                });
        }
    }

    /// <summary>
    /// Ends a crashed flight. FinishFunc then still sees crush set and happyNum at 0, so it awards
    /// 1 star, shows a zero clock and pays only the objective cash and "minmoney".
    /// </summary>
    public void NoThanks() 
    {
        source.PlayOneShot(click, 1);

		continueCan.SetActive(false);
		FinishFunc();
    }
	
	// Pausing the game //
	public void pausebutton()
	{
		Time.timeScale = 0;
		planeScript.paused = true;
		
		flycan.SetActive(false);
		pausecan.SetActive(true);
    }
	
	// Resuming the game //
	public void resumebutton()
	{
		Time.timeScale = 1;
		planeScript.paused = false;

		flycan.SetActive(true);
		pausecan.SetActive(false);

        source.PlayOneShot(click, 1);
        fastForwardScript.NormalSpeed();
	}

    // If the player finishes this game //
    public void okbutton()
    {
        GameObject.Find("_LEADER").GetComponent<LeaderboardManager>().OnPostScore(((long)PlayerPrefs.GetFloat("time", 0f)));


        if (PlayerPrefs.GetInt("noads", 0) != 1)
        {
            GameObject.Find("_VM").GetComponent<RewardVideoManager>().ShowIntersAD();
        }

        AnalyticsManager.LogEvent("AdButton", new Dictionary<string, string>
            {
                {"currentFlightHours", PlayerPrefs.GetFloat("time", 0f).ToString()},
                {"currentMoney", PlayerPrefs.GetInt("money",0).ToString()},
                {"maxTierUnlocked", PlayerPrefs.GetInt("tier",1).ToString()},
                {"currentActiveMissions", PlayerPrefs.GetInt("activeMissions",1).ToString()},
                {"totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent",0).ToString()},
                {"sessionNum", PlayerPrefs.GetInt("session",0).ToString()},
                {"adServed", "AdMob"},
                {"adNetwork", "Google"},
                {"buttonLocation", "Gameplay"}
             });

        // timeScale persists across scene loads, so it is restored before loading the map.
        Time.timeScale = 1;

        source.PlayOneShot(click, 1);

        string s = PlayerPrefs.GetString("whatlevel");
        if ((s == "china - japan" || s == "japan - china") && PlayerPrefs.GetInt("finishChinaJapan",0) != 1)
        {
            PlayerPrefs.SetInt("finishChinaJapan",1);
            AnalyticsManager.LogEvent("tutorial", new Dictionary<string, string>
                {
                    {"tutorialStep", "33"}
                });
        }
        else if ((s == "israel - dubai" || s == "dubai - israel") && PlayerPrefs.GetInt("finishIsraelDubai", 0) != 1)
        {
            PlayerPrefs.SetInt("finishIsraelDubai", 1);
            AnalyticsManager.LogEvent("tutorial", new Dictionary<string, string>
                {
                    {"tutorialStep", "42"}
                });
        }
        

		Application.LoadLevel("map");
    }
    /// <summary>
    /// Reloads the scene named by "whatlevel", restoring timeScale first in case the game was
    /// paused.
    /// </summary>
    public void retrybutton()
    {
        AnalyticsManager.LogEvent("retry", new Dictionary<string, string>
            {
                {"currentFlightHours", PlayerPrefs.GetFloat("time", 0f).ToString()},
                {"currentMoney", PlayerPrefs.GetInt("money",0).ToString()},
                {"maxTierUnlocked", PlayerPrefs.GetInt("tier",1).ToString()},
                {"currentActiveMissions", PlayerPrefs.GetInt("activeMissions",1).ToString()},
                {"totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent",0).ToString()},
                {"sessionNum", PlayerPrefs.GetInt("session",0).ToString()},
                {"missionName", PlayerPrefs.GetString("whatlevel")}
            });

        Time.timeScale = 1;
		source.PlayOneShot(click, 1);
		Application.LoadLevel(PlayerPrefs.GetString("whatlevel"));
    }
    /// <summary>
    /// Puts out the overheat. It clears overspeedActive, resets angle to 0 and the overspeed timer
    /// to 15 seconds, swaps fire for smoke on both engines, silences the alarm and hides the red
    /// panel. It also turns off fire1 if an engine failure lit it.
    /// </summary>
    public void overButton()
    {
        source.PlayOneShot(gas, 1);

        overspeedActive = false;
        angle = 0;
		timerOverspeed = 15;
        smoke1.SetActive(true);
		smoke2.SetActive(true);
		fire1.SetActive(false);
		fire2.SetActive(false);

        GetComponent<AudioSource>().enabled = false;
		
		RedstatusTxt.text = "";
		redPanel.SetActive(false);
    }
	
	/// <summary>
	/// Marking the window as handled means passing radio1end later applies no sickness.
	/// </summary>
	public void mic1button()
	{
		radio1Active = true;
		
		micbutton1.SetActive(false);
        source.PlayOneShot(gling, 1);
        source.PlayOneShot(radio1, 1);
	}
	
	public void mic2button()
	{
		radio2Active = true;

		micbutton2.SetActive(false);
        source.PlayOneShot(gling, 1);
        source.PlayOneShot(radio2, 1);
	}

    /// <summary>
    /// Integer Random.Range(1, 5) gives 1 to 4, so rain has a one-in-four chance outside tutorials
    /// and tier 1. On rain the weather reference points at the rain object, which Update toggles by
    /// altitude. Otherwise the weather object is destroyed.
    /// </summary>
    void weatherFunc()
    {
        randomWeather = Random.Range(1, 5);

        if (Application.loadedLevelName != "tutorialTakeoff"
            && Application.loadedLevelName != "tutorialLanding"
            && PlayerPrefs.GetInt("tier",1) > 1)
        {
            if (randomWeather == 1)
            {
                weather = rain;
                planeScript.rainning = true;
            }
            else
            {
                Destroy(weather, 0);
            }
        }
        else
        {
            randomWeather = 2;
        }
    }

    /// <summary>
    /// Four one-second count-ups run one after another: clock, passenger money, objective money and
    /// total. Each lerps from 0 by Time.deltaTime, then snaps to the exact value. With flightTime
    /// 12.7, the clock at the halfway point shows 6 (cast to int) formatted "f1" as "6.0", and ends
    /// at "12.7".
    /// </summary>
    IEnumerator finishSeq(float flightTimeTxt, int passMoneyTxt, int objctiveTxt, int TotalTxt)
    {

        float duration = 1;
        float timer = 0;
        while (timer < duration)
        {

            float progress = timer / duration;
            clocktxt.text = ((int)Mathf.Lerp(0f, flightTimeTxt, progress)).ToString("f1");

            yield return null;

            timer += Time.deltaTime;
        }
        clocktxt.text = flightTimeTxt.ToString("f1");

        timer = 0;

        while (timer < duration)
        {

            float progress = timer / duration;
            passmoneytxt.text = ((int)Mathf.Lerp(0f, passMoneyTxt, progress)).ToString();

            yield return null;

            timer += Time.deltaTime;
        }
        passmoneytxt.text = passMoneyTxt.ToString();

        timer = 0;

        while (timer < duration)
        {

            float progress = timer / duration;
            objmoneytxt.text = ((int)Mathf.Lerp(0f, objctiveTxt, progress)).ToString();

            yield return null;

            timer += Time.deltaTime;
        }
        objmoneytxt.text = objctiveTxt.ToString();

        timer = 0;

        while (timer < duration)
        {

            float progress = timer / duration;
            totalmoneytxt.text = ((int)Mathf.Lerp(0f, TotalTxt, progress)).ToString();

            yield return null;

            timer += Time.deltaTime;
        }
        totalmoneytxt.text = TotalTxt.ToString();

        skipEndSeq = true;
    }

    /// <summary>
    /// Builds the finish screen and pays out the flight, then starts finishSeq to animate the
    /// figures and raises the counters that arm birds, engine failure and gear events on later
    /// flights.
    /// </summary>
    public void FinishFunc()
    {
        Dictionary<string, string> flightData = new Dictionary<string, string>();

        // Read before objfunc and before the objective index is advanced, so the text names the
        // objective just judged.
        objtxt.text = PlayerPrefs.GetString("obj"+PlayerPrefs.GetInt("obj",1));

        objcomplete = objScript.objfunc();
        int ObjMoneyTxt;


        // A completed objective pays its cash, advances to the next objective and raises the next
        // reward by 50, e.g. 100 becomes 150.
        if (objcomplete)
        {
            ObjMoneyTxt = PlayerPrefs.GetInt("objcash", 100);
            totalmoney += PlayerPrefs.GetInt("objcash",100);
            PlayerPrefs.SetInt("obj", PlayerPrefs.GetInt("obj", 1) + 1);
            PlayerPrefs.SetInt("objcash", PlayerPrefs.GetInt("objcash", 100) + 50);
        }
        else
        {
            ObjMoneyTxt = 0;
        }

        // Example: 80 happy at moneyMulti 2.5 with "minmoney" 100 and a completed 150 objective
        // gives 150 + 200 + 100 = 450. The shown total includes "minmoney", which neither partial
        // line shows.
        totalmoney += (int)(happyNum * moneyMulti) + PlayerPrefs.GetInt("minmoney", 0);

        flycan.SetActive(false);
        finishcan.SetActive(true);

        int PassMoneyTxt = (int)(happyNum * moneyMulti);

        passtxt.text = happyNum.ToString() + "/" + passnum.ToString();

        int totalTxt = totalmoney;

		PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money",0) + totalmoney);
		
		float flightTimeTxt;
		if (!planeScript.crush) flightTimeTxt = flightTime;
		else flightTimeTxt = 0;

            // Stars are stored under "nameForStars" plus "stars" and only ever raised, never
            // lowered. If no branch matches, textToUse keeps its previous value.
            if (isTutorial)
            {
                textToUse = 0;
            }
            else if (planeScript.crush)
            {
                textToUse = 4;
                flightData.Add("stars", "1");
                if (PlayerPrefs.GetInt(PlayerPrefs.GetString("nameForStars") + "stars", 0) < 1)
                    PlayerPrefs.SetInt(PlayerPrefs.GetString("nameForStars") + "stars", 1);
            }
            else if (happyNum == passnum)
            {
                textToUse = 0;
                flightData.Add("stars", "5");
                if (PlayerPrefs.GetInt(PlayerPrefs.GetString("nameForStars") + "stars", 0) < 5)
                    PlayerPrefs.SetInt(PlayerPrefs.GetString("nameForStars") + "stars", 5);
            }
            else if (happyNum < passnum && happyNum >= great)
            {
                textToUse = 1;
                flightData.Add("stars", "4");
                if (PlayerPrefs.GetInt(PlayerPrefs.GetString("nameForStars") + "stars", 0) < 4)
                    PlayerPrefs.SetInt(PlayerPrefs.GetString("nameForStars") + "stars", 4);
            }
            else if (happyNum < great && happyNum >= ok)
            {
                textToUse = 2;
                flightData.Add("stars", "3");
                if (PlayerPrefs.GetInt(PlayerPrefs.GetString("nameForStars") + "stars", 0) < 3)
                    PlayerPrefs.SetInt(PlayerPrefs.GetString("nameForStars") + "stars", 3);
            }
            else if (happyNum < ok && happyNum >= 0)
            {
                textToUse = 3;
                flightData.Add("stars", "2");
                if (PlayerPrefs.GetInt(PlayerPrefs.GetString("nameForStars") + "stars", 0) < 2)
                    PlayerPrefs.SetInt(PlayerPrefs.GetString("nameForStars") + "stars", 2);
            }
		texts[textToUse].SetActive(true);
		
		StartCoroutine(finishSeq(flightTimeTxt,PassMoneyTxt,ObjMoneyTxt,totalTxt));

		PlayerPrefs.SetInt("noGears",PlayerPrefs.GetInt("noGears",0) + 1);
		PlayerPrefs.SetInt("enginefail",PlayerPrefs.GetInt("enginefail",0) + 1);
        PlayerPrefs.SetInt("birds", PlayerPrefs.GetInt("birds", 0) + 1);

        flightData.Add("route", PlayerPrefs.GetString("whatlevel"));
        flightData.Add("totalEarned", totalmoney.ToString());
        flightData.Add("happyPassengers", happyNum.ToString());
        flightData.Add("flightTime", flightTime.ToString());
        AnalyticsManager.LogEvent("flightCompleted", flightData);
    }
	
    /// <summary>
    /// Once finished, only the stored money display for the continue panel is refreshed, using the
    /// same million formatting as the price. All flight logic is skipped.
    /// </summary>
    void Update()
    {
		// Return if the flight already finished //
		
        if (planeScript.Finish)
        {
            if (PlayerPrefs.GetInt("money", 0) < 1000000)
            {
                MymoneyTxt.text = PlayerPrefs.GetInt("money", 0).ToString();
            }
            else
            {
                MymoneyTxt.text = ((float)PlayerPrefs.GetInt("money", 0) / 1000000).ToString("f3") + "M";
            }
            return;
        }

        ////////////////////
        //// Landing ////
        ////////////////////

        if (planeScript.speed + planeScript.speedAdd == 0 && planeScript.height <= finalhight && (plane.transform.position.x > startrunway && plane.transform.position.x < endrunway) || planeScript.crush)
        {
            planeScript.throttle.gameObject.SetActive(false);
            planeScript.noControl = true;
            if (FinishTimer <= 0)
            {

                GetComponent<AudioSource>().enabled = false;
                planeScript.Finish = true;

                if (planeScript.crush)
                {

                    // A crash zeroes happy and sick and counts every passenger as dead. Tutorial
                    // scenes finish directly; other scenes offer the continue panel.
                    happyNum = 0;
                    sickNum = 0;
                    deadNum = passnum;
                    retry.SetActive(true);
                    if (Application.loadedLevelName == "tutorial" 
                        || Application.loadedLevelName == "tutorialTakeoff" 
                        || Application.loadedLevelName == "tutorialLanding")
                    {
                        FinishFunc();
                    }
                    else
                    {
                        continueCan.SetActive(true);
                        AnalyticsManager.LogEvent("continuePopup", new Dictionary<string, string>
                        {
                            {"currentFlightHours", PlayerPrefs.GetFloat("time", 0f).ToString()},
                            {"currentMoney", PlayerPrefs.GetInt("money",0).ToString()},
                            {"maxTierUnlocked", PlayerPrefs.GetInt("tier",1).ToString()},
                            {"currentActiveMissions", PlayerPrefs.GetInt("activeMissions",1).ToString()},
                            {"totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent",0).ToString()},
                            {"sessionNum", PlayerPrefs.GetInt("session",0).ToString()}
                        });
                    }
                 

                    AnalyticsManager.LogEvent("flightFailed", new Dictionary<string, string>
                    {
                        { "route", PlayerPrefs.GetString("whatlevel")},
                        { "totalEarned", PlayerPrefs.GetInt("minmoney", 0).ToString()},
                        { "happyPassengers", "0"},
                        { "flightTime", "0"},
                        { "failReason", "crash"}
                    });
                }
                else
                {
                    // Adds the level's "flightTime" to the stored total "time" that okbutton posts
                    // to the leaderboard.
                    PlayerPrefs.SetFloat("time", PlayerPrefs.GetFloat("time", 0f) + PlayerPrefs.GetFloat("flightTime", 0f));

                    source.PlayOneShot(crowd1, 1);
                    source.PlayOneShot(crowd2, 1);

                    

                    FinishFunc();
                }
            }
            else FinishTimer -= Time.deltaTime * 1;
        }
        else
        {
            // Make the bird event //
            if (birdActive && planeScript.speed > minspeed)
            {
                birdActive = false;
				makeBird();
            }
            if (EngineFail) // Engine fail flag //
            {
                // Make the engine failure event //
                if (plane.transform.position.x > engineFailDistance)
                {
                    engineFail();
                }
            }
			
            // Crush Checks //
            if (plane.transform.position.y < .55f && plane.transform.rotation.z < -.01f && (plane.transform.position.x > startrunway && plane.transform.position.x < endrunway) ||
            plane.transform.position.y < .5f && plane.transform.rotation.z < -.01f && (plane.transform.position.x > -6.53777f && plane.transform.position.x < 520))
            {
                planeScript.crush = true;
            }

            // Overspeed //
            if (overspeedActive && !planeScript.crush)
            {
                // The tilt steps 0.5 degrees per frame, not per second. At the 30 fps cap,
                // reaching -10 from 0 takes 20 frames. The full rotation is overwritten every
                // frame.
                if (angle > -10)
                {
                    angle -= 0.5f;
                }
                plane.transform.rotation = Quaternion.Euler(0, 0, angle);
            }
			
            // No Fuel //
            if (planeScript.noFuel)
            {
                // Shares angle with overspeed, so the nose keeps dropping from wherever it is.
                // From 0, reaching -30 takes 60 frames.
                if (angle > -30)
                {
                    angle -= 0.5f;
                }
                plane.transform.rotation = Quaternion.Euler(0, 0, angle);
            }
			
			
            // The rain weather only shows when your'e low enough//
            if (plane.transform.position.y > 40)
            {
                if (randomWeather == 1)
                {
                    weather.SetActive(false);
                }
            }
            else
            {
                if (randomWeather == 1)
                {
                    weather.SetActive(true);
                }
            }
            ////////////////////////////////
            //////// Sickness Events ///////
            ////////////////////////////////
            if (planeScript.speed + planeScript.speedAdd >= maxspeed)
            {
                if (timerOverspeed <= 0 && !overspeedActive)
                {
					// Overheat alert sound //
                    GetComponent<AudioSource>().enabled = true;

					// Start overspeed flags //
                    overspeedActive = true;
                    smoke1.SetActive(false);
					smoke2.SetActive(false);
					fire1.SetActive(true);
					fire2.SetActive(true);
                }
                else timerOverspeed -= Time.deltaTime * 1;
            }

            // All sickness events need at least one happy passenger. At zero, food service is
            // switched off so OnGUI stops its panel.
            if (happyNum > 0)
            {
                // Food Sickness //
                if (plane.transform.position.x > foodStart && plane.transform.position.x < foodend && !overspeedActive)
                {
					foodActive = true;
					foodon.SetActive(true);
					foodoff.SetActive(false);
					// Each tick moves min(sicknum, happyNum); with sicknum 3 and 2 happy, 2 move
					// and happyNum ends at 0.
					if (timerFood <= 0)
					{
						// Remove a passenger out of happy and make him sick //
						sickNum += Mathf.Min(sicknum, happyNum);
						happyNum -= Mathf.Min(sicknum, happyNum);
						timerFood = 1;
						
						
						// Play sickness sound //
						randomSound = Random.Range(1, 5);
						if (randomSound == 1)
							source.PlayOneShot(sickSound1, 1);
						if (randomSound == 2)
							source.PlayOneShot(sickSound2, 1);
						if (randomSound == 3)
							source.PlayOneShot(sickSound3, 1);
						if (randomSound == 4)
							source.PlayOneShot(sickSound4, 1);


						if (!SickExplenationManager.instance.FoodBoxOpen)
						{
							SickExplenationManager.instance.StartBox("Pepole are eating fly steady!");
							SickExplenationManager.instance.FoodBoxOpen = true;
						}
					}
					// Timer is only ticking when your'e in an angle //
					else if ((plane.transform.rotation.z > .1 || plane.transform.rotation.z < -.1) || plane.transform.position.y < 40)
					{
						timerFood -= Time.deltaTime * 1;
					}
                }
                else
                {
					foodActive = false;
					foodon.SetActive(false);
					foodoff.SetActive(true);


                    if (SickExplenationManager.instance.FoodBoxOpen)
                    {
                        SickExplenationManager.instance.StopBox();
                        SickExplenationManager.instance.FoodBoxOpen = false;
                    }
                    
                }

                // Low Flight sickness //
                if ((plane.transform.position.y < 40))
                {
                    // Low-flight sickness applies only after takeoff and more than 500 units
                    // before readytodec. Past that point or above y 40, its explanation box
                    // closes.
                    if (plane.transform.position.x < (readytodec - 500) && planeScript.takeoff)
                    {
                        if (timerTurb <= 0)
                        {
                            // Remove a passenger out of happy and make him sick //
                            sickNum += Mathf.Min(sicknum, happyNum);
                            happyNum -= Mathf.Min(sicknum, happyNum);
                            timerTurb = 3;

                            // Play sickness sound //
                            randomSound = Random.Range(1, 5);
                            if (randomSound == 1)
                                source.PlayOneShot(sickSound1, 1);
                            if (randomSound == 2)
                                source.PlayOneShot(sickSound2, 1);
                            if (randomSound == 3)
                                source.PlayOneShot(sickSound3, 1);
                            if (randomSound == 4)
                                source.PlayOneShot(sickSound4, 1);



                            // The low-flight and gears boxes exclude each other, so at most one of
                            // those two explanations is open.
                            if (!SickExplenationManager.instance.LowBoxOpen && !SickExplenationManager.instance.GearsBoxOpen)
                            {
                                SickExplenationManager.instance.StartBox("You are flying too low!");
                                SickExplenationManager.instance.LowBoxOpen = true;
                            }
                        }
                        else
                        {
                            timerTurb -= Time.deltaTime * 1;
                        }
                    }
                    else
                    {
                        if (SickExplenationManager.instance.LowBoxOpen)
                        {
                            SickExplenationManager.instance.StopBox();
                            SickExplenationManager.instance.LowBoxOpen = false;
                        }
               
                    }
                }
                else
                {
                    if (SickExplenationManager.instance.LowBoxOpen)
                    {
                        SickExplenationManager.instance.StopBox();
                        SickExplenationManager.instance.LowBoxOpen = false;
                    }
                }

                // Diving too fast sickness //
                if (timerDive <= 0)
                {
					// Remove a passenger out of happy and make him sick //
					sickNum += Mathf.Min(sicknum, happyNum);
						happyNum -= Mathf.Min(sicknum, happyNum);
						timerDive = 1;
					
					
					// Play sickness sound //
					randomSound = Random.Range(1, 5);
					if (randomSound == 1)
						source.PlayOneShot(sickSound1, 1);
					if (randomSound == 2)
						source.PlayOneShot(sickSound2, 1);
					if (randomSound == 3)
						source.PlayOneShot(sickSound3, 1);
					if (randomSound == 4)
						source.PlayOneShot(sickSound4, 1);

                    if (plane.transform.rotation.z < -.1)
                    {
                        source.PlayOneShot(pullup, 1);
                    }
                    else if (plane.transform.eulerAngles.z > 15)
                    {
                        if (plane.transform.eulerAngles.z < 90)
                        {
                            source.PlayOneShot(warning, 1);
                        }
                    }
                    if (!SickExplenationManager.instance.DiveBoxOpen && !planeScript.StartTurb1)
                    {

						if (planeScript.myRigidbody.velocity.y >= 0f)
						{
							SickExplenationManager.instance.StartBox("You are climbing too fast");

							SickExplenationManager.instance.DiveBoxOpen = true;
						}
						else
						{
							SickExplenationManager.instance.StartBox("You are lossing altitude too fast");
							
							SickExplenationManager.instance.DiveBoxOpen = true;

						}
                    }
                }
                else if ((plane.transform.eulerAngles.z > 15 && plane.transform.eulerAngles.z < 90) || plane.transform.rotation.z < -.1f || planeScript.yspeed < -8f)
                {
                    timerDive -= Time.deltaTime * 1;
                }
                else
                {
                    if (SickExplenationManager.instance.DiveBoxOpen)
                    {
                        SickExplenationManager.instance.StopBox();
                        SickExplenationManager.instance.DiveBoxOpen = false;
                    }
                }

                // No Gears sickness //
                if (timerGears <= 0 && plane.transform.position.x < readytodec)
                {
                        sickNum += Mathf.Min(sicknum, happyNum);
                        happyNum -= Mathf.Min(sicknum, happyNum);
                        timerGears = 3;
                        // Play sickness sound //
                        randomSound = Random.Range(1, 5);
                        if (randomSound == 1)
                            source.PlayOneShot(sickSound1, 1);
                        if (randomSound == 2)
                            source.PlayOneShot(sickSound2, 1);
                        if (randomSound == 3)
                            source.PlayOneShot(sickSound3, 1);
                        if (randomSound == 4)
                            source.PlayOneShot(sickSound4, 1);

                        if (!SickExplenationManager.instance.GearsBoxOpen && !SickExplenationManager.instance.LowBoxOpen)
                        {
                            SickExplenationManager.instance.StartBox("You are flying with gears down!");
                            SickExplenationManager.instance.GearsBoxOpen = true;
                        }
                }
                else
                {
                    if (planeScript.takeoff && planeScript.gearsDown)
                    {
                        timerGears -= Time.deltaTime * 1;
                    }
                    else
                    {
                        if (SickExplenationManager.instance.GearsBoxOpen)
                        {
                            SickExplenationManager.instance.StopBox();
                            SickExplenationManager.instance.GearsBoxOpen = false;
                        }
             
                    }
                }
            }
            else
            {
                foodActive = false;
            }
        }
    }
}
