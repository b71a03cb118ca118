/*
 * Flies the player's plane sideways along x. The throttle slider sets a base speed and
 * speedAddFunc adds or takes away speed as the nose pitches, and Update turns their sum into a
 * ConstantForce along the plane's own x axis, with gravity pushing down. Start reads the route's
 * numbers from PlayerPrefs, so they must be written before this scene loads. A hard touchdown
 * measured by Yspeed, or a ground trigger, sets crush; Update turns that into a one-time crash and
 * then holds the wreck, until keepFlying undoes it.
 */
using UnityEngine;

public class plane : MonoBehaviour {
	public static plane instance;

	public float speed;
	public float height;
	public float gravity;
	public float randomGrav;
	/// <summary>
	/// 1 or 2, set in Start; when it is 2, GearsDown can jam the gears.
	/// </summary>
	float randomNoGears;

	/// <summary>
	/// The height at which crashed frames hold the wreck, set by CrashOn.
	/// </summary>
	float yCrashVal;
	float YspeedPre;
	float YspeedNow;

	/// <summary>
	/// How far the plane dropped in the last measured frame; 0 while it climbs.
	/// </summary>
	public float yspeed;
	/// <summary>
	/// Extra speed gained diving or lost climbing, added to speed in every force calculation.
	/// </summary>
	public float speedAdd;

	// the route's numbers, from PlayerPrefs (written by the map)
	public float maxspeed;
	public float minspeed;
	public float startrunway;
	float endrunway;
	float finalhight;
	float gearsmoke;
	float divide;

	public bool crush;
	public bool takeoff;
	public bool noDown;
	public bool noFuel;

	public bool NoUpdate;
	public bool flapsOn;

	public bool gearsDown;
	public bool noGears;
	public bool paused;
	bool noGearsSet;
	bool deadSound = false;
	public bool gearsReady;
	public bool Finish;
	public bool StartTurb1;
	public bool rainning;
	public bool noControl;
	public bool throttleReady;
	public bool ready4flaps = true;
	public bool firsttimemove = true;

	public UnityEngine.UI.Slider throttle;
	public Rigidbody myRigidbody;
	public AudioSource source;

	public GameObject planeBody;
	public GameObject planeCrashed;
	public GameObject des;
	public GameObject fire;
	public GameObject gearR;
	public GameObject gearL;
	public GameObject gearF;
	public GameObject wheelcolF;
	public GameObject wheelcolL;
	public GameObject wheelcolR;
	public GameObject completePlane;
	public GameObject gearSmoke;
	public GameObject shadow;

	public AudioClip boom;
	public AudioClip tires;
	public AudioClip gearsSound;
	public AudioClip flapsound;
	public AudioClip screams;
	public AudioClip turbSound1;
	public AudioClip turbSound2;
	public AudioClip gearStuck;
	public GUISkin test;
	public GUISkin planeButtons;

	public TextMesh alt;

	public GameObject Gearsup;
	public GameObject Gearsdown;
	public GameObject Flapsup;
	public GameObject Flapsdown;

	public UnityEngine.UI.Text destxt;

	void Awake()
	{
		instance = this;
		myRigidbody = GetComponent<Rigidbody>();
	}

	void Start () {

		// The route's speed pref minus 500 is the full-throttle speed: a pref of 1500 gives 1000.
		maxspeed = PlayerPrefs.GetFloat("speed", 0f) - 500;
		minspeed = PlayerPrefs.GetFloat("minspeed");
		startrunway = PlayerPrefs.GetFloat("startrunway");
		endrunway = PlayerPrefs.GetFloat("endrunway");
		finalhight = PlayerPrefs.GetFloat("finalhight");
		gearsmoke = PlayerPrefs.GetFloat("gearsmoke");
		divide = PlayerPrefs.GetFloat("divide");

		source = GameObject.Find("source").GetComponent<AudioSource>();
		throttle.onValueChanged.AddListener(ThrottleMove);

		speed = 0;
		gravity = 2.5f;
		crush = false;
		GetComponent<AudioSource>().pitch = 0.5f;
		GetComponent<AudioSource>().dopplerLevel = 0;
		fire.SetActive(false);
		planeBody.GetComponent<Animator>().enabled = false;

		gearsDown = true;
		gearsReady = true;
		// The int overload of Random.Range leaves out its upper bound, so this is 1 or 2, each
		// about half the time.
		randomNoGears = UnityEngine.Random.Range(1, 3);

	}

