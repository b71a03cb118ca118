/*
 * Checks whether the player has met the current objective, picked by the "obj" value saved in
 * PlayerPrefs (1 when unset). The check uses the plane's position, the finish and crash flags, the
 * saved route name, passenger happiness, weather and fast-forward use. Update watches for
 * in-flight events on some objectives and latches the complete flag, which objfunc later reads.
 * Start must run before either method, because both use the references it looks up.
 */
using UnityEngine;

public class objLogic : MonoBehaviour 
{
	logicS logicScript;
	plane planeScript;
	public GameObject plane;

	/// <summary>
	/// Equals the highest case handled in objfunc.
	/// </summary>
	public const int ObjectiveNumber = 27;
	/// <summary>
	/// Read only once, in Start, so a change to the saved "obj" value during the scene is not seen
	/// here.
	/// </summary>
	int objnum;
	/// <summary>
	/// Set only by Update and never cleared in this class, so once the event happens it stays true
	/// for the scene. Objectives 12, 18 and 19 need it still false, so for them the event means
	/// failure.
	/// </summary>
	bool complete;
	timeControll fastForwardScript;

	// Use this for initialization
	void Start () 
	{
		// GameObject.Find looks objects up by name, so renaming "Main Camera" or "Cube" in the
		// scene breaks these lookups.
		logicScript = GameObject.Find ("Main Camera").GetComponent<logicS> ();
		planeScript = GameObject.Find ("Cube").GetComponent<plane> ();
		fastForwardScript = GameObject.Find ("Main Camera").GetComponent<timeControll> ();
		objnum = PlayerPrefs.GetInt ("obj", 1);
	}

