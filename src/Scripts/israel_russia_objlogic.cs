/*
 * Decides whether the current objective is met. objnum is read once at Start from the same "obj"
 * key that israel_russia_logic raises on success, so the new number takes effect on the next scene
 * load. Update latches complete for the objectives that need a mid-flight event, and objfunc
 * combines that flag with the plane and logic state when the finish screen asks.
 */
using UnityEngine;

public class israel_russia_objlogic : MonoBehaviour {

	israel_russia_logic logicScript;
	plane planeScript;
	
	public GameObject plane;
	
	int objnum;
	/// <summary>
	/// Once set, complete is never cleared, so a single frame meeting a mini task counts for the
	/// rest of the flight.
	/// </summary>
	bool complete;
	
	void Start () 
	{
		logicScript = GameObject.Find("Main Camera").GetComponent<israel_russia_logic>();
		planeScript = GameObject.Find("Cube").GetComponent<plane>();
		
		objnum = PlayerPrefs.GetInt("obj", 1);
	}
	
	
	public bool objfunc()
	{
		// Numbers without a case, such as 4, 11 and 13 to 15, fall through and return false.
		switch(objnum)	//all the returns that gives the task:
				{
			case 1:
			{
				// Finish is not checked here, so being past x 1000 when asked is enough.
				if(plane.transform.position.x > 1000)
				{
					return true;
				}
				break;
			}
			case 2:
			{
				if(complete)
				{
					return true;
				}
				break;
			}
			case 3:
			{
				if(planeScript.Finish && !planeScript.crush)
				{
					return true;
				}
				break;
			}
			case 5:
			{
				if(planeScript.Finish && !planeScript.crush && logicScript.happyNum > 25)
				{
					return true;
				}
				break;
			}
			case 6:
			{
				// Passes when the plane is still within x 520, the start runway zone used by the
				// crash test.
				if(plane.transform.position.x <= 520)
				{
					return true;
				}
				break;
			}
			case 7:
			{
				if(complete)
				{
					return true;
				}
				break;
			}
			case 8:
			{
				if(planeScript.Finish && !planeScript.crush && logicScript.randomWeather == 1)
				{
					return true;
				}
				break;
			}
			case 9:
			{
				if(planeScript.Finish && !planeScript.crush && logicScript.happyNum > 35)
				{
					return true;
				}
				break;
			}
			case 10:
			{
				if(planeScript.Finish && !planeScript.crush && complete)
				{
					return true;
				}
				break;
			}
			case 12:
			{
				// For 12, 18 and 19 a landing passes only if the mini task was never triggered;
				// for 12 that means never flying above height 40.
				if(planeScript.Finish && !planeScript.crush && !complete)
				{
					return true;
				}
				break;
			}
			case 16:
			{
				// Objective 16 is always met.
				return true;
			}
			case 17:
			{
				if(planeScript.Finish && !planeScript.crush && logicScript.happyNum > 150)
				{
					return true;
				}
				break;
			}
			case 18:
			{
				if(planeScript.Finish && !planeScript.crush && !complete)
				{
					return true;
				}
				break;
			}
			case 19:
			{
				if(planeScript.Finish && !planeScript.crush && !complete)
				{
					return true;
				}
				break;
			}
			case 20:
			{
				if(complete)
				{
					return true;
				}
				break;
			}
		}
		return false;
	}
	
	void Update () 
	{
		if(!complete)  //mini tasks:
		{
			switch(objnum)
			{
				case 2:
				{
					if(plane.transform.position.y > 66)
					{
						complete = true;
					}
					break;
				}
				case 7:
				{
					// Objective 7 latches on a stall, using the 695 combined-speed limit from
					// israel_russia_logic.
					if(planeScript.takeoff && planeScript.speed + planeScript.speedAdd < 695)
					{
						complete = true;
					}
					break;
				}
				case 10:
				{
					// Objective 10 latches once the engine overheats; objfunc then also needs a
					// landing without a crash.
					if(logicScript.overspeedActive)
					{
						complete = true;
					}
					break;
				}
				case 12:
				{
					if(plane.transform.position.y > 40)
					{
						complete = true;
					}
					break;
				}
				case 18:
				{
					// Objective 18 latches on any frame when gearsReady is false.
					if(!planeScript.gearsReady)
					{
						complete = true;
					}
					break;
				}
				case 19:
				{
					if(planeScript.StartTurb1)
					{
						complete = true;
					}
					break;
				}
				case 20:
				{
					if(plane.transform.position.y > 166.66)
					{
						complete = true;
					}
					break;
				}
			}
		}
	}
}
