/*
 * Attached to the plane, beside its plane script. It drags the start city backward while the
 * plane's x is under 450. Once the plane reaches the end city, it carries that city along with the
 * plane until x 5763.
 */
using UnityEngine;


using System.Security.Cryptography;

public class israel_dubai_citymove : MonoBehaviour {

    public GameObject startCity;
    public GameObject endCity;
    public float startMove;
    public float endMove;
    israel_dubai_plane planeScript;

	// Use this for initialization
	void Start () {
        planeScript = GetComponent<israel_dubai_plane>();
	}
	
	// Update is called once per frame
	void Update () {
        if (!planeScript.paused)
        {
            if (transform.position.x < 450)
            {
                startCity.transform.position = new Vector3(transform.position.x - startMove, startCity.transform.position.y, startCity.transform.position.z);
                // The drift grows with speed each frame. At speed 300, startMove rises by 0.02 per
                // frame, so the city falls further behind the plane over time.
                startMove += planeScript.speed / 15000;
            }

            // Once the plane is within 21.5 of the end city, the city is pinned 21.5 ahead, less
            // endMove. That keeps this condition true on later frames, so the city stays attached
            // until x 5763.
            if (transform.position.x >= endCity.transform.position.x - 21.5f)
                if (transform.position.x < 5763)
                {
                    endCity.transform.position = new Vector3(transform.position.x + 21.5f - endMove, endCity.transform.position.y, endCity.transform.position.z);
                    endMove += planeScript.speed / 15000;
                }
        }
	}
}