	// the throttle Slider: speed follows its value once the stair car is gone
	void ThrottleMove(float value)
	{
		if (throttleReady && !crush && !Finish && !noControl)
		{
			// Half throttle with a maxspeed of 1000 gives a speed of 500 and an engine pitch of
			// 0.5 + 0.8 = 1.3.
			speed = value * maxspeed;
			GetComponent<AudioSource>().pitch = 0.5f + value * 1.6f;
			GetComponent<AudioSource>().dopplerLevel = 0;
		}
	}

	// undoes the crash state, for a continued flight (logicS.ContinueFlying places the plane first)
	public void keepFlying()
	{
		planeBody.SetActive(true);
		planeCrashed.SetActive(false);
		fire.SetActive(false);
		gearSmoke.SetActive(false);
		GetComponent<ConstantForce>().enabled = true;
		GetComponent<AudioSource>().enabled = true;
		myRigidbody.velocity = Vector3.zero;
		transform.rotation = Quaternion.Euler(0, 0, 0);
		deadSound = false;
		crush = false;
		NoUpdate = false;
		// Both samples start at the current height, so the first Yspeed after continuing does not
		// read the jump to the new place as a fall.
		YspeedPre = transform.position.y;
		YspeedNow = transform.position.y;
		yspeed = 0;
	}

	void OnGUI()
	{
		if (!Finish)
		{
			GUI.skin = test;
			// The readout is the x gap to the destination divided by the route's divide: 10000 -
			// 2000 over 8 shows 1000. Once the plane is past the destination it shows 0.
			if ((des.transform.position.x - transform.position.x) / divide > 0)

				destxt.text = ((des.transform.position.x - transform.position.x) / divide).ToString("f0");
			else
				destxt.text = "0";

			GUI.skin = planeButtons;
		}

		if (gearsReady && !Finish && !noGears)
		{
			if (gearsDown)
			{
				Gearsup.SetActive(true);
				Gearsdown.SetActive(false);
			}
			else
			{
				Gearsup.SetActive(false);
				Gearsdown.SetActive(true);
			}
		}
		else if (noGears && !Finish && !noGearsSet)
		{
			AudioSource.PlayClipAtPoint(gearStuck, transform.position);
			wheelcolF.SetActive(true);
			wheelcolR.SetActive(true);
			wheelcolL.SetActive(true);
			noGearsSet = true;

		}

	}
	// a crash on a ground object: the wreck rests at its height
	void CrashOn(float y)
	{
		print("crash");
		planeBody.SetActive(false);
		planeCrashed.SetActive(true);
		// Update's crush branch does the rest of the crash on the next frame.
		crush = true;
		if (!deadSound)
		{
			AudioSource.PlayClipAtPoint(screams, transform.position);
			deadSound = true;
		}
		yCrashVal = y;
	}

	void OnTriggerEnter(Collider col)
	{
		string name = col.gameObject.name;
		if (name == "runwayTakeoff" || name == "runwayLanding")
		{
			CrashOn(0);
		}
		if (name == "Daylight Water" || name == "afterRunway" || name == "beach" || name == "beforeRunway")
		{
			CrashOn(-0.2f);
		}

		// Turbulence freezes Update's gravity choice at its last value for the rest of the flight.
		if (col.gameObject.name == "turb1(Clone)")
		{

			StartTurb1 = true;
			AudioSource.PlayClipAtPoint(turbSound1, transform.position);
			AudioSource.PlayClipAtPoint(turbSound2, transform.position);
		}

	}

