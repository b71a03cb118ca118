/*
 * Flies a side-scrolling plane with a ConstantForce. Each Update reads height and pitch, changes
 * the pitch-driven bonus speedAdd, checks runway contact and sink rate, then sets a local forward
 * push and a world downward gravity. Trigger hits on named scene objects set crush. The next
 * Update then pins the wreck at yCrashVal, shows fire and sets NoUpdate, so later frames only hold
 * it in place. Other scripts find this component on the object named "Cube" and write speed,
 * gravity and StartTurb1 directly.
 */
using UnityEngine;

public class china_japan_plane : MonoBehaviour {


	public float speed;
	public float tourqe;
	public float height;
	public float gravity;
	public float randomGrav;
	/// <summary>
	/// Holds 1 or 2, because Start uses the int overload of Random.Range, whose upper bound is
	/// exclusive. GearsDown can only jam the gear when it is 2.
	/// </summary>
	private float randomNoGears;
	/// <summary>
	/// Height the wreck is pinned at after a crash, chosen by the trigger that caused the crash.
	/// </summary>
	private float yCrashVal;
	private float realSpeed;

	//Yspeed Var
	private float YspeedPre;
	/// <summary>
	/// Yspeed keeps the previous and current y so it can measure how far the plane dropped between
	/// samples.
	/// </summary>
	private float YspeedNow;
	public float yspeed;

	/// <summary>
	/// Pitch-driven bonus added to speed for the forward force. speedAddFunc changes it every frame
	/// and holds speed + speedAdd at zero or above.
	/// </summary>
	public float speedAdd;
	public bool crush;
	public bool takeoff;
	public bool noDown;
	public bool noFuel;
	/// <summary>
	/// Set once the crash has been handled, so each later Update only re-pins position and
	/// rotation.
	/// </summary>
	private bool NoUpdate;
	private bool flapsOn;
	public bool gearsDown;
	public bool noGears;
	public bool paused;
	/// <summary>
	/// Keeps the jammed-gear handling in OnGUI to a single run.
	/// </summary>
	private bool noGearsSet;
	private bool deadSound;
	/// <summary>
	/// Cleared when a gear animation starts, which blocks further GearsUp and GearsDown calls until
	/// it is set again.
	/// </summary>
	public bool gearsReady;
	public bool Finish;
	public bool StartTurb1;
	public bool rainning;
	public bool noControl;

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
	public  AudioClip turbSound2;
	public AudioClip gearStuck;


	public GUISkin test;
	public GUISkin planeButtons;

	public TextMesh alt;
	public GameObject Gearsup;
	public GameObject Gearsdown;
	public GameObject Flapsup;
	public GameObject Flapsdown;

	public UnityEngine.UI.Text destxt;
	// Use this for initialization
	void Start () {
		speed = 0;
		gravity = 2.5f;
		tourqe = 2;
		crush = false;
		GetComponent<AudioSource>().pitch = 0.5f;
		GetComponent<AudioSource>().dopplerLevel = 0;
		fire.SetActive (false);
		planeBody.GetComponent <Animator>().enabled = false;
		gearsDown = true;
		gearsReady = true;
		// Rolled once per flight, so the chance of a gear jam is fixed for the whole run.
		randomNoGears = Random.Range (1, 3);
	}

	void OnGUI(){
		if (!Finish) {	
			GUI.skin = test;
			// The remaining distance is the x gap to des divided by 4, shown with no decimals. For
			// example, a gap of 1000 shows "250". Once the plane passes des, it shows "0".
			if (((des.transform.position.x-transform.position.x)/4)>0) {	
				destxt.text = ((des.transform.position.x-transform.position.x)/4).ToString("f0");
			} else {
				destxt.text = "0";
			}
			GUI.skin = planeButtons;
				
		}
		// While the gear can move, the button for the opposite action is shown: gear down shows
		// the raise button.
		if (gearsReady && !Finish && !noGears) {
			if(gearsDown){
				Gearsup.SetActive(true);
				Gearsdown.SetActive(false);
			}
			else{
				Gearsup.SetActive(false);
				Gearsdown.SetActive(true);
			}
		}

		else if (noGears && !Finish && !noGearsSet) {
			// With the gear jammed, this plays the stuck sound and enables the wheel colliders
			// anyway. noGearsSet makes it happen only once.
			AudioSource.PlayClipAtPoint(gearStuck,transform.position);
			wheelcolF.SetActive(true); 
			wheelcolR.SetActive(true); 
			wheelcolL.SetActive(true);
			noGearsSet = true;
		}
	
	}
	
