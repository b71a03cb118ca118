/*
 * Slows the plane while a touch is on this GUITexture, unless the game is paused, finished or has
 * control locked. Each touching finger applies the step, so two fingers remove 10 speed per frame.
 */
using UnityEngine;

public class usa_dubai_down : MonoBehaviour {

	usa_dubai_plane planeScript;
	public GameObject plane;

	// Use this for initialization
	void Start () {
		planeScript = GameObject.Find ("Cube").GetComponent<usa_dubai_plane> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touches.Length > 0) {
			for(int i = 0; i < Input.touchCount; i++) {
				if (planeScript.paused == false) {
					if (GetComponent<GUITexture> ().HitTest (Input.GetTouch (i).position) && planeScript.Finish == false && planeScript.noControl == false) {
						// The guard tests speed plus speedAdd, so the last step can still take
						// speed itself below zero.
						if (planeScript.speed + planeScript.speedAdd > 0) {
							planeScript.speed = planeScript.speed - 5;
						}
						// The engine pitch drops by 1/300 per touch per frame and stops once it is
						// no longer above 0.5.
						if (this.plane.GetComponent<AudioSource> ().pitch > 0.5f) {
							this.plane.GetComponent<AudioSource> ().pitch -= 1.0f / 300.0f; 
							this.plane.GetComponent<AudioSource> ().dopplerLevel = 0;
						}
					}
				}
			}
		}
	}
}
