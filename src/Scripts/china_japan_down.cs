/*
 * A touch brake button. For each touch on this GUITexture, while the game is not paused, not
 * finished and not under noControl, it cuts plane speed by 5 when the total speed is positive. It
 * also lowers engine pitch toward 0.5. Each touch on the button counts, so two fingers brake twice
 * per frame.
 */
using UnityEngine;

public class china_japan_down : MonoBehaviour {

	private china_japan_plane planeScript;
	
	public GameObject plane;
	
	// Use this for initialization
	void Start () {
	
planeScript = GameObject.Find ("Cube").GetComponent<china_japan_plane>();

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touches.Length > 0)
		{
		
			for(int i=0;i < Input.touchCount; ++i) 
			{
				
				
				
			if(!planeScript.paused){
				
					
				if(GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) && !planeScript.Finish && !planeScript.noControl)
				{
				
					// The check uses speed + speedAdd but only speed is cut, so speed can go below
					// zero: speed 0 with speedAdd 100 becomes -5.
					if(planeScript.speed + planeScript.speedAdd > 0){
						planeScript.speed = planeScript.speed -5;
						}
			
				if(plane.GetComponent<AudioSource>().pitch > 0.5f){
					plane.GetComponent<AudioSource>().pitch = plane.GetComponent<AudioSource>().pitch - 0.006666667f;
					plane.GetComponent<AudioSource>().dopplerLevel = 0f;
				}
				}
				
				
			}
			
			}
		}
	}
}
