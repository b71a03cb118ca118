/*
 * While a touch hits this GUITexture, rotates the plane toward negative z at 7 degrees per second
 * for each touching finger. In the air it stops at z -0.45; at height 1 or below it acts only
 * while z is above 0.
 */
using UnityEngine;

public class usa_france_right : MonoBehaviour 
{
	usa_france_plane planeScript;
	
	public GameObject plane;
	// Use this for initialization
	void Start () 
	{
		planeScript = GameObject.Find("Cube").GetComponent<usa_france_plane>();
	}
	// Update is called once per frame
	void Update () 
	{
		if(Input.touches.Length > 0)
		{
			for(int i = 0; i < Input.touchCount; i++)
			{
				if(GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
				{
					
					if(planeScript.height > 1)
					{
						if(plane.transform.rotation.z > -0.45)
						{
							plane.transform.Rotate(Vector3.back * Time.deltaTime * 7);
		
						}
					}
					else if(plane.transform.rotation.z > 0)
					{
						if(plane.transform.rotation.z > -0.35)
						{
							plane.transform.Rotate(Vector3.back * Time.deltaTime * 7);
		
						}
					}
				}
			}
		}
	}
}
