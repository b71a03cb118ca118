/*
 * Tracks whether the objective picked by the stored "currentObj" index (default 0) has been met.
 * Each frame it reads the plane script and the logic script found by object name. objComplete
 * latches true and is never cleared here.
 */
using UnityEngine;

public class usa_france_objective : MonoBehaviour 
{
	usa_france_plane planeScript;
	usa_france_logic logicScript;
	public GameObject plane;
	bool done;
	public bool objComplete;
	int whatObj;
	int prize;
	public string[] objText;
	
	bool food;
	int passengers;
	// Use this for initialization
	void Start () 
	{
		
		planeScript = GameObject.Find ("Cube").GetComponent<usa_france_plane> ();
		logicScript = GameObject.Find ("Main Camera").GetComponent<usa_france_logic> ();
		
		whatObj = PlayerPrefs.GetInt ("currentObj",0);
		
	}
	
	void donefunc()
	{
	}
	// Update is called once per frame
	void Update ()
	{
		if(whatObj == 0)
		{
			// Objective 0 is met once the plane passes x 1000.
			if(plane.transform.position.x >= 1000)
			{
				objComplete = true;
				prize = 1;
			}
		}
		
		if(whatObj == 1)
		{
			//SERVE FOOD DONE
			
			if(logicScript.foodActive == true)
			{
				// Objective 1 records the happy passenger count when food service starts. It
				// completes if the count is unchanged when service ends.
				if(food == false)
				{
					passengers = logicScript.happyNum;
					
					food = true;
				}
			}
			else if(logicScript.foodActive == false)
			{
				if(food == true)
				{
					if(passengers == logicScript.happyNum)
					{
						objComplete = true;
						prize = 1;
					}
				}
			}	
		}

		
		if(whatObj == 2)
		{
			if(planeScript.Finish == true && planeScript.crush == false)
			{
				objComplete = true;
				prize = 1;
			}
		}
		

		//VERY IMPORTANT
		if(planeScript.Finish == true || planeScript.crush == true)
		{
			if(done == false)
			{
				donefunc();
				
				done = true;
			}
		}
	}

}
