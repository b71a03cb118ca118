/*
 * Decides whether the saved objective number ("obj", default 1) was met, and china_japan_logic
 * calls objfunc once when the flight finishes. Some objectives depend on an event during flight,
 * so Update latches complete the first time that event happens. Cases 2, 7, 10, 12, 18 and 20 use
 * this latch, and objfunc reads it. Any objective number not listed in objfunc returns false.
 */
using UnityEngine;

public class china_japan_objlogic : MonoBehaviour {

	private china_japan_logic logicScript;
	private china_japan_plane planeScript;
	
	int objnum;
	
	bool complete;
	
	public GameObject plane;
	
	// Use this for initialization
	void Start () {
		
		logicScript = GameObject.Find("Main Camera").GetComponent<china_japan_logic>();
		planeScript = GameObject.Find("Cube").GetComponent<china_japan_plane>();
		
		objnum = PlayerPrefs.GetInt("obj",1);
	}
	
	/// <summary>
	/// Cases 12 and 18 succeed only if their latch never fired: landing safely without ever rising
	/// above y 40, or with gearsReady true in every frame.
	/// </summary>
	public bool objfunc(){
		
		switch(objnum){
		
			case 1:
				if(plane.transform.position.x > 1000){
					return true;
				}
			break;
		
			case 2:
				if(complete){
					return true;
				}
			break;
			
			case 3:
				if(planeScript.Finish && !planeScript.crush){
					return true;
				}
			break;
			
			case 5:
				if(planeScript.Finish && !planeScript.crush && logicScript.happyNum > 25){
					return true;
				}
			break;
		
			case 6:
				// Case 6 checks the plane's position at finish time, so it needs the flight to end
				// at or before x 520.
				if(plane.transform.position.x <= 520){
					return true;
				}
			break;
			
			case 7:
				if(complete){
					return true;
				}
			break;
			
			case 8:
				if(planeScript.Finish && !planeScript.crush && logicScript.randomWeather == 1){
					return true;
				}
			break;
			
			case 9:
				if(planeScript.Finish && !planeScript.crush && logicScript.happyNum > 35){
					return true;
				}
			break;
			
			case 10:
				if(planeScript.Finish && !planeScript.crush && complete){
					return true;
				}
			break;
		
			case 12:
				if(planeScript.Finish && !planeScript.crush && !complete){
					return true;
				}
			break;
		
			case 14:
				if(planeScript.Finish && !planeScript.crush){
					if(plane.transform.position.x <= 3906){
						return true;
					}
				}
			break;
		
			case 18:
				if(planeScript.Finish && !planeScript.crush && !complete){
					return true;
				}
			break;

			case 20:
				if(complete){
					return true;
				}
			break;
		
		}
		return false;
	}
	
	// Update is called once per frame
	void Update () {
		// complete is never reset, so a single frame that meets the condition is enough.
		if(!complete){
			switch(objnum){
			
				case 2:
					if(plane.transform.position.y > 66){
						complete = true;
					}
				break;
			
				case 7:
					if(planeScript.takeoff && planeScript.speed+planeScript.speedAdd < 550){
						complete = true;
					}
				break;
				
				case 10:
					if(logicScript.overspeedActive){
						complete = true;
					}
				break;

				case 12:
					if(plane.transform.position.y > 40){
						complete = true;
					}
				break;
			
				case 18:
					if(!planeScript.gearsReady){
						complete = true;
					}
				break;
				
				case 20:
					if(plane.transform.position.y > 166.66){
						complete = true;
					}
				break;
			}
		}
	}
}
