using UnityEngine;

public class usa_france_gear : MonoBehaviour {
	private usa_france_plane PlaneScript;
	
	// Use this for initialization
	void Start () {
		// This needs a scene object named "Cube" that carries usa_france_plane.
		PlaneScript = GameObject.Find("Cube").GetComponent<usa_france_plane>();
	}
	
	void pos1(){
		// Stopping the Animator holds the gear in its final pose, and gearsReady tells the plane
		// the gear is down.
		GetComponent<Animator>().enabled = false;
		PlaneScript.gearsReady = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