	public void GearsUp()
	{
		// Retracting needs takeoff, so it is ignored on the ground. Like GearsDown, it clears
		// gearsReady, and further gear presses do nothing until that flag is set again.
		if (takeoff && gearsReady)
		{
			AudioSource.PlayClipAtPoint(gearsSound, transform.position);
			gearR.GetComponent<Animator>().enabled = true;
			gearL.GetComponent<Animator>().enabled = true;
			gearF.GetComponent<Animator>().enabled = true;
			wheelcolF.SetActive(false);
			wheelcolR.SetActive(false);
			wheelcolL.SetActive(false);
			gearsReady = false;
			gearsDown = false;
		}
	}
	public void GearsDown()
	{
		if (gearsReady)
		{
			// The jam needs a noGears count of 11 or more and a randomNoGears of 2, or an obj of
			// 15, which jams it every time. A jam clears the count, and the gears then stay up.
			if (PlayerPrefs.GetInt("noGears", 0) >= 11 || PlayerPrefs.GetInt("obj", 1) == 15)
			{
				if (randomNoGears == 2 || PlayerPrefs.GetInt("obj", 1) == 15)
				{
					noGears = true;
					PlayerPrefs.SetInt("noGears", 0);
				}
			}
			if (!noGears)
			{

				AudioSource.PlayClipAtPoint(gearsSound, transform.position);
				gearR.GetComponent<Animator>().enabled = true;
				gearL.GetComponent<Animator>().enabled = true;
				gearF.GetComponent<Animator>().enabled = true;
				wheelcolF.SetActive(true);
				wheelcolR.SetActive(true);
				wheelcolL.SetActive(true);
				gearsReady = false;
				gearsDown = true;
			}
		}
	}
	public void FlapsUp()
	{
		AudioSource.PlayClipAtPoint(flapsound, transform.position);
		// FlapsUp switches the flaps on, which raises gravity in Update, and shows the Flapsdown
		// button.
		flapsOn = true;
		Flapsup.SetActive(false);
		Flapsdown.SetActive(true);
	}
	public void FlapsDown()
	{
		AudioSource.PlayClipAtPoint(flapsound, transform.position);
		flapsOn = false;
		Flapsup.SetActive(true);
		Flapsdown.SetActive(false);
	}

	void speedAddFunc()
	{
		// speedAdd never lets the total go under zero: with speed 300 and speedAdd -350 it becomes
		// -300.
		if (-speed >= speedAdd)
		{
			speedAdd =- speed;
		}
		else
		{
			if (speedAdd > 500)
				speedAdd = 500;
			// rotation.z is the quaternion's component, not degrees, so 0.35 is about 41 degrees
			// of nose-up. Steep climbs, or flying above 200, cost 10 a frame and steep dives gain
			// 10.
			if (transform.rotation.z > 0.35 || transform.position.y > 200)
			{
				speedAdd -= 10;
			}
			else if (transform.rotation.z < -0.35)
			{
				speedAdd += 10;
			}
			else if ((transform.rotation.z > 0.015 && transform.rotation.z <= 0.1) || (transform.rotation.z <= -0.015 && transform.rotation.z >= -0.1 && transform.position.y < 200))
			{
				if (speedAdd < 0)
				{
					speedAdd += 2;
					if (speedAdd > 0)
						speedAdd = 0;
				}
				else
				{
					speedAdd -= 2;
					if (speedAdd < 0)
						speedAdd = 0;
				}
			}
			else if ((transform.rotation.z > 0 && transform.rotation.z <= 0.015) || (transform.rotation.z <= 0 && transform.rotation.z >= -0.015 && takeoff) && transform.position.y < 200)
			{
				if (speedAdd < 0)
				{
					speedAdd += 4;
					if (speedAdd > 0)
						speedAdd = 0;
				}
				else
				{
					speedAdd -= 4;
					if (speed + speedAdd < 0)
						speedAdd = 0;
					if (speedAdd < 0)
						speedAdd = 0;
				}
			}
			else if (transform.rotation.z > 0.1 && transform.rotation.z <= 0.25)
			{
				speedAdd -= 3;
			}
			else if (transform.rotation.z < -0.1 && transform.rotation.z >= -0.25)
			{
				speedAdd += 3;
			}
			else if (transform.rotation.z > 0.25 && transform.rotation.z <= 0.35)
			{
				speedAdd -= 6;
			}
			else if (transform.rotation.z < -0.25 && transform.rotation.z >= -0.35)
			{
				speedAdd += 6;
			}
		}
	}

	// on a runway: the takeoff runway (0 to 500) or the route's landing runway, wheels low enough to touch it
	// (the route planes took 0.4 for a finalhight of 0.36)
	bool onRunway()
	{
		return height < finalhight + 0.04f && ((transform.position.x > 0 && transform.position.x < 500) || (transform.position.x > startrunway && transform.position.x < endrunway));
	}

