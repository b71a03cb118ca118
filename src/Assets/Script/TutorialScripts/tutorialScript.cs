/*
 * Shows pilot hint objects one after another as the plane speeds up and moves along x. Each
 * pilotDestroy entry latches one step so it fires once. pilots needs at least 11 entries and
 * pilotDestroy at least 9.
 */
using UnityEngine;

public class tutorialScript : MonoBehaviour {

	public GameObject[] pilots;

	public bool[] pilotDestroy;
	public int pilotNum;

	public GameObject plane;
	plane planeScript;

	void Start () {
		planeScript = GameObject.Find ("Cube").GetComponent<plane> ();
	}
	
	void Update () {
		// Passing speed 695 replaces hint 1 with hint 2. Flag 2 is set too but is not checked
		// anywhere here.
		if (planeScript.speed > 695 && pilotDestroy [1] == false) {
			Destroy (pilots [1], 0);
			pilots [2].SetActive (true);
			pilotDestroy [1] = true;
			pilotDestroy [2] = true;
		}
		// The steps at x 100, 1000 and 2000 also require takeoff. The later ones depend only on
		// position.
		if (planeScript.takeoff == true) {
			if (plane.transform.position.x > 100 && pilotDestroy [3] == false) {
				pilots [3].SetActive (true);
				Destroy (pilots [2], 0);
				pilotDestroy [3] = true;
			}
		}

		if (planeScript.takeoff == true) {
			if (plane.transform.position.x > 1000 && pilotDestroy [4] == false) {
				pilots [5].SetActive (true);
				pilotDestroy [4] = true;
			}
		}
		if (planeScript.takeoff == true) {
			if (plane.transform.position.x > 2000 && pilotDestroy [5] == false) {
				pilots [6].SetActive (true);
				pilotDestroy [5] = true;
			}
		}
		if (plane.transform.position.x > 3400 && pilotDestroy [6] == false) {
			pilots [7].SetActive (true);
			pilotDestroy [6] = true;
		}		
		if (plane.transform.position.x > 4500 && pilotDestroy [7] == false) {
			pilots [8].SetActive (true);
			pilotDestroy [7] = true;
		}	
		if (plane.transform.position.x > 5288 && pilotDestroy [8] == false) {
			pilots [10].SetActive (true);
			pilotDestroy [8] = true;
		}	
	}
}
