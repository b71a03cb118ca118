/*
 * While a touch lies on this GUITexture, the plane rolls 7 degrees per second about its forward
 * axis, but only when the total of speed and speedAdd exceeds 300. Any such touch sets noDown.
 */
using UnityEngine;

public class israel_russia_left : MonoBehaviour {
	
	plane planeScript;
	public GameObject plane;

	void Start () 
	{
		planeScript = GameObject.Find("Cube").GetComponent<plane>();
	} 

	void Update () 
	{
		if (Input.touches.Length > 0)
		{
			for (int i = 0; i < Input.touchCount; i++) 
			{
				if(GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
				{
					if(planeScript.speed + planeScript.speedAdd > 300)
					{
						// rotation.z is the quaternion component, not degrees; 0.45 stops the turn
						// at about 53.5 degrees of roll.
						if(plane.transform.rotation.z < 0.45)
						{
							plane.transform.Rotate(Vector3.forward * Time.deltaTime * 7);
						}
					}
					planeScript.noDown = true;
					if(Input.GetTouch(i).phase == TouchPhase.Began)
					{
					}
					if(Input.GetTouch(i).phase == TouchPhase.Ended)
					{
					}
					if(Input.GetTouch(i).phase == TouchPhase.Moved)
					{
					}
				} // planeScreen
			} // forLoop
		} // if
	} // update
}
