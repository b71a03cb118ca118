/*
 * Schedules four turbulence zones at random x positions and spawns a turb1 clone ahead of the
 * plane for each one. It also drives the seat-belt sign and warning text. When the plane enters a
 * clone, usa_dubai_plane sets StartTurb1; this script then adds gravity for two seconds before
 * clearing the flag.
 */
using UnityEngine;

public class usa_dubai_turb : MonoBehaviour
{
    
    public GameObject plane;
    public GameObject turb1;
    public bool turbActive;
    private usa_dubai_plane planeScript;
    /// <summary>
    /// Each zone spawns only once; its flag is cleared when it fires.
    /// </summary>
    private bool ready1 = true;
    private bool ready2 = true;
    private bool ready3 = true;
    private bool ready4 = true;
    /// <summary>
    /// Armed by the opposite belt state so the chime plays once per change of the belt sign. Both
    /// start false, so the first state shown is silent.
    /// </summary>
    private bool soundForOn;
    private bool soundForOff;
    private bool soundAfterTurb;

    public AudioClip bling;

    /// <summary>
    /// Holds only the most recently spawned clone; both the arrow and the end-of-turbulence check
    /// read it.
    /// </summary>
    public GameObject turb;

    public GUISkin skin;

    private float RandomTurb1;
    private float RandomTurb2;
    private float RandomTurb3;
    private float RandomTurb4;

    //belt check
    public GameObject beltOn;
    public GameObject beltOff;

    /// <summary>
    /// Seconds of gravity push left after the plane enters a clone.
    /// </summary>
    private float timerTurb1 = 2;

    // Use this for initialization
    void Start ()
    {
        planeScript = GameObject.Find("Cube").GetComponent<usa_dubai_plane>();
        // Int ranges exclude the maximum, so zone 1 is at x 1500 to 2999. By x, the zones are met
        // in the order 1, 2, 4, 3.
        RandomTurb1 = Random.Range(1500, 3000);
        RandomTurb2 = Random.Range(3500, 4500);
        RandomTurb3 = Random.Range(9500, 11000);
        RandomTurb4 = Random.Range(6000, 7500);
	}

    void OnGUI()
    {
        if (planeScript.Finish == false && planeScript.crush == false)
        {
            // The belt sign is on during turbulence and whenever the plane is below height 40.
            if (turbActive == true || (plane.transform.position.y < 40f))
            {
                beltOn.SetActive(true);
                beltOff.SetActive(false);

                soundForOff = true;
                if (soundForOn == true)
                {
                    AudioSource.PlayClipAtPoint(bling, transform.position);
                    soundForOn = false;
                }
            }
            else
            {
                beltOn.SetActive(false);
                beltOff.SetActive(true);

                soundForOn = true;
                if (soundForOff == true)
                {
                    AudioSource.PlayClipAtPoint(bling, transform.position);
                    soundForOff = false;
                }
            }

            GUI.skin = skin;
            if (turbActive == true)
            {
                // Warning text is drawn at 35% of the screen width and 28% of its height while
                // turbulence is active.
                GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.28f, 1000, 1000), "Turbulence ahead, Evade!.");
            }
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        
         //TURB1
		if (plane.transform.position.y >= 40f)
        {
            // A zone fires only at height 40 or above, once the plane's x passes its position. If
            // the plane is lower then, the zone waits until it climbs.
            if (plane.transform.position.x >= RandomTurb1 && ready1 == true)
            {
                // The clone appears 300 ahead at the plane's current height and is destroyed after
                // 20 seconds.
                turb = (GameObject)Instantiate(turb1, new Vector3(plane.transform.position.x + 300f, plane.transform.position.y, 0.1149759f), Quaternion.identity);
                Destroy(turb, 20f);
                AudioSource.PlayClipAtPoint(bling, transform.position);
                turbActive = true;
                soundAfterTurb = true;
                ready1 = false;
            }
        }
        // While StartTurb1 is set, gravity rises by 0.5 each frame for 2 seconds, about +60 at 60
        // frames per second. The plane skips its own gravity choice meanwhile, so these additions
        // pile up.
        if (planeScript.StartTurb1 == true)
        {
            if (timerTurb1 <= 0)
            {
                timerTurb1 = 2;
                planeScript.StartTurb1 = false;
            }
            else
            {
                timerTurb1 -= Time.deltaTime * 1f;
                planeScript.gravity += 0.5f;
            }
        }

        //TURB2
        if (plane.transform.position.y >= 40f)
        {
            if (plane.transform.position.x >= RandomTurb2 && ready2 == true)
            {
                turb = (GameObject)Instantiate(turb1, new Vector3(plane.transform.position.x + 300f, plane.transform.position.y, 0.1149759f), Quaternion.identity);
                Destroy(turb, 20f);
                AudioSource.PlayClipAtPoint(bling, transform.position);
                turbActive = true;
                soundAfterTurb = true;
                ready2 = false;
            }
        }

        //TURB3
        if (plane.transform.position.y >= 40f)
        {
            if (plane.transform.position.x >= RandomTurb3 && ready3 == true)
            {
                turb = (GameObject)Instantiate(turb1, new Vector3(plane.transform.position.x + 300f, plane.transform.position.y, 0.1149759f), Quaternion.identity);
                Destroy(turb, 20f);
                AudioSource.PlayClipAtPoint(bling, transform.position);
                turbActive = true;
                soundAfterTurb = true;
                ready3 = false;
            }
        }

        //TURB4
        if (plane.transform.position.y >= 40f)
        {
            if (plane.transform.position.x >= RandomTurb4 && ready4 == true)
            {
                turb = (GameObject)Instantiate(turb1, new Vector3(plane.transform.position.x + 300f, plane.transform.position.y, 0.1149759f), Quaternion.identity);
                Destroy(turb, 20f);
                AudioSource.PlayClipAtPoint(bling, transform.position);
                turbActive = true;
                soundAfterTurb = true;
                ready4 = false;
            }
        }
        // Unity treats a destroyed clone as false, so turbActive also clears 20 seconds after a
        // spawn. Otherwise it clears, with a chime, once the plane is 200 past the clone.
        if (turb)
        {
            if (plane.transform.position.x > turb.transform.position.x + 200 && soundAfterTurb == true)
            {
                AudioSource.PlayClipAtPoint(bling, transform.position);
                turbActive = false;
                soundAfterTurb = false;
            }
        }
        else
        {
            turbActive = false;
        }

    }
}
