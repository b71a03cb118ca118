/*
 * Tracks one flight objective chosen by the saved "currentObj" index: 0 is passing x 1000, 1 is
 * finishing a food service with no passenger turning sick, and 2 is landing without a crash. It
 * sets objComplete by reading china_japan_logic and china_japan_plane, and calls donefunc once
 * when the flight ends or crashes.
 */
using UnityEngine;
using UnityEngine.UI;

public class china_japan_objective : MonoBehaviour {

	private china_japan_plane planeScript;
	private china_japan_logic logicScript;
	
	public GameObject plane;
	
	private bool done;
	public bool objComplete;
	private int whatObj;
	private int prize;
	public string [] objText;
	
	private bool food;
	private int passengers;
	
	// Use this for initialization
	void Start () {
		
		planeScript = GameObject.Find("Cube").GetComponent<china_japan_plane>();
		logicScript = GameObject.Find("Main Camera").GetComponent<china_japan_logic>();
		whatObj = PlayerPrefs.GetInt("currentObj",0);
	}
	
	void OnGUI () {

	}
	
	private void donefunc(){

	}
	
	void Update () {
	
		if(whatObj == 0){ //fly around 2k
			if(plane.transform.position.x >= 1000){
				objComplete = true;
				prize = 1;
			}
		}
		
		if(whatObj == 1){//food
			// happyNum is recorded when serving starts; the objective completes only if it is
			// unchanged when serving stops.
			if(logicScript.foodActive){
				if(!food){
					passengers = logicScript.happyNum;
					food = true;
				}
			}else{
				if(!logicScript.foodActive && food && passengers == logicScript.happyNum){
					objComplete = true;
					prize = 1;
				}
			}
		}
		
		if(whatObj == 2 && planeScript.Finish && !planeScript.crush){//land safe
			objComplete = true;
			prize = 1;
		}

		if(planeScript.Finish || planeScript.crush){ //check if finish or crash
			if(!done){
				donefunc();
				done = true;
			}
		}
	}
}
