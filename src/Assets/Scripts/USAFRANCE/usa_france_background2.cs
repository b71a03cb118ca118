/*
 * Scrolls and places a second pair of scenery layers late in the flight, driven by the
 * usa_france_plane on the object named "Cube". While not paused, one shared offset moves both
 * textures at different rates past x 7500, both layers track the plane's x there, and from x 8437
 * each rises to its own height.
 */
using UnityEngine;

public class usa_france_background2 : MonoBehaviour {
	public GameObject forground2;
	public GameObject background2;
	public usa_france_plane planeScript;
	public GameObject plane;
	private float pos;
	private bool background2active = true;
	private bool forground2active = true;
	private float speed = 0.005f;

	// Use this for initialization
	void Start () {
		planeScript = GameObject.Find("Cube").GetComponent<usa_france_plane>();
	}
	
	// Update is called once per frame
	void Update () {
		if (!planeScript.paused){
			if (planeScript.speed > 200){
			pos -= speed;
			if (pos < -14) { // the offsets scroll down: wrap by a whole turn of every layer
				pos += 14;
			}
				if (plane.transform.position.x > 7500){
					// Dividing one offset by 7 and by 2 gives parallax: at pos -7 the background
					// sits at -1 and the foreground at -3.5.
					background2.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(pos / 7, 0);
					forground2.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(pos / 2, 0);
				}
			}
			if (plane.transform.position.x > 7500){
				background2.transform.position = new Vector3(plane.transform.position.x,background2.transform.position.y,background2.transform.position.z);
				forground2.transform.position = new Vector3(plane.transform.position.x,forground2.transform.position.y,forground2.transform.position.z);
			}

			// Each layer climbs 0.04 per frame until past its height, then its flag stays false,
			// so the rise runs once and is held back during a crash.
			if (plane.transform.position.x >= 8437 && background2active && !planeScript.crush){
				background2.transform.position = new Vector3(background2.transform.position.x,background2.transform.position.y + 0.04f,background2.transform.position.z);
				if (background2.transform.position.y > 0.2){
					background2active = false;
				}
			}
			if (plane.transform.position.x >= 8437 && forground2active && !planeScript.crush){
				forground2.transform.position = new Vector3(forground2.transform.position.x,forground2.transform.position.y + 0.04f,forground2.transform.position.z);
				if (forground2.transform.position.y > -0.6){
					forground2active = false;
				}
			}
		}
	}
}
