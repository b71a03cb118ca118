/*
 * Keeps a guide arrow 6 units ahead of the plane, marking a target height. The target is 45 by
 * default, 7 above the turbulence object while turbulence is active, and 4, 2.5 and 0.4 over
 * successive ranges beyond x 11884. After a crash it is parked 55.5 above the plane.
 */
using UnityEngine;

public class usa_dubai_arrow : MonoBehaviour {

	public usa_dubai_plane planeScript;
	public usa_dubai_turb turbScript;
	public GameObject plane;
	float height;
	// Use this for initialization
	void Start () {
		planeScript = GameObject.Find ("Cube").GetComponent<usa_dubai_plane> ();
		turbScript = GameObject.Find ("Main Camera").GetComponent<usa_dubai_turb> ();
		height = 45;
	}
	
	// Update is called once per frame
	void Update () {
		if (planeScript.crush == true) {
			transform.position = new Vector3 (plane.transform.position.x + 6, plane.transform.position.y + 55.5f, transform.position.z);
		} else {
			// If turbulence is active but the turb reference is missing, height keeps its previous
			// value.
			if (turbScript.turbActive == true) {
				if (turbScript.turb) {
					height = turbScript.turb.transform.position.y + 7;
				}
			} else {
				height = 45;
			}
			// These range checks run after the turbulence check, so they override it. At exactly x
			// 13384 the first range applies, giving 4.
			if (plane.transform.position.x > 11884) {
				if (plane.transform.position.x <= 13384) {
					height = 4;
				}
			}
			if (plane.transform.position.x > 13384) {
				if (plane.transform.position.x <= 14224) {
					height = 2.5f;
				}
			}
			if (plane.transform.position.x > 14224) {
				height = 0.4f;
			}
			// Inside the band from height-3.8 to height+4, the arrow sits on the target. Otherwise
			// it is offset toward the target. With height 45: plane y 46 puts the arrow at 45,
			// while plane y 50 puts it at 47.
			if (plane.transform.position.y < height + 4 && plane.transform.position.y > height - 3.8f) {
				transform.position = new Vector3 (plane.transform.position.x + 6, height, transform.position.z);
			} else if (plane.transform.position.y < height) {
				transform.position = new Vector3 (plane.transform.position.x + 6, plane.transform.position.y + 4.5f, transform.position.z);
			}  else if (plane.transform.position.y > height) {
				transform.position = new Vector3 (plane.transform.position.x + 6, plane.transform.position.y - 3, transform.position.z);
			}
		}
	}
}
