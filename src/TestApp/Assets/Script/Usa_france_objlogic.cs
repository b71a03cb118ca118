/*
 * Evaluates the objective numbered by the stored "obj" preference (default 1). For some objectives
 * Update latches complete when an in-flight event happens, such as climbing past a height or
 * raising the gear. objfunc combines that flag with the plane's finish, crash and position state
 * to answer whether the objective is met. complete is never reset, so an event counts even if it
 * is later undone.
 */
using UnityEngine;

public class usa_france_objlogic : MonoBehaviour 
{
	usa_france_logic logicScript;
	usa_france_plane planeScript;
	
	public GameObject plane;
	
	int objnum;
	
	bool complete;

	// Use this for initialization
	void Start () {
	
		logicScript = GameObject.Find("Main Camera").GetComponent<usa_france_logic>();		
		planeScript = GameObject.Find("Cube").GetComponent<usa_france_plane>();
		
		objnum = PlayerPrefs.GetInt("obj",1);
	}
	
	/// <summary>
	/// Any number without a case, such as 4 or 11, returns false. Cases 12 and 18 succeed only if
	/// the plane finishes intact without complete ever being set, so they reward avoiding the event
	/// that Update watches for.
	/// </summary>
	public bool objfunc()
	{
		switch(objnum)
		{
			case 1:
				if(plane.transform.position.x > 1000)
				{
					return true;
				}
				break;
			case 2:
				if(complete == true)
				{
					return true;
				}
				break;
			case 3:
				if(planeScript.Finish == true && planeScript.crush == false)
				{
					return true;
				}
				break;
			case 5:
				if(planeScript.Finish == true && planeScript.crush == false && logicScript.happyNum > 25)
				{
					return true;
				}
				break;
			case 6:
				// Objective 6 holds while the plane is at or behind x 520.
				if(plane.transform.position.x <= 520)
				{
					return true;
				}
				break;
			case 7:
				if(complete == true)
				{
					return true;
				}
				break;
			case 8:
				if(planeScript.Finish == true && planeScript.crush == false && logicScript.randomWeather == 1)
				{
					return true;
				}
				break;
			case 9:
				if(planeScript.Finish == true && planeScript.crush == false && logicScript.happyNum > 35)
				{
					return true;
				}
				break;
			case 10:
				if(planeScript.Finish == true && planeScript.crush == false && complete == true)
				{
					return true;
				}
				break;
			case 12:
				if(planeScript.Finish == true && planeScript.crush == false && complete == false)
				{
					return true;
				}
				break;
			case 18:
				if(planeScript.Finish == true && planeScript.crush == false && complete == false)
				{
					return true;
				}
				break;
			case 20:
				if(complete == true)
				{
					return true;
				}
				break;
			
		}
		
		return false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(complete == false)
		{
			switch (objnum)
			{
			case 2:
				if(plane.transform.position.y > 66)
				{
					complete = true;
				}
				break;
			
			case 7:
				// Objective 7 needs the plane airborne with a total speed below 825, for example
				// speed 700 plus speedAdd 100.
				if(planeScript.takeoff == true && (planeScript.speed + planeScript.speedAdd) < 825)
				{
					complete = true;
				}
				break;
			
			case 10:
				if(logicScript.overspeedActive == true)
				{
					complete = true;
				}
				break;
			
			case 12:
				if(plane.transform.position.y > 40)
				{
					complete = true;
				}
				break;
			
			case 18:
				if(planeScript.gearsReady == false)
				{
					complete = true;
				}
				break;
			
			case 20:
				if(plane.transform.position.y > 166.66)
				{
					complete = true;
				}
				break;
			}
		}
	}
}
