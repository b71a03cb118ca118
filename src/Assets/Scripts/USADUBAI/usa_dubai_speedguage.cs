/*
 * Keeps the speed gauge beside the plane and turns its needle from the plane's speed + speedAdd. A
 * speed of 0 maps to 170 degrees, 1750 to 0 and 3500 to -170.
 */
using UnityEngine;

public class usa_dubai_speedguage : MonoBehaviour {

    public GameObject plane;
    public GameObject needle;
    private usa_dubai_plane planeScript;
    public float angle;
    private float precent;

	// Use this for initialization
	void Start ()
    {
        planeScript = GameObject.Find("Cube").GetComponent<usa_dubai_plane>();
        angle = 170;

    }
	
	// Update is called once per frame
	void Update ()
    {
        // After finishing or crashing, the gauge is moved 55.5 above the plane.
        if (planeScript.Finish == false && planeScript.crush == false)
        {
            transform.position = new Vector3(plane.transform.position.x - 5f, plane.transform.position.y + 5.7f, transform.position.z);
        }
        else
        {
            transform.position = new Vector3(plane.transform.position.x - 7f, plane.transform.position.y + 55.5f, transform.position.z);
        }
        
        // Up to 1750, the angle falls linearly from 170: a combined speed of 875 gives 170 - 85 =
        // 85.
        if (planeScript.speed + planeScript.speedAdd <= 1750)
        {
            if (angle < 0)
            {
                angle = angle * -1;
            }
            if (planeScript.speed + planeScript.speedAdd != 0)
            {
                precent = (planeScript.speed + planeScript.speedAdd) / 1750f;
                angle = 170 * precent;
                angle = 170 - angle;
            }
            else
            {
                angle = 170;
            }
        }
        else if (planeScript.speed + planeScript.speedAdd != 3500)
        {
            // Above 1750, the angle goes negative: 2625 gives -170 * 0.5 = -85.
            precent = ((planeScript.speed + planeScript.speedAdd) - 1750) / 1750f;
            angle = 170 * precent;
            angle = angle * -1;
        }
        else
        {
            angle = -170;
        }
        needle.transform.rotation = Quaternion.Euler(0f, 0f, angle);
    }

}
