/*
 * Draws the fuel gauge beside the plane and turns its needle by remaining distance d, which is the
 * destination x plus 600 minus the plane x. At d ≤ 0 the needle pins at -170, noFuel is set,
 * engine audio is disabled and engineOff plays once.
 */
using UnityEngine;

public class usa_dubai_fuel : MonoBehaviour {

	public GameObject plane;
	public GameObject needle;
	public float angle;
	usa_dubai_plane planeScript;
	float precent;
	bool SoundActive;
	public AudioClip engineOff;
	// Use this for initialization
	void Start () {
		planeScript = GameObject.Find ("Cube").GetComponent<usa_dubai_plane> ();
		angle = 170.0f;
	}
	
	// Update is called once per frame
	void Update () {
		if (planeScript.Finish == false && planeScript.crush == false) {
			transform.position = new Vector3 (plane.transform.position.x - 2.7f, plane.transform.position.y + 5.7f, transform.position.z);
		} else {
			transform.position = new Vector3 (plane.transform.position.x - 4.5f, plane.transform.position.y + 55.5f, transform.position.z);
		}
		// For d ≥ 7150 the angle is 170·(d−7150)/7150: d 14300 gives 170 and d 7150 gives 0. Below
		// that it is −(170 − 170·d/7150): d 3575 gives −85.
		if (planeScript.des.transform.position.x + 600 - plane.transform.position.x >= 7150) {
			precent = (planeScript.des.transform.position.x + 600 - plane.transform.position.x - 7150) / 7150;
			angle = 170 * precent;
		}
		else if (planeScript.des.transform.position.x + 600 - plane.transform.position.x > 0) {
			precent = (planeScript.des.transform.position.x + 600 - plane.transform.position.x) / 7150;
			angle = 170 * precent;
			angle = 170 - angle;
			angle = angle * (-1);
		} else {
			angle = -170;
			planeScript.noFuel = true;
			plane.GetComponent<AudioSource> ().enabled = false;
			// SoundActive ensures the engine-off clip plays once, even though this branch runs
			// every frame.
			if (SoundActive == false) {
				AudioSource.PlayClipAtPoint (engineOff, transform.position);
				SoundActive = true;
			}
		}
		needle.transform.rotation = Quaternion.Euler (0, 0, angle);
	}
}
