/*
 * For each touch on this GUITexture, sets noDown on the plane script and, above total speed 300,
 * turns the plane about z at 7 degrees per second.
 */
using UnityEngine;

public class usa_france_left : MonoBehaviour {
	private usa_france_plane planeScript;
	public GameObject plane;
	// Use this for initialization
	void Start () {
		planeScript = GameObject.Find("Cube").GetComponent<usa_france_plane>();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touches.Length > 0) {
			for(int i=0; i<Input.touchCount; i++){
			if(GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)) {
					if (planeScript.speed + planeScript.speedAdd > 300){
						// rotation.z is a quaternion component; 0.45 is about 53.5 degrees of pure
						// z rotation.
						if (plane.transform.rotation.z < 0.45){
							plane.transform.Rotate(Vector3.forward * Time.deltaTime * 7);
						}
					}
					planeScript.noDown = true;
				}
			}
		}
	}
}