	void  OnTriggerEnter ( Collider col  )
	{
		// Each named ground object counts as a crash. The body swaps to the wreck model, deadSound
		// lets the screams play only once, and yCrashVal is set to -0.2 for water, beach,
		// before-runway and after-runway, or 0 for the two runway triggers.
		if (col.gameObject.name=="Daylight Water"){
			print("dead");
			planeBody.SetActive(false);
			planeCrashed.SetActive(true);
			crush = true;
			if(!deadSound){
				AudioSource.PlayClipAtPoint(screams, transform.position);
				deadSound = true;
			}
			yCrashVal = -0.2f;
		}
		
		if (col.gameObject.name=="runwayTakeoff"){	
			print("crash");
			planeBody.SetActive(false);
			planeCrashed.SetActive(true);
			crush = true;
			if(!deadSound){
				AudioSource.PlayClipAtPoint(screams, transform.position);
				deadSound = true;
			}
			yCrashVal = 0;
		}
		
		if (col.gameObject.name=="runwayLanding"){	
			print("crash");
			planeBody.SetActive(false);
			planeCrashed.SetActive(true);
			crush = true;
			if(!deadSound){
				AudioSource.PlayClipAtPoint(screams, transform.position);
				deadSound = true;
			}
			yCrashVal = 0;
		}
		
		if (col.gameObject.name=="afterRunway" || col.gameObject.name == "beach"){	
			print("crash");
			planeBody.SetActive(false);
			planeCrashed.SetActive(true);
			crush = true;
			if(!deadSound){
				AudioSource.PlayClipAtPoint(screams, transform.position);
				deadSound = true;
			}
			yCrashVal = -0.2f;
		}
		
		if (col.gameObject.name=="beforeRunway"){
			print("crash");
			planeBody.SetActive(false);
			planeCrashed.SetActive(true);
			crush = true;
			if(!deadSound){
				AudioSource.PlayClipAtPoint(screams, transform.position);
				deadSound = true;
			}
			yCrashVal = -0.2f;
		}

		// Entering a spawned turbulence cloud sets StartTurb1. While it is set, Update stops
		// resetting gravity, and china_japan_turb keeps adding to it.
		if (col.gameObject.name=="turb1(Clone)"){
			StartTurb1 = true;
			AudioSource.PlayClipAtPoint(turbSound1, transform.position);
			AudioSource.PlayClipAtPoint(turbSound2, transform.position);
		}

	}

