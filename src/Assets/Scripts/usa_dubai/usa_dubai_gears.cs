using UnityEngine;

public class usa_dubai_gears : MonoBehaviour {

	usa_dubai_plane PlaneScript;
	// Use this for initialization
	void Start () {
		PlaneScript = GameObject.Find ("Cube").GetComponent<usa_dubai_plane> ();
	}
	/// <summary>
	/// Stops the gear Animator and flags gearsReady on the plane.
	/// </summary>
	void pos1() {
		GetComponent<Animator> ().enabled = false;
		PlaneScript.gearsReady = true;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
