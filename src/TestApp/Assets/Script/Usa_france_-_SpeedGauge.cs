/*
 * Keeps a speed gauge beside the plane and turns its needle by total speed, which is speed plus
 * speedAdd. A total of 0 points the needle at 170 degrees, 1500 at 0 and 3000 at -170. The gauge
 * moves higher once the plane has finished or crashed.
 */
using UnityEngine;

public class usa_france_speedGauge : MonoBehaviour 
{
	public GameObject plane;
	
	usa_france_plane planeScript;
	
	public GameObject needle;
	public float angle;
	
	float precent;
	
	// Use this for initialization
	void Start () 
	{
		planeScript = GameObject.Find("Cube").GetComponent<usa_france_plane>();	
		
		angle = 170;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(planeScript.Finish == false && planeScript.crush == false)
		{
			transform.position = new Vector3(plane.transform.position.x - 5,plane.transform.position.y + 5.7f, transform.position.z);
		}
		else 
		{
			transform.position = new Vector3(plane.transform.position.x - 7,plane.transform.position.y + 55.5f, transform.position.z);
		}
		
		//CHANGE ANGLE BY SPEED FROM 0 to 3000
		if(planeScript.speed + planeScript.speedAdd <= 1500)
		{
			if(angle < 0)
			{
				angle *= -1;
			}
			
			if(planeScript.speed + planeScript.speedAdd != 0)
			{
				// Up to 1500 the needle sweeps down from 170. A total of 750 gives a precent of
				// 0.5, and 170 minus 85 leaves an angle of 85.
				precent = (planeScript.speed + planeScript.speedAdd)/1500;
		
				angle = 170 * precent;
				
				angle = 170 - angle;
			}
			else
			{
				angle = 170;
			}
		}
		else 
		{
			if(planeScript.speed + planeScript.speedAdd != 3000)
			{
				// Above 1500 the angle goes negative. A total of 2250 gives a precent of 0.5 and
				// an angle of -85, and totals past 3000 go beyond -170.
				precent = ((planeScript.speed + planeScript.speedAdd)-1500)/1500;
		
				angle = 170 * precent;
		
				angle *= -1;
			}
			else
			{
				angle = -170;
			}
		}
			
		needle.transform.rotation = Quaternion.Euler(0,0,angle);
	}
}
