/*
 * Once pos1 runs, the gear Animator is switched off and the shared plane script's gearsReady flag
 * is set.
 */
using UnityEngine;

public class israel_russia_gears : MonoBehaviour {
	
	plane PlaneScript;

	
	void Start () {
		PlaneScript = GameObject.Find("Cube").GetComponent<plane>();
	}
	
	void pos1()
	{
		GetComponent<Animator>().enabled = false;
		PlaneScript.gearsReady = true;
	}
	
	void Update () {
	
	}
}