	/// <summary>
	/// Returns true as soon as the current objective's condition holds; any objnum outside 1 to 27
	/// falls through to false.
	/// </summary>
	public bool objfunc()
	{
		switch (objnum)
		{
		case 1:
			if (plane.transform.position.x > 1000)
				return true;
			break;

		case 2:
			if (complete)
				return true;
			break;


		case 3:
			if (planeScript.Finish == true && planeScript.crush == false) 
			{
				return true;
			}
			break;

		case 4:
			// Either direction of the route counts, and merely flying it is enough; no landing is
			// required.
			if (PlayerPrefs.GetString ("whatlevel", "") == "israel - dubai" || 
				PlayerPrefs.GetString ("whatlevel", "") == "dubai - israel") 
			{
				return true;
			}
			break;


		case 5:
			// The comparison is strict, so a happiness of exactly 25 does not pass.
			if (planeScript.Finish == true && planeScript.crush == false && logicScript.happyNum > 25) {
				return true;
			}
			break;


		case 6:
			if (plane.transform.position.x <= 520) 
			{
				return true;
			}
			break;


		case 7:
			if (complete) 
			{
				return true;
			}
			break;


		case 8:
			if (planeScript.Finish && !planeScript.crush && logicScript.randomWeather == 1) 
			{
				return true;
			}
			break;


		case 9:
			if (planeScript.Finish && !planeScript.crush && logicScript.happyNum > 35) 
			{
				return true;
			}
			break;


		case 10:
			if (planeScript.Finish && !planeScript.crush && complete) 
			{
				return true;
			}
			break;


		case 11:
			if (PlayerPrefs.GetString ("whatlevel", "") == "france - russia" || 
				PlayerPrefs.GetString ("whatlevel", "") == "russia - france") 
			{
				return true;
			}
			break;


		case 12:
			if (planeScript.Finish == true && planeScript.crush == false && complete == false) 
			{
				return true;
			}
			break;


		case 13:
			// Happiness must be exactly 40; 39 or 41 fails.
			if (planeScript.Finish && !planeScript.crush && logicScript.happyNum == 40) 
			{
				return true;
			}
			break;


		case 14:
			if (planeScript.Finish && !planeScript.crush) 
			{
				// The plane must have finished at or before x = 3906 on the China–Japan route.
				if (plane.transform.position.x <= 3906) 
				{
					if (PlayerPrefs.GetString ("whatlevel", "") == "china - japan" || 
						PlayerPrefs.GetString ("whatlevel", "") == "japan - china") 
					{
						return true;
					}
				}
			}
			break;


		case 15:
			if (planeScript.Finish && !planeScript.crush && planeScript.noGears) 
			{
				return true;
			}

			break;


		case 16:
			if (PlayerPrefs.GetString ("whatlevel", "") == "israel - russia" || 
				PlayerPrefs.GetString ("whatlevel", "") == "russia - israel") 
			{
				return true;
			}
			break;


		case 17:
			if (planeScript.Finish && !planeScript.crush && logicScript.happyNum > 150) 
			{
				if (PlayerPrefs.GetString ("whatlevel", "") == "israel - russia" || 
					PlayerPrefs.GetString ("whatlevel", "") == "russia - israel") 
				{
					return true;
				}
			}
			break;


		case 18:
			if (planeScript.Finish && !planeScript.crush && !complete) 
			{
				return true;
			}
			break;


		case 19:
			if (planeScript.Finish && !planeScript.crush && !complete)
			{
				if (PlayerPrefs.GetString ("whatlevel", "") == "israel - russia" || 
					PlayerPrefs.GetString ("whatlevel", "") == "russia - israel") 
				{
					return true;
				}
			}
			break;


		case 20:
			if (complete)
			{
				return true;
			}
			break;


		case 21:
			if (PlayerPrefs.GetString ("whatlevel", "") == "israel - france" || 
				PlayerPrefs.GetString ("whatlevel", "") == "france - israel") 
			{
				return true;
			}
			break;


		case 22:
			if (planeScript.Finish && !planeScript.crush && logicScript.happyNum > 175) 
			{
				if (PlayerPrefs.GetString ("whatlevel", "") == "israel - france" || 
					PlayerPrefs.GetString ("whatlevel", "") == "france - israel") 
				{
					return true;
				}
			}
			break;


		case 23:
			if (planeScript.Finish && !planeScript.crush) 
			{
				if (plane.transform.position.x <= 6242.45f) 
				{
					if (PlayerPrefs.GetString ("whatlevel", "") == "israel - france" || 
						PlayerPrefs.GetString ("whatlevel", "") == "france - israel") 
					{
						return true;
					}
				}
			}
			break;


		case 24:
			// Passes only if fast-forward was used at least once during the flight.
			if (planeScript.Finish && !planeScript.crush && fastForwardScript.fastUsedTimes > 0) 
			{
				return true;
			}
			break;


		case 25:
			if (planeScript.Finish && !planeScript.crush) 
			{
				if (PlayerPrefs.GetString ("whatlevel", "") == "russia - dubai" || 
					PlayerPrefs.GetString ("whatlevel", "") == "dubai - russia") 
				{
					return true;
				}
			}
			break;


		case 26:
			if (complete && planeScript.Finish && !planeScript.crush) 
			{
				return true;
			}
			break;


		case 27:
			// Exact float equality: with a saved speed of 1500, maxspeed must equal (1500 - 500) /
			// 2 = 500. Unlike most objectives, a crash is not checked here.
			if (planeScript.Finish && planeScript.maxspeed == (PlayerPrefs.GetFloat("speed", 0) - 500) / 2) 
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
		// Once latched, the checks stop, because nothing here resets the flag.
		if (complete == false)
		{
			switch (objnum)
			{
			case 2:
				if (plane.transform.position.y > 66) 
				{
					complete = true;
				}
				break;

			case 7:
				// Example: with speed 500 and speedAdd 40 during takeoff, the total is 540, which
				// is below 550 and latches complete.
				if (planeScript.takeoff && planeScript.speed + planeScript.speedAdd < 550)
				{
					complete = true;
				}
				break;

			case 10:
				if (logicScript.overspeedActive) 
				{
					complete = true;
				}
				break;

			case 12:
				if (plane.transform.position.y > 40) 
				{
					complete = true;
				}
				break;

			case 18:
				if (planeScript.gearsReady == false) 
				{
					complete = true;
				}
				break;

			case 19:
				if (planeScript.StartTurb1 == true)
				{
					complete = true;
				}
				break;

			case 20:
				if (plane.transform.position.y > 166.66)
				{
					complete = true;
				}
				break;

			case 26:
				if (planeScript.takeoff && planeScript.speed + planeScript.speedAdd < 550)
				{
					complete = true;
				}
				break;
			}
		}
	}
}
