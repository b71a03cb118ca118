/*
 * On-screen left-bank button. While a touch hits this GUITexture and speed plus speedAdd is over
 * 300, it rolls the plane about its z axis. Any touch on the button sets noDown on the plane
 * script.
 */
using UnityEngine;


using System.Security.Cryptography;


public class israel_dubai_left : MonoBehaviour {

    israel_dubai_plane planeScript;
    public GameObject plane;

	// Use this for initialization
	void Start () {
        planeScript = GameObject.Find("Cube").GetComponent<israel_dubai_plane>();
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.touches.Length > 0)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                if (GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) == true)
                {
                    if (planeScript.speed + planeScript.speedAdd > 300)
                    {
                        // rotation.z is a quaternion component, not an angle. For a pure z
                        // rotation, 0.45 matches 2·asin(0.45), about 53.5 degrees. The roll rate
                        // is 10 degrees per second per touch.
                        if (plane.transform.rotation.z < 0.45) plane.transform.Rotate(Vector3.forward * Time.deltaTime * 10f);  
                    }

                    // This runs whether or not the speed check passed, and nothing in this script
                    // sets it back to false.
                    planeScript.noDown = true;

                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {

                    }


                    if (Input.GetTouch(i).phase == TouchPhase.Canceled)
                    {

                    }


                    if (Input.GetTouch(i).phase == TouchPhase.Ended)
                    {

                    }

                }
                    
            }
        }

	}
}
