/*
 * Each frame, every touch on this GUITexture turns the plane toward negative z at 10° per second.
 * Above height 1 it may turn until rotation.z reaches -0.45. Lower down it may turn only while z
 * is still positive.
 */
using UnityEngine;

public class china_japan_right : MonoBehaviour {
	
	private china_japan_plane planeScript;
	public GameObject plane;

	void Start () {

		planeScript = GameObject.Find ("Cube").GetComponent <china_japan_plane>();

	}

	void Update () {
		

		if (Input.touches.Length>0) {
			for(int i=0; i< Input.touchCount; i++){
				if(GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)){
				if (planeScript.height > 1 && plane.transform.rotation.z > -0.45){
					plane.transform.Rotate(Vector3.back*Time.deltaTime*10);}
				else{ if(plane.transform.rotation.z >0){
					if(plane.transform.rotation.z > -0.35){
					plane.transform.Rotate(Vector3.back*Time.deltaTime*10);	
				}	
					}
				}	
				}
			}
		}	
	}	


}
