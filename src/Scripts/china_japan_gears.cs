using UnityEngine;

public class china_japan_gears : MonoBehaviour {

	private china_japan_plane PlaneScript;
	// Use this for initialization
	void Start () {
	
		PlaneScript = GameObject.Find ("Cube").GetComponent<china_japan_plane>();
	
	}

	/// <summary>
	/// Freezes the gear animation and sets gearsReady on china_japan_plane.
	/// </summary>
	void pos1(){
		
		
		GetComponent<Animator>().enabled = false;
		
		PlaneScript.gearsReady = true;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
