/*
 * While the game is not paused, slides the start and end city objects against the plane's motion.
 * Before x 450, the start city sits startMove behind the plane, and startMove grows by speed/15000
 * each frame. Once the plane is within 21.5 of the end city and still below x 4269, the end city
 * is held 21.5 ahead minus endMove, and endMove grows the same way. Both cities then drift back
 * relative to the plane at a rate tied to its speed.
 */
using UnityEngine;

public class china_japan_city_move : MonoBehaviour {

	public GameObject startCity;
	public GameObject endCity;
	
	public float startMove;
	public float endMove;
	
	private china_japan_plane planeScript;
	
	// Use this for initialization
	void Start () {
		
		planeScript = GetComponent<china_japan_plane>();
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(!planeScript.paused){
			
	if(transform.position.x < 450){
	startCity.transform.position = new Vector3 (transform.position.x -startMove, startCity.transform.position.y, startCity.transform.position.z);
	// Example: speed 1500 adds 0.1 per frame.
	startMove += (planeScript.speed/15000);
	}
	
	
	// After the first frame in this branch the end city sits at plane x + 21.5 - endMove, so the
	// condition stays true while endMove is not negative.
	if(transform.position.x >= endCity.transform.position.x -21.5f){
		
		if(transform.position.x < 4269){
	endCity.transform.position = new Vector3 (transform.position.x +21.5f-endMove, endCity.transform.position.y, endCity.transform.position.z);
	endMove += (planeScript.speed/15000);
		}
	}
	
		}
	}
}
