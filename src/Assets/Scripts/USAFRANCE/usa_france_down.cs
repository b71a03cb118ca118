/*
 * While not paused, finished or out of control, each touch on this GUITexture cuts the plane
 * script's speed by 5 per frame and lowers the engine pitch by 0.004 down to 0.5.
 */
using UnityEngine;

public class usa_france_down : MonoBehaviour {
	private usa_france_plane planeScript;
	public GameObject plane;
	// Use this for initialization
	void Start () {
		planeScript = GameObject.Find("Cube").GetComponent<usa_france_plane>();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touches.Length > 0) {
			// Each touch on the button applies the cut again, so two fingers double the rate.
			for(int i=0; i<Input.touchCount; i++){
				if (!planeScript.paused){
					if(GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) && !planeScript.Finish && !planeScript.noControl) {
						if (planeScript.speed + planeScript.speedAdd > 0){
							planeScript.speed = planeScript.speed - 5;
						}

						if (plane.GetComponent<AudioSource>().pitch > 0.5f){
							plane.GetComponent<AudioSource>().pitch -= 0.004f;
							plane.GetComponent<AudioSource>().dopplerLevel = 0;
						}
					}
				}
			}
		}
	}
}