		public void GearsUp(){

		// Raising the gear needs takeoff, which is true once height has passed 0.5, and no gear
		// animation in progress. It disables the wheel colliders.
		if (takeoff && gearsReady){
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

	public void GearsDown(){

		if (gearsReady){
			// Once the PlayerPrefs "noGears" counter reaches 11 and randomNoGears is 2, the gear
			// jams and the counter resets to 0. For example, counter 11 with a roll of 2 sets
			// noGears, nothing animates, and OnGUI then handles the jam.
			if(PlayerPrefs.GetInt("noGears",0)>=11 && randomNoGears == 2){
				noGears = true;
				PlayerPrefs.SetInt("noGears",0);
			}
			if(!noGears){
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

	public void FlapsUp(){
		AudioSource.PlayClipAtPoint(flapsound, transform.position);
		// flapsOn raises gravity in Update: 20 becomes 30 at low speed, and 2.5 becomes 4 at
		// cruise.
		flapsOn = true;
		Flapsup.SetActive(false);
		Flapsdown.SetActive(true);
	}

	public void FlapsDown(){
		AudioSource.PlayClipAtPoint(flapsound, transform.position);
		flapsOn = false;
		Flapsup.SetActive(true);
		Flapsdown.SetActive(false);
	}

	/// <summary>
	/// Pitch is read from rotation.z, the quaternion component, not degrees, so ±0.35 is about
	/// ±41°. Positive z lowers speedAdd and negative z raises it, in bands checked from steepest to
	/// flattest.
	/// </summary>
	void speedAddFunc(){

		// If speedAdd would cancel all of speed (speed + speedAdd ≤ 0), it is set to -speed so the
		// total is exactly zero, and the rest of this frame's change is skipped.
		if(-speed>= speedAdd){
			speedAdd = -speed;
			return;
		}

		// The cap is applied before this frame's change, so speedAdd can end a frame at up to 510.
		if (speedAdd > 500) {
			speedAdd = 500;	
		}
		/*=====DECENT=====*/
		if (transform.rotation.z>0.35 || transform.position.y >200) {
			speedAdd-= 10;			
		}

		/*=====CLIMB=====*/		
		else if (transform.rotation.z<-0.35) {
			speedAdd+= 10;	
		}
	
		else if(transform.rotation.z>0.015 && transform.rotation.z<=0.1 || transform.rotation.z<=-0.015 && transform.rotation.z>=-0.1 && transform.position.y <200){
			if(speedAdd<0){
				speedAdd= speedAdd+2;
				if(speedAdd>0){
					speedAdd = 0;
				}
			}else{
				speedAdd= speedAdd-2;
				if(speedAdd<0){
					speedAdd = 0;
				}
			}
			
		}
		
		else if(transform.rotation.z>0 && transform.rotation.z<=0.015 || transform.rotation.z<=0 && transform.rotation.z>=-0.015 && takeoff && transform.position.y <200){
			if(speedAdd<0){
				speedAdd= speedAdd+4;
				if(speedAdd>0){
					speedAdd = 0;
				}
			}else{
				speedAdd= speedAdd-4;
				// This also zeroes speedAdd when the total would go negative.
				if(speed+speedAdd<0){
					speedAdd = 0;
				}
				else if(speedAdd<0){
					speedAdd = 0;
				}
			}
			
		}
	
		else if(transform.rotation.z>0.1 && transform.rotation.z<=0.25){
			// In the steeper bands, speedAdd changes by 3 for |z| from 0.1 to 0.25 and by 6 for
			// |z| from 0.25 to 0.35.
			speedAdd= speedAdd-3;
		}
		
		else if(transform.rotation.z<-0.1 && transform.rotation.z>=-0.25){
			speedAdd= speedAdd+3;
		}
		else if(transform.rotation.z>0.25 && transform.rotation.z<=0.35){
			speedAdd= speedAdd-6;
		}
		else if(transform.rotation.z<-0.25 && transform.rotation.z>=-0.35){
			speedAdd= speedAdd+6;
		}
	}	

	void GearSmokeFunc(){
		// Ground contact means moving, height under 0.4, and x inside one of two strips, 0–500 or
		// 3730–4269.975. Update uses the same strips for touchdown. The smoke is placed one unit
		// ahead at ground level.
		if ((speed > 0 && height<0.4 && (transform.position.x > 0 && transform.position.x < 500)) || (speed > 0 && height<0.4 && (transform.position.x > 3730 && transform.position.x < 4269.975f))){
			gearSmoke.transform.position = new Vector3(transform.position.x+1, -0.1f, 0.1954734f);
			gearSmoke.SetActive(true);
			if (!noGears)
			{shadow.SetActive(true);}
			else
			{shadow.SetActive(false);}
			// A hard touchdown crashes the plane: a sink above 0.04 with gear, or above 0.025
			// without. yspeed still holds the previous frame's value, because Update calls Yspeed
			// after this method.
			if(!noGears){if (yspeed > 0.04){crush=true;}}else{if (yspeed > 0.025){crush=true;}}
				
		}
		else {gearSmoke.SetActive(false);}
	} 

	void Yspeed() {
		// yspeed is the drop in y since the last sample and is zero when climbing. For example,
		// going from 10.00 to 9.97 gives 0.03.
		if (YspeedPre >= YspeedNow) {
		YspeedNow = transform.position.y; //Present height
		if(YspeedPre-YspeedNow<0)
			{yspeed = 0;}
		else if(YspeedNow>YspeedPre)
			{yspeed = 0;}
		else
			{yspeed = (YspeedPre-YspeedNow);} //Check global decending speed
		
		YspeedPre = YspeedNow;
		print(yspeed);
		}
	}

	void Update () {	

		// After a crash, every frame holds the wreck at yCrashVal with a level rotation.
		if (NoUpdate) {

			transform.position = new Vector3(transform.position.x, yCrashVal, transform.position.z);
			transform.rotation = Quaternion.Euler(0, 0, 0);
			
		} else {
			// This crash branch runs once. It disables the force and engine audio, shows fire and
			// plays the boom, and NoUpdate stops it from repeating.
			if (crush) {
				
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

			else {	
				
				// The altitude readout is y × 3; for example, y 15 shows "45".
				alt.text = (transform.position.y*3).ToString("f0");

				if (speed<0) {
					speed = 0;
				}

				// The order matters: adjust speedAdd, test ground contact against the last sink
				// rate, then sample the new sink rate.
				speedAddFunc();	

				GearSmokeFunc();

				Yspeed();
				
				// Gravity is set here unless turbulence is running. Below a combined 520 it is a
				// heavy 20 (30 with flaps). At speed it is 2.5 (4 with flaps), or a random 2.5–7
				// (7–9.5 with flaps) between y 3 and 40 while rainning.
				if(!StartTurb1){
					if(speed + speedAdd < 520){
						gravity = 20;
						if(flapsOn){gravity = 30;}
					}
					
					else{
						if(transform.position.y < 40 && transform.position.y > 3 && rainning){
							if(!flapsOn){
							randomGrav = Random.Range(2.5f, 7);
							gravity = randomGrav;}
							else{
							randomGrav = Random.Range(7f, 9.5f);
							gravity = randomGrav;}
						}
						else{
						gravity = 2.5f;
						if(flapsOn){gravity = 4;}
						}
					}
				}
				
				// The forward push is a relative force, so it follows the plane's pitch. It scales
				// with fixedDeltaTime; for example, a total of 600 × 0.02 gives 12.
				GetComponent<ConstantForce>().relativeForce = new Vector3((speed + speedAdd)*Time.fixedDeltaTime, 0, 0);
				
				GetComponent<ConstantForce>().force = new Vector3(0, -gravity, 0);
				
				height = transform.position.y;



				// The body animator is enabled only inside the 3–40 height band.
				if (height > 3 && height <40){
					planeBody.GetComponent<Animator>().enabled = true;					
				}

				// takeoff is set above 0.5 and cleared on touchdown in a runway strip, with a tire
				// sound only if the gear works.
				if (height > 0.5){
					takeoff = true;
				}

				if ((takeoff && height<0.4 && (transform.position.x > 0 && transform.position.x < 500)) || (takeoff && height<0.4 && (transform.position.x > 3730 && transform.position.x < 4269.975f))){
					if(!noGears)
					{AudioSource.PlayClipAtPoint(tires, transform.position);}
					takeoff = false;
				}

				if ((speed + speedAdd<500 && height<0.4 && (transform.position.x > 0 && transform.position.x < 500)) || (speed + speedAdd<500 && height<0.4 && (transform.position.x > 3730 && transform.position.x < 4269.975f))){
					// Below a combined 500 on a runway strip, the z rotation is zeroed so the
					// plane sits level.
					transform.rotation = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, 0);
				}
				
			}
			
		}	
	}
}