	void GearSmokeFunc()
	{
		if (speed > 0 && onRunway())
		{
			// The smoke sits the route's gearsmoke offset along x from the plane, at a fixed
			// ground height and depth.
			gearSmoke.transform.position = new Vector3(transform.position.x + gearsmoke, -0.1f, 0.1954734f);
			gearSmoke.SetActive(true);
			if (!noGears)
			{
				shadow.SetActive(true);
			}
			else
			{
				shadow.SetActive(false);
			}
			// A touchdown faster than 0.04 a frame crashes the plane, or faster than 0.025 on its
			// belly. GearSmokeFunc runs before Yspeed, so it reads the previous frame's drop.
			if (!noGears)
			{
				if (yspeed > 0.04f)
				{
					crush = true;
				}
			}
			else
			{
				if(yspeed>0.025f)
					crush = true;
			}
		}
		else
		{
			gearSmoke.SetActive(false);
		}
	}
	void Yspeed()
	{
		// After each pass YspeedPre equals YspeedNow, so this test holds on every frame. A fall
		// from 1.00 to 0.97 gives 0.03, and a climb gives 0.
		if (YspeedPre >= YspeedNow)
		{
			YspeedNow = transform.position.y;
			if (YspeedPre - YspeedNow < 0 || YspeedNow > YspeedPre)
			{
				yspeed = 0;
			}
			else
			{
				yspeed = YspeedPre - YspeedNow;
			}
			YspeedPre = YspeedNow;
			print(yspeed);
		}
	}


	void Update () {
		// After a crash, each frame only holds the wreck at yCrashVal, level.
		if (NoUpdate == true)
		{
			transform.position = new Vector3(transform.position.x, yCrashVal, transform.position.z);
			transform.rotation = Quaternion.Euler(0, 0, 0);
		}
		else if (crush == true)
		{
			// Runs once: setting NoUpdate below sends later frames to the branch above, so the
			// boom and fire are not repeated.
			GetComponent<ConstantForce>().enabled = false;
			transform.position = new Vector3(transform.position.x, yCrashVal, transform.position.z);
			GetComponent<AudioSource>().enabled = false;
			transform.rotation = Quaternion.Euler(0, 0, 0);
			fire.SetActive(true);
			AudioSource.PlayClipAtPoint(boom, transform.position);
			NoUpdate = true;
			speed = 0;
			speedAdd = 0;
		}

		else
		{
			// The altimeter shows three times the world height.
			alt.text = (transform.position.y*3).ToString("f0");
			if (speed < 0)
			{
				speed = 0;
			}

			// the throttle's first move starts the engine
			if (firsttimemove && speed > 0)
			{
				firsttimemove = false;
				GetComponent<AudioSource>().Play();
			}

			speedAddFunc();
			GearSmokeFunc();
			Yspeed();

			// below the route's minimum speed the plane sinks (the route planes: 520 for a minspeed of 550)
			if (StartTurb1 == false)
			{
				// Flaps make sinking faster: gravity 30 instead of 20.
				if (speed + speedAdd < minspeed - 30)
				{
					gravity = 20;
					if (flapsOn)
					{
						gravity = 30;
					}
				}
				else
				{
					// Rain between heights 3 and 40 draws a new gravity every frame, heavier with
					// flaps on.
					if (transform.position.y < 40 && transform.position.y >3 && rainning)
					{
						if (!flapsOn)
						{
							randomGrav = UnityEngine.Random.Range(2.5f, 7);
							gravity = randomGrav;
						}
						else
						{
							randomGrav = UnityEngine.Random.Range(7, 9.5f);
							gravity = randomGrav;
						}

					}
					else
					{
						gravity = 2.5f;
						if (flapsOn)
						{
							gravity = 4;
						}
					}

				}
			}
			// relativeForce pushes along the plane's own x, so the nose's pitch steers the thrust.
			// Gravity is a world force straight down.
			GetComponent<ConstantForce>().relativeForce = new Vector3((speed + speedAdd) * Time.deltaTime, 0, 0);
			GetComponent<ConstantForce>().force = new Vector3(0, -gravity, 0);
			height = transform.position.y;
			if (height > 3 && height < 40)
			{
				planeBody.GetComponent<Animator>().enabled = true;
			}
			if (height > 0.5)
			{
				takeoff = true;
			}
			// Touching a runway after flying ends takeoff, so GearsUp is refused again until the
			// plane is above 0.5.
			if (takeoff && onRunway())
			{
				if (!noGears)
				{
					AudioSource.PlayClipAtPoint(tires, transform.position);
				}
				takeoff = false;
			}

			// on a runway below rotation speed the nose stays level (the route planes: 500 for a minspeed of 550)
			if (speed + speedAdd < minspeed - 50 && onRunway())
			{
				transform.rotation = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, 0);
			}
		}
	}
}
