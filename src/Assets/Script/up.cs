/*
 * While ready is set, each touch on this GUITexture adds speedadd to the plane's speed below the
 * stored speed minus 500, and raises the engine pitch.
 */
using UnityEngine;

public class up : MonoBehaviour {

	public bool ready;
	private plane planeScript;
	public GameObject plane; 
	private float speed ; 
	private float pitch;
	private int speedadd ; 

	void Start () {
		planeScript = GameObject.Find("Cube").GetComponent<plane>();
		
		this.speed =  PlayerPrefs.GetFloat("speed",0)  -500;  
		speedadd = PlayerPrefs.GetInt("speedadd",0); 
		pitch = PlayerPrefs.GetFloat("soundpitch",0); 
				
	}
	void FixedUpdate (){
		
		if(ready && Input.touches.Length >0){
			for (var i = 0; i < Input.touchCount; ++i) {
				if (!planeScript.paused){
					if (GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) && ! planeScript.Finish && !planeScript.noControl) 
					{
						
					// The cap is checked only before adding, so speed can pass it; e.g. a cap of
					// 1500, speed 1490 and speedadd 20 give 1510.
					if (planeScript.speed < speed){
						planeScript.speed = planeScript.speed + speedadd ; 
					}
						
					// Healikopter modus
					if (plane.GetComponent<AudioSource>().pitch <= 2.5f){
						plane.GetComponent<AudioSource>().pitch += pitch; 
						      
						plane.GetComponent<AudioSource>().dopplerLevel  = 0 ; 
					}
				}
				}
				}
		}
	}
}
