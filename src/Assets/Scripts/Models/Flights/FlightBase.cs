/*
 * Represents one flight whose data is kept in PlayerPrefs under keys built from the flight index.
 * One constructor reloads a saved flight, defaulting missing values; the other builds a new flight
 * from a pilot and plane, marks it active, computes its ETA, saves every field and marks the plane
 * unavailable. FinishFlight clears the active flag and frees the plane.
 */
using UnityEngine;
using System;

public class FlightBase : MonoBehaviour {

	public const string FLIGHT_PLANE_INDEX = "flightPlaneIndex";

	private int flightIndex;
	private string destination;
	private int time;
	private int pilotRank;
	private string pilotName;
	private int passengersNum;
	private int planeIndex;

	private DateTime ETA;

	public FlightBase(int index){
		flightIndex = index;

		// The ETA is stored as the string form of DateTime.ToBinary; when no key exists the
		// default is the current time, so an unsaved flight counts as arriving now.
		long val = Convert.ToInt64( PlayerPrefs.GetString("flightIndex"+flightIndex+"flightETA", DateTime.Now.ToBinary().ToString()) );
		ETA = DateTime.FromBinary(val);

		destination = PlayerPrefs.GetString("flightIndex"+flightIndex+"flightDestination", string.Empty);
		time = PlayerPrefs.GetInt("flightIndex"+flightIndex+"flightTotalTime", 0);
		pilotRank = PlayerPrefs.GetInt("flightIndex"+flightIndex+"flightPilotRank", 1);
		pilotName = PlayerPrefs.GetString("flightIndex"+flightIndex+"flightPilotName", "Jhon");
		passengersNum = PlayerPrefs.GetInt("flightIndex"+flightIndex+"flightPassengersNum", 1);
		planeIndex = PlayerPrefs.GetInt("flightIndex"+flightIndex+FLIGHT_PLANE_INDEX, 0);
	}

	/// <summary>
	/// Fields must be assigned before SetNewFlight, which saves them and uses time for the ETA.
	/// </summary>
	public FlightBase(int index, string des, int t, PilotBase p, TransportPlane tp, int planeI){
		flightIndex = index;
		destination = des;
		time = t;
		pilotRank = p.GetPilotRank();
		pilotName = p.GetPilotName();
		passengersNum = tp.GetPassengersNumber();
		planeIndex = planeI;
		SetNewFlight();
	}

	void SetNewFlight(){
		SetFlightActive();
		SetFlightETA();

		PlayerPrefs.SetString("flightIndex"+flightIndex+"flightPilotName", pilotName);
		PlayerPrefs.SetString("flightIndex"+flightIndex+"flightDestination", destination);
		PlayerPrefs.SetInt("flightIndex"+flightIndex+"flightPilotRank", pilotRank);
		PlayerPrefs.SetInt("flightIndex"+flightIndex+"flightTotalTime", time);
		PlayerPrefs.SetInt("flightIndex"+flightIndex+"flightPassengersNum", passengersNum);
		PlayerPrefs.SetInt("flightIndex"+flightIndex+FLIGHT_PLANE_INDEX, planeIndex);

		TransportPlanesManager.instance.PlaneAtIndexNotAvailable(planeIndex);
	}

	void SetFlightETA(){
		DateTime currentTime = DateTime.Now;
		// Example: a time of 30 started at 10:00 gives an ETA of 10:30 local time.
		currentTime = currentTime.AddMinutes(time);

		PlayerPrefs.SetString("flightIndex"+flightIndex+"flightETA", currentTime.ToBinary().ToString());
		ETA = currentTime;
	}

	public void FinishFlight(){
		// Only the active flag changes; the other saved keys stay in place.
		PlayerPrefs.SetInt("flightIndex"+flightIndex+"flightActive", 0);
		TransportPlanesManager.instance.PlaneAtIndexNowAvailable(planeIndex);
	}

	void SetFlightInactive(){
		PlayerPrefs.SetInt("flightIndex"+flightIndex+"flightActive", 0);
	}

	void SetFlightActive(){
		PlayerPrefs.SetInt("flightIndex"+flightIndex+"flightActive", 1);
	}

	public int GetFlightIndex(){
		return flightIndex;
	}

	public int GetPlaneIndex(){
		return planeIndex;
	}

	public DateTime GetFlightETA(){
		return ETA;
	}
}
