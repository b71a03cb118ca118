/*
 * Moves the departure and arrival city models relative to the plane this script sits on, so they
 * drift slowly past instead of going by at flight speed.
 */
using UnityEngine;
using DG.Tweening;
using System.Xml.Serialization;
public class israel_russia_citymove : MonoBehaviour {
    public GameObject startCity;
    public GameObject endCity;
    public float startMove;
    public float endMove;
    plane planeScript;
	// Use this for initialization
	void Start () {
        planeScript = GetComponent<plane>();
	}
   
	// Update is called once per frame
	void Update () {
        if (!planeScript.paused)
        {
            if (transform.position.x < 500)
            {
                startCity.transform.position = new Vector3(transform.position.x - startMove, startCity.transform.position.y, startCity.transform.position.z);
                // The offset grows by speed / 20000 each frame (0.05 at speed 1000), so the
                // departure city slides gradually behind.
                startMove += planeScript.speed / 20000;

            }

            // Within 23 units of the arrival city, and while x is below 7028, the city is held 23
            // ahead minus a growing endMove, so the plane closes on it gradually.
            if (transform.position.x >= endCity.transform.position.x - 23)
            {
                if (transform.position.x < 7028)
                {
                    endCity.transform.position = new Vector3(transform.position.x + 23 - endMove, endCity.transform.position.y, endCity.transform.position.z);
                    endMove += planeScript.speed / 20000;
                }
            }
        }
	}
}
