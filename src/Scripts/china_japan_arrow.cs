using UnityEngine;

/// <summary>
/// Places an indicator 6 ahead of the plane in x and sets its height from a target height for the
/// plane. The target is 45, or 7 above the active turbulence object. It is replaced by 4 for x in
/// (3000, 3500], 2.5 for (3500, 3730] and 0.4 beyond 3730. Inside the band from target-3.8 to
/// target+4 the arrow sits at the target. Otherwise it sits 4.5 above a plane that is too low or 3
/// below one that is too high. After a crash it moves 55.5 above the plane.
/// </summary>
public class china_japan_arrow : MonoBehaviour {

	public china_japan_plane planeScript;
	public china_japan_turb turbScript;
	
	public GameObject plane;
	
	private float height;
	// Use this for initialization
	void Start () {
		
		// If either named object is missing, GameObject.Find returns null and the GetComponent
		// call throws.
		planeScript = GameObject.Find ("Cube").GetComponent<china_japan_plane>();
		turbScript = GameObject.Find ("Main Camera").GetComponent<china_japan_turb>();
		height = 45;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if(planeScript.crush){
			
			transform.position = new Vector3(plane.transform.position.x +6, plane.transform.position.y +55.5f, transform.position.z);
			return;
		}
		
		if(turbScript.turbActive){
			
			if(turbScript.turb){
			height = turbScript.turb.transform.position.y + 7;
			}
		}else{
		
			height = 45;
		}
		
		if(plane.transform.position.x > 3000){
			
			if(plane.transform.position.x <= 3500){
				
				height = 4;
			}
			
		}
		
		if(plane.transform.position.x > 3500){
			
			if(plane.transform.position.x <= 3730){
				
				height = 2.5f;
			}
			
		}
		
		if(plane.transform.position.x > 3730){
				
				height = 0.4f;
			}
			
		
		// Example: with target 45, a plane at y 47 is inside (41.2, 49), so the arrow stays at 45;
		// at y 50 it is outside, so the arrow goes to 47.
		if(plane.transform.position.y < height+4){
			
			if(plane.transform.position.y > height-3.8f){
				
				transform.position = new Vector3(plane.transform.position.x+6, height, transform.position.z);
				return;	
			}
				
			}
			
				
			if(plane.transform.position.y < height ){
			
			transform.position = new Vector3(plane.transform.position.x+6, plane.transform.position.y+4.5f, transform.position.z);
			
			}
			if(plane.transform.position.y > height ){
			
			transform.position = new Vector3(plane.transform.position.x+6, plane.transform.position.y-3f, transform.position.z);
			
			}
			
	}
}
