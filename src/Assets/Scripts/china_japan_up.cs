/*
 * Each frame, every touch on this GUITexture adds 5 to the plane's speed while it is below 1500,
 * unless the game is paused, finished or noControl is set. It also raises the engine pitch by
 * 2.5·2/750 ≈ 0.0067 until the pitch passes 2.5.
 */
using UnityEngine;

public class china_japan_up : MonoBehaviour {
	
	private china_japan_plane planeScript;
	public GameObject plane;

	void Start () {
		
		planeScript = GameObject.Find ("Cube").GetComponent <china_japan_plane>();	

	}

	void Update () {
		

		if (Input.touches.Length>0) {
			for(int i=0; i< Input.touchCount; i++){
				if(!planeScript.paused){	
					if(GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) && !planeScript.Finish && !planeScript.noControl){
						if (planeScript.speed<1500) {
							planeScript.speed =  planeScript.speed + 5;
						}

						if(plane.GetComponent<AudioSource>().pitch <= 2.5f){plane.GetComponent<AudioSource>().pitch += (2.5f)*2/750;plane.GetComponent<AudioSource>().dopplerLevel=0;}
					}
				}
			}
		}	
	}	

}
