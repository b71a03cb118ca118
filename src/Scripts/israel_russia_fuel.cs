/*
 * Keeps a fuel gauge beside the plane and turns its needle from the plane's horizontal distance to
 * the destination object. When that distance runs out, it also flags the plane out of fuel,
 * silences the engine and plays the engine-off clip.
 */
using UnityEngine;

public class israel_russia_fuel : MonoBehaviour {
	
	public GameObject plane;
	public GameObject needle;
	public float angle;
	
	private plane planeScript;
	private float precent;
	private bool SoundActive;
	
	public AudioClip engineOff;

	void Start () 
    {
		planeScript = GameObject.Find("Cube").GetComponent<plane>();
		// Start value only; Update recomputes angle every frame.
		angle = 170;
	}

    void Update()
    {
        if (!planeScript.Finish && !planeScript.crush)
        {
            transform.position = new Vector3(plane.transform.position.x - 2.7f, plane.transform.position.y + 5.7f, transform.position.z);
        }
        else
        {
            transform.position = new Vector3(plane.transform.position.x - 4.5f, plane.transform.position.y + 55.5f, transform.position.z);
        }

        // The distance d is des.x + 600 - plane.x; from 3515 up the needle sits between 0 and
        // +170, so d = 7030 gives 170 and d = 3515 gives 0.
        if (planeScript.des.transform.position.x + 600 - plane.transform.position.x >= 3515f)
        {
            if (planeScript.des.transform.position.x + 600 - plane.transform.position.x >= 3515f)
            {
                precent = (planeScript.des.transform.position.x + 600 - plane.transform.position.x - 3515f) / 3515f;
                angle = 170 * precent;
            }
            else
            {
                angle = 170;
            }

        }
        else if (planeScript.des.transform.position.x + 600 - plane.transform.position.x > 0)
        {
            // Below 3515 the angle runs from 0 down to -170: d = 1757.5 gives precent 0.5, angle
            // 85, then 170 - 85 = 85, negated to -85.
            precent = (planeScript.des.transform.position.x + 600 - plane.transform.position.x) / 3515f;
            angle = 170 * precent;
            angle = 170 - angle;
            angle *= -1;
        }
        else
        {
            // Once d is zero or less, the needle rests at -170 and noFuel is set for the plane and
            // logic scripts to act on.
            angle = -170;
            planeScript.noFuel = true;
            plane.GetComponent<AudioSource>().enabled = false;
            // SoundActive makes the engine-off clip play once rather than every frame.
            if (!SoundActive)
            {
                AudioSource.PlayClipAtPoint(engineOff, transform.position);
                SoundActive = true;
            }
        }
		needle.transform.rotation = Quaternion.Euler(0,0,angle);
    }
}
