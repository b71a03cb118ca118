/*
 * Flies a plane from mouse and arrow-key input. Update turns mouse buttons into speed and engine
 * pitch, and turns arrow keys into rolls that only work above set speeds. It then feeds the speed
 * into a ConstantForce along the plane's local x, plus a steady downward force. OnTriggerEnter
 * sets crush when the plane touches an object named "Daylight Water" or "runwayTakeoff". From then
 * on, Update pins the plane's y to a stored height, turns off thrust and sound, shows fire and
 * returns early. OnGUI draws the altitude and the x distance to des each frame.
 */
using UnityEngine;

public class c47 : MonoBehaviour {

	public float speed;
	public float tourqe;
	public float height;
	public float gravity;
	public float Savedgravity;
	/// <summary>
	/// Height the plane is clamped to every frame after a crash; set together with crush in
	/// OnTriggerEnter.
	/// </summary>
	private float yCrashVal;
	
	public GameObject planeBody;
	public GameObject des;
	
	public bool crush;
	public bool takeoff;
	public bool noDown;
	
	public GameObject fire;
	void Start () {
		this.speed = 0f;
		gravity = 7f;
		tourqe = 2f;
		
		crush = false;
		
		GetComponent<AudioSource>().pitch = 0.5f;
		GetComponent<AudioSource>().dopplerLevel = 0f;
		fire.SetActive (false);
		planeBody.GetComponent<Animator>().enabled = false;
		GetComponent<Rigidbody>().useGravity = true;

	}
	void OnGUI () {
		Rect rect = new Rect(Screen.width*0.1f, Screen.height*0.1f , 1000, 1000);
		GUI.Label(rect, "Altitude: "+transform.position.y.ToString("f0")+" feet" );
		rect = new Rect(Screen.width*0.1f, Screen.height*0.14f , 1000, 1000);
		GUI.Label(rect, "Destanation: "+((des.transform.position.x-transform.position.x).ToString("f0"))+" miles" );
		
		}
	
	void OnTriggerEnter(Collider col)
	{
		
		if(col.gameObject.name == "Daylight Water"){
			
			print("dead");
			crush = true;
			yCrashVal = -1;
		}
		if(col.gameObject.name == "runwayTakeoff"){
			
			print("crash");
			crush = true;
			yCrashVal = 0.7377973f;
		}
		
	}
	// Update is called once per frame
	void Update () {
		
		if(crush){
			
		GetComponent<ConstantForce>().enabled = false;
		transform.position = new Vector3(transform.position.x,  yCrashVal, transform.position.z);
			
		GetComponent<AudioSource>().enabled = false;
		fire.SetActive (true);
			return;
		}
		
		
		// Rigidbody gravity is switched off here and never switched back on in this class, so
		// above speed 300 the only downward pull is the ConstantForce's -gravity.
		if(speed > 300){
			
		GetComponent<Rigidbody>().useGravity = false;
		
		}
		
		if(Input.GetMouseButton (0)){
			
				
			if(speed < 3000){
			// Speed moves in steps of 10 from 0, so it stops at exactly 3000 (2990 -> 3000, then
			// the check fails).
			speed = speed + 10;
			
			}
		
			if(GetComponent<AudioSource>().pitch <= 1.3f){
				// Adds about 0.16 per second at 60 frames per second, from the starting 0.5 up to
				// just past 1.3.
				GetComponent<AudioSource>().pitch = GetComponent<AudioSource>().pitch + (0.16f/60f);
				GetComponent<AudioSource>().dopplerLevel = 0f;
			}
		}
		
		if(Input.GetMouseButton (1)){

		if(speed > 0){
			speed = speed -10;
			}
			
		if(GetComponent<AudioSource>().pitch > 0.5f){
			GetComponent<AudioSource>().pitch = GetComponent<AudioSource>().pitch - (0.16f/60f);
			GetComponent<AudioSource>().dopplerLevel = 0f;
		}
		}
		
		if(Input.GetKey ("right")){
		
			if(speed > 300){
				transform.Rotate(Vector3.back * Time.deltaTime*10);
			}
		
		}
		if(Input.GetKey ("left")){
		
			if(speed > 600){
				transform.Rotate(Vector3.forward * Time.deltaTime*10);
			}
		noDown = true;
		}
		
		// relativeForce acts in the plane's local axes and is scaled by frame time: speed 3000 at
		// 60 fps gives 50 along local x.
		GetComponent<ConstantForce>().relativeForce = new Vector3(speed * Time.deltaTime,0f,0f);
		GetComponent<ConstantForce>().force = new Vector3(0f,-gravity,0f);
		height = transform.position.y;
		// Crossing y = 3 sets takeoff and starts the body animation; neither is reset in this
		// class.
		if(height > 3){
		
			takeoff = true;
			planeBody.GetComponent<Animator>().enabled = true;
		}
		
	}
	
}
