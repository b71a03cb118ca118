using UnityEngine;

public class israel_russia_gears : MonoBehaviour {
	
	israel_russia_plane PlaneScript;

	
	void Start () {
		PlaneScript = GameObject.Find("Cube").GetComponent<israel_russia_plane>();
	}
	
	void pos1()
	{
		GetComponent<Animator>().enabled = false;
		PlaneScript.gearsReady = true;
	}
	
	void Update () {
	
	}
}
