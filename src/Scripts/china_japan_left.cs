/*
 * A touch button: each touch on this GUITexture turns the plane about +z at 10 degrees per second.
 * It only does so while the total speed is above 300 and the rotation's z quaternion component is
 * below 0.45. Every hit sets noDown, whatever the speed.
 */
using UnityEngine;

public class china_japan_left : MonoBehaviour {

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
	
	
		if(GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
		{
			if(planeScript.speed + planeScript.speedAdd > 300){
			
			// rotation.z is a quaternion component, not degrees; 0.45 matches about 2*asin(0.45),
			// roughly 53.5 degrees, for a turn about z alone.
			if(plane.transform.rotation.z < 0.45){
			plane.transform.Rotate(Vector3.forward * Time.deltaTime*10);
			}
		}
		
		planeScript.noDown = true;
		}
	}
}
	}
}
