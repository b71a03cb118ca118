/*
 * Runs on the plane beside usa_france_plane and drags the start city (before x 500) and the end
 * city (within 26 units of it, before x 9387.413) along with the plane, each trailing by a gap
 * that grows with speed so the city drifts past slowly.
 */
using UnityEngine;

public class usa_france_citymove : MonoBehaviour {
	public GameObject startCity;
	public GameObject endCity;
	public float startMove;
	public float endMove;
	private usa_france_plane planeScript;

	// Use this for initialization
	void Start () {
		planeScript = GetComponent<usa_france_plane>();
	}
	
	// Update is called once per frame
	void Update () {
		if (!planeScript.paused){
			if (transform.position.x < 500){
				startCity.transform.position = new Vector3(transform.position.x - startMove,startCity.transform.position.y,startCity.transform.position.z);
				// At speed 1000 the gap grows 0.05 per frame.
				startMove += planeScript.speed/20000;
			}
			if (transform.position.x >= endCity.transform.position.x - 26){
				if (transform.position.x < 9387.413f){
					endCity.transform.position = new Vector3(transform.position.x + 26 - endMove,endCity.transform.position.y,endCity.transform.position.z);
					endMove += planeScript.speed/20000;
				}
			}
		}
	}
}
