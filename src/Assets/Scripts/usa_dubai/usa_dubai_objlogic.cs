/*
 * Decides whether the level's saved objective was met, for usa_dubai_logic to ask through objfunc
 * when the flight finishes. The objective number is read from PlayerPrefs once in Start, so
 * raising obj at the finish does not change this run. Some objectives are judged from state at
 * that moment, others through complete, which Update latches true the first time its condition
 * holds and never clears.
 */
using UnityEngine;

public class usa_dubai_objlogic : MonoBehaviour {

	private usa_dubai_logic logicScript;
	private usa_dubai_plane planeScript;
	public GameObject plane;
	private int objnum;
	private bool complete; 
	// Use this for initialization
	void Start () 
	{
		logicScript = GameObject.Find("Main Camera").GetComponent<usa_dubai_logic>();
		planeScript = GameObject.Find("Cube").GetComponent<usa_dubai_plane>();
		objnum = PlayerPrefs.GetInt("obj",1);
	}

	/// <summary>
	/// Numbers with no case, such as 4 or 11, return false. For 12 and 18 the latch works the other
	/// way: they pass only if complete never became true.
	/// </summary>
	public bool objfunc()
	{
		
		switch(objnum){
		case 1: if(plane.transform.position.x > 1000){return true;} break; //takeoff
		case 2: if(complete){ return true;} break;
		case 3: if(planeScript.Finish && !planeScript.crush){return true;} break;  //reach airport
		case 5: if(planeScript.Finish && !planeScript.crush && logicScript.happyNum>25){ return true;} break;  //atleast 25 passengars
		case 6: if(plane.transform.position.x <= 520){ return true;} break;  //takeoff before max distance
		case 7: if(complete){return true;} break;
		case 8: if(planeScript.Finish && !planeScript.crush && logicScript.randomWeather==1){ return true;} break;  //reach airport in storm weather
		case 9: if(planeScript.Finish && !planeScript.crush && logicScript.happyNum>35){ return true;} break; //atleast 35 passengars
		case 10: if(planeScript.Finish && !planeScript.crush && complete){ return true;} break;  //overspeed
		case 12: if(planeScript.Finish && !planeScript.crush && !complete){ return true;} break; //dont go above 40 meters
		case 18: if(planeScript.Finish && !planeScript.crush && !complete){ return true;} break; //dont change gears
		case 20: if(complete){ return true;} break; //climb to 166.66 meters
		}
		
		return false;
	}
	// Update is called once per frame
	void Update () 
	{
		if(!complete)
		{
			switch(objnum){
				// Each check runs every frame until one succeeds; for 7, a stall after takeoff
				// counts.
				case 2: if(plane.transform.position.y > 66){ complete = true;} break;
				case 7: if(planeScript.takeoff && planeScript.speed+planeScript.speedAdd < 955){ complete = true;} break;
				case 10: if(logicScript.overspeedActive){ complete = true;} break;
				case 12: if(plane.transform.position.y > 40){ complete = true;} break;  
				case 18: if(!planeScript.gearsReady){complete=true;} break;  
				case 20: if(plane.transform.position.y > 166.66){ complete = true;} break; 
			}
		}
	}
}
