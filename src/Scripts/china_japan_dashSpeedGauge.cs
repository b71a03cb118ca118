/*
 * Keeps the speed gauge near the plane, or 55.5 above it after a finish or crash. It turns the
 * needle by the total speed, speed + speedAdd. Totals from 0 to 1000 map the angle from 170 down
 * to 0, and totals above 1000 map it from 0 toward -170 at 2000.
 */
using UnityEngine;

public class china_japan_dashSpeedGauge : MonoBehaviour {

	public GameObject plane;
	public GameObject needle;
	public float angle;
	private china_japan_plane planeScript;
	private float precent;
	
	
	// Use this for initialization
	void Start () {
		
		planeScript = GameObject.Find ("Cube").GetComponent<china_japan_plane>();
		
		angle = 170;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(!planeScript.Finish &&!planeScript.crush){
			
		transform.position = new Vector3 (plane.transform.position.x - 5, plane.transform.position.y + 5.7f, transform.position.z);
		}else{
		transform.position = new Vector3 (plane.transform.position.x - 7, plane.transform.position.y + 55.5f, transform.position.z);
		}
		
		// The two halves of the dial use the same scale of 170 degrees per 1000 speed.
		if(planeScript.speed + planeScript.speedAdd <= 1000){
			
			if(angle < 0){
				
				angle = angle * -1;
			}
			
			if(planeScript.speed + planeScript.speedAdd != 0){
		// Example: total 250 gives 0.25, then 42.5, then 170 - 42.5 = 127.5 degrees.
		precent = (planeScript.speed + planeScript.speedAdd)/1000;
		
		angle = 170 * precent;
		
		angle = 170- angle;
		
			}else{
				
				angle = 170;
			}
				
			
		}else{
			
			if(planeScript.speed + planeScript.speedAdd != 2000){
		// Example: total 1500 gives 0.5, then 85, then -85 degrees.
		precent = (planeScript.speed + planeScript.speedAdd -1000)/1000;
		
		angle = 170 * precent;
		
		
		angle = angle * -1;
		
			}else{
				
				angle = -170;
			}
		}
		
		needle.transform.rotation = Quaternion.Euler(0,0,angle );
		
	}
}
