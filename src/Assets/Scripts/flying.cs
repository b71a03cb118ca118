/*
 * Drives a ConstantForce-based flyer each frame. The W and S keys raise or lower a forward thrust
 * value, and the Yaw, Vertical and Horizontal axes set torque about the body's axes. An upward
 * world force shrinks as speed grows. Start must run before Update so that savedGravity holds the
 * configured gravity that Update lowers.
 */
using UnityEngine;
using System.Security.Cryptography;

public class flying : MonoBehaviour {
    public float speed ;
    public float minSpeed;
    public float tourqe = 10;
    public float gravity = 100;
    public float savedGravity;
    public float accelerate = 2;
    public float maxSpeed = 1200;

    void Start () {
        savedGravity = gravity;
    }
	
	
	void Update () {
	    // The clamps run before the key checks, so speed can pass maxSpeed by one accelerate step
	    // for a frame: at 1200 with W held, 1202 is applied this frame and clamped back next
	    // frame.
	    if (speed >= maxSpeed) speed = maxSpeed;
        if (speed <= minSpeed) speed = minSpeed; 
        if (Input.GetKey("w")) speed = speed + 1 * accelerate;
        if (Input.GetKey("s")) speed = speed -1 * accelerate;
        

        GetComponent<ConstantForce>().relativeForce = new Vector3(0, 0, speed* Time.deltaTime);
        GetComponent<ConstantForce>().relativeTorque = new Vector3(0, Input.GetAxis("Yaw") * tourqe * 2 * Time.deltaTime, 0);
        GetComponent<ConstantForce>().relativeTorque += new Vector3(Input.GetAxis("Vertical") * tourqe * Time.deltaTime , 0, 0);
        GetComponent<ConstantForce>().relativeTorque += new Vector3(0, 0, Input.GetAxis("Horizontal") * tourqe * Time.deltaTime);


        // With savedGravity 100 and speed 40, gravity is 60 and the y force is 0.6; any speed at
        // or above savedGravity gives no upward force.
        gravity = savedGravity - speed;
        if (gravity < 0) gravity = 0;
        GetComponent<ConstantForce>().force = new Vector3(0, gravity / 100, 0);

	
	
	
	}
}
