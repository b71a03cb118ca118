/*
 * Scrolls parallax layers for the flight. While the game is unpaused and speed is over 200, pos
 * drops by 0.005 each frame. Each layer's texture offset is pos divided by a different factor, so
 * distant layers drift slower. The first background and foreground follow the plane until x 1000
 * and sink out of view from x 600. The second pair follows throughout and rises into view from x
 * 13384. The sky tracks the plane's altitude above height 25.
 */
using UnityEngine;

public class usa_dubai_backgrounds : MonoBehaviour {

	public usa_dubai_plane planeScript;
	public GameObject plane;
	public GameObject forground1;
	public GameObject forground2;
	public GameObject background1;
	public GameObject background2;
	public GameObject sky;
	float pos;
	float speed = 0.005f;
	/// <summary>
	/// Each flag starts true and is cleared once its layer passes its end y, so the sink or rise
	/// stops and never restarts.
	/// </summary>
	bool background1active = true;
	bool forground1active = true;
	bool background2active = true;
	bool forground2active = true;
	// Use this for initialization
	void Start () {
		planeScript = GameObject.Find ("Cube").GetComponent<usa_dubai_plane> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (!planeScript.paused) {
			if (planeScript.speed > 200) {
				pos -= speed;

				if (pos < -60) { // the offsets scroll down: wrap by a whole turn of every layer
					// With the divisors 3, 2, 20, 5 and 4, a shift of 60 moves the offsets by 20,
					// 30, 3, 12 and 15, all whole numbers.
					pos += 60;
				}
				// After x 1000 the first pair is neither scrolled nor moved, and it stays wherever
				// it was left.
				if (plane.transform.position.x < 1000) {
					background1.GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (pos / 3, 0);
					forground1.GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (pos / 2, 0);
				} 
				if (plane.transform.position.x > 13384) {
					background2.GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (pos / 20, 0);
					forground2.GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (pos / 5, 0);
				} 
				sky.GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (-pos / 4, 0);
			} 
			if (plane.transform.position.x < 1000) {
				background1.transform.position = new Vector3 (plane.transform.position.x, background1.transform.position.y, background1.transform.position.z);
				forground1.transform.position = new Vector3 (plane.transform.position.x, forground1.transform.position.y, forground1.transform.position.z);
			} 
			background2.transform.position = new Vector3 (plane.transform.position.x, background2.transform.position.y, background2.transform.position.z);
			forground2.transform.position = new Vector3 (plane.transform.position.x, forground2.transform.position.y, forground2.transform.position.z);
		
			// Sinking also stops on a crash and resumes if crush clears, until the flag latches
			// below -7.39.
			if (plane.transform.position.x >= 600 && background1active == true && planeScript.crush == false) {
				background1.transform.position = new Vector3 (background1.transform.position.x, background1.transform.position.y - 0.05f, background1.transform.position.z);
				if (background1.transform.position.y < -7.39) {
					background1active = false;
				}
			}
			if (plane.transform.position.x >= 600 && forground1active == true && planeScript.crush == false) {
				forground1.transform.position = new Vector3 (forground1.transform.position.x, forground1.transform.position.y - 0.02f, forground1.transform.position.z);
				if (forground1.transform.position.y < -10) {
					forground1active = false;
				}
			}
			if (plane.transform.position.x >= 13384 && background2active == true && planeScript.crush == false) {
				background2.transform.position = new Vector3 (background2.transform.position.x, background2.transform.position.y + 0.03f, background2.transform.position.z);
				if (background2.transform.position.y > 0.02f) {
					background2active = false;
				}
			}
			if (plane.transform.position.x >= 13384 && forground2active == true && planeScript.crush == false) {
				forground2.transform.position = new Vector3 (forground2.transform.position.x, forground2.transform.position.y + 0.03f, forground2.transform.position.z);
				if (forground2.transform.position.y > -0.64f) {
					forground2active = false;
				}
			}
			// Below height 25 the sky is pinned at y 8.22. At 25 and above it follows 17 below the
			// plane.
			if (planeScript.height >= 25) {
				sky.transform.position = new Vector3 (plane.transform.position.x, plane.transform.position.y - 17, sky.transform.position.z);
			} else {
				sky.transform.position = new Vector3 (plane.transform.position.x, 8.22f, sky.transform.position.z);
			}
		}
	}
}
