/*
 * Keeps this object at z -30 following the plane's x, and 5 units above the plane while the plane
 * is higher than 0.4. Coroutines zoom the main camera by changing its orthographic size at 0.1 per
 * second. moveback grows the size to 5.5 at start and again once x passes the saved "readytodec"
 * threshold. moveforward shrinks it to 5 once x passes 1000. Each later zoom fires only once,
 * guarded by its flag.
 */
using UnityEngine;
using System.Collections;

public class camera : MonoBehaviour {
	private bool firstmove;
	private bool secondmove;
	
	private float ready2move;
	
	public GameObject plane;
	
	// Use this for initialization
	void Start () {
		StartCoroutine(moveback());
		// With no saved value the threshold is 0, so the second zoom-out starts on the first frame
		// where x is above 0.
		ready2move = PlayerPrefs.GetFloat("readytodec", 0);
	}
	
	IEnumerator moveback () {
		
		float target = 5.5f;
		
		float speed =1f;
		
		while(Camera.main.orthographicSize < target){
			
			
			Camera.main.orthographicSize += 0.1f*Time.deltaTime*speed;
			
				yield return null;
				
		}
		      // The last step can overshoot the target, so the size is set to the exact value once
		      // the loop ends.
		      Camera.main.orthographicSize = (5.5f);
		
		
	}
	IEnumerator moveforward () {
		
		float target = 5f;
		
		float speed = 1f;
		
		while(Camera.main.orthographicSize > target){
			
			
			Camera.main.orthographicSize -= 0.1f*Time.deltaTime*speed;
			
				yield return null;
				
		}
        Camera.main.orthographicSize = (5f);
		
		
	}
	// Update is called once per frame
	void Update () {
		
		if(transform.position.x > 1000 && !firstmove){
			firstmove = true;
		StartCoroutine(moveforward());
		}
		if(transform.position.x > ready2move && !secondmove){
			secondmove = true;
		StartCoroutine(moveback());
		}
		
		if(plane.transform.position.y > 0.4f){
		transform.position = new Vector3(plane.transform.position.x, plane.transform.position.y +5,-30);
		
		}else{
			// At or below 0.4 the camera keeps its own height and only tracks x.
			transform.position = new Vector3(plane.transform.position.x, transform.position.y ,-30);
		}
	}
}
