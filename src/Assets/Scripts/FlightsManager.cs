/*
 * Runs timed flights and restores them between sessions. On Start it builds a
 * destination-to-duration table from AirlineDataBase. It then scans save slots 0 to 9 and, for
 * every slot whose PlayerPrefs active flag is 1, spawns a map plane prefab and a coroutine that
 * waits for the flight's ETA before calling FinishFlight and destroying the prefab. To start a new
 * flight, call the four SetCurrentFlight setters and then StartNewFlight. It takes the lowest free
 * slot, checks the plane is idle and allowed at the destination, scales the base time by plane
 * speed and starts the same listener.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class FlightsManager : MonoBehaviour
{

    /// <summary>
    /// Assigned in Awake; if several of these components wake, the last one assigned is the one
    /// other scripts reach.
    /// </summary>
    public static FlightsManager instance;

    /// <summary>
    /// Save keys are built as FLIGHT_INDEX + slot + suffix, so slot 3's active flag lives under
    /// "flightIndex3flightActive".
    /// </summary>
    public const string FLIGHT_INDEX = "flightIndex";
    public const string FLIGHT_ETA = "flightETA";
    public const string FLIGHT_ACTIVE = "flightActive";

	public const string PILOT_NAME = "flightPilotName";
	public const string PILOT_RANK = "flightPilotRank";

	public const string FLIGHT_DESTINATION = "flightDestination";
    public const string FLIGHT_TOTAL_TIME = "flightTotalTime";

    public const string FLIGHT_PASSENGERS_NUM = "flightPassengersNum";

    /// <summary>
    /// Keys are upper-case destination names that match DESTINATION_ENUM names, so StartNewFlight
    /// can look up and Enum.Parse the same string.
    /// </summary>
    private Dictionary<String, int> flightTimes; //Dictionary of flight times to destinations

    private List<FlightBase> activeFlight;

    [SerializeField]
    private GameObject[] mapPlanesPrefabs;

    //!!!! for generating a new flight, last step of dialog!!!!
    private TransportPlane currentFlightPlane;
    private PilotBase currentFlightPilot;
    private string currentFlightdestination;
    private int currentFlightPlaneIndex; //index to the plane
    private int currentFlightTime;
    /// <summary>
    /// Bounds both the reload scan and free-slot search; slots at or above this value are never
    /// read or handed out.
    /// </summary>
    private int maxFlights = 10;

    void Awake()
    {
        // Set in Awake so that other components' Start methods, which run after every Awake, can
        // already use it.
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        // Runs in Start rather than Awake because InitFlights calls
        // TransportPlanesManager.instance, which is assigned in that manager's Awake.
        InitFlightTimes();
        InitFlights();
    }

    private void InitFlightTimes()
    {
        flightTimes = new Dictionary<string, int>();

        // Position in flightTimesStructToUse fixes the destination: index 0 is DUBAI through index
        // 9 JAPAN, so that array must hold at least ten entries.
        flightTimes.Add("DUBAI", AirlineDataBase.instance.flightTimesStructToUse[0].flightTime);
        flightTimes.Add("ISRAEL", AirlineDataBase.instance.flightTimesStructToUse[1].flightTime);
        flightTimes.Add("FRANCE", AirlineDataBase.instance.flightTimesStructToUse[2].flightTime);
        flightTimes.Add("RUSSIA", AirlineDataBase.instance.flightTimesStructToUse[3].flightTime);
        flightTimes.Add("UK", AirlineDataBase.instance.flightTimesStructToUse[4].flightTime);
        flightTimes.Add("BRAZIL", AirlineDataBase.instance.flightTimesStructToUse[5].flightTime);
        flightTimes.Add("USA", AirlineDataBase.instance.flightTimesStructToUse[6].flightTime);
        flightTimes.Add("INDIA", AirlineDataBase.instance.flightTimesStructToUse[7].flightTime);
        flightTimes.Add("CHINA", AirlineDataBase.instance.flightTimesStructToUse[8].flightTime);
        flightTimes.Add("JAPAN", AirlineDataBase.instance.flightTimesStructToUse[9].flightTime);
    }

    //Initializes planes from previous save
    private void InitFlights()
    {
        //reading all flights saved as PlayerPref arrays
        activeFlight = new List<FlightBase>();
        for (var i = 0; i < maxFlights; i++)
        {
            // A slot never written reads the default 0 and counts as inactive.
            if (PlayerPrefs.GetInt(FLIGHT_INDEX + i + FLIGHT_ACTIVE, 0) == 1)
            {
                activeFlight.Add(new FlightBase(i));
            }
        }

        //now for each flight initialize it to play times
        if (activeFlight.Count > 0)
        {
            for (var j = 0; j < activeFlight.Count; j++)
            {
                // The prefab index comes from the plane's order index, so a flight in a B707
                // (order 2) shows mapPlanesPrefabs[2].
                GameObject thisPlane = Instantiate(mapPlanesPrefabs[GetCurrentFlightPlane (activeFlight [j])]);
                // Each restored flight gets its own coroutine; one whose ETA passed while the game
                // was closed finishes on the coroutine's first step.
                StartCoroutine(FlightListener(thisPlane, activeFlight[j]));
            }
        }
    }
    private int GetCurrentFlightPlane(FlightBase f){
        // Maps the flight's owned-plane slot to the shared TransportPlane in that slot, then to
        // its order index; a slot holding no plane gives null here and throws.
        return TransportPlanesManager.instance.GetPlaneOrderTypeByIndex (f.GetPlaneIndex ()).GetIndexInOrder ();
    }
    //Listen for end of time
    private IEnumerator FlightListener(GameObject p, FlightBase f)
    {
        var eta = f.GetFlightETA();
        // Polls once per frame against local wall-clock time; the condition is tested before the
        // first yield, so an already-expired ETA finishes in the same frame StartCoroutine is
        // called.
        while(eta.Subtract(System.DateTime.Now).TotalSeconds > 0)
        {
            yield return null;
        }
        // FinishFlight runs before the map prefab is destroyed.
        f.FinishFlight();
        Destroy(p);
    }

    private int AvilableFlightIndex()
    {
        // Returns the lowest slot whose active flag is not 1, or -1 when all ten slots are taken.
        for (var i = 0; i < maxFlights; i++)
        {
            if (PlayerPrefs.GetInt(FLIGHT_INDEX + i + FLIGHT_ACTIVE, 0) != 1)
            {
                return i;
            }
        }
        return -1;
    }

    public void SetCurrentFlightPlane(TransportPlane p)
    {
        currentFlightPlane = p;
    }
    public void SetCurrentFlightPilot(PilotBase p)
    {
        currentFlightPilot = p;
    }
    public void SetCurrentFlightPlaneIndex(int i)
    {
        currentFlightPlaneIndex = i; //a busy plane is refused by StartNewFlight, not swapped for the last one picked
    }
    public void SetCurrentFlightDestination(string d)
    {
        currentFlightdestination = d;
    }

    public bool StartNewFlight()
    {
        var newFlightIndex = AvilableFlightIndex();
        // Three refusals: no free slot, the chosen plane slot marked busy, or the destination not
        // in the plane's list. Enum.Parse throws ArgumentException for a string that is not a
        // DESTINATION_ENUM name.
        if (newFlightIndex == -1 || !TransportPlanesManager.instance.IsPlaneAtIndexAvailable(currentFlightPlaneIndex)
            || !currentFlightPlane.CanFlyToDestinationByEnem((BuildingComunication.DESTINATION_ENUM)Enum.Parse(typeof(BuildingComunication.DESTINATION_ENUM), currentFlightdestination)))
        {
            return false;
        }

        int totalTime;
        // A destination missing from flightTimes leaves totalTime at 0.
        flightTimes.TryGetValue(currentFlightdestination, out totalTime);
        // Speed multiplies duration. For example, a base of 600 with speed 0.8 gives 480 and with
        // 1.5 gives 900; the int cast drops any fraction.
        totalTime = (int)((float)totalTime * currentFlightPlane.GetSpeed()); //speed factored into TC

        var newFlightObj = new FlightBase
          (
            newFlightIndex,
            currentFlightdestination,
            totalTime,
            currentFlightPilot,
            currentFlightPlane,
            currentFlightPlaneIndex
          );
        // Adds the flight to the same list InitFlights fills with restored flights.
        activeFlight.Add(newFlightObj);

        // Uses the same prefab lookup and listener path as restored flights.
        GameObject thisPlane = Instantiate(mapPlanesPrefabs[GetCurrentFlightPlane (newFlightObj)]);
        StartCoroutine(FlightListener(thisPlane, newFlightObj));
        return true;
    }
}
