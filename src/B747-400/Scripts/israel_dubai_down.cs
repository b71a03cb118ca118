/*
 * On-screen slow-down button. Each frame, every touch that hits this GUITexture lowers the plane's
 * speed and engine pitch. This happens only while the plane script is not paused, not finished and
 * not under noControl. The plane script is found on the object named "Cube".
 */
using UnityEngine;


using System.Security.Cryptography;

public class israel_dubai_down : MonoBehaviour 
{
    israel_dubai_plane planeScript;
    public GameObject plane;

    // Use this for initialization
    void Start()
    {
        planeScript = GameObject.Find("Cube").GetComponent<israel_dubai_plane>();
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.touches.Length > 0)
        {
            // The loop runs once per touch, so two fingers on the button lower speed by 10 in one
            // frame instead of 5.
            for (int i = 0; i < Input.touchCount; i++)
            {
                if (!planeScript.paused)
                {
                    if (GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) == true && planeScript.Finish == false && planeScript.noControl == false)
                    {
                        // The guard tests speed plus speedAdd but changes only speed.
                        if (planeScript.speed + planeScript.speedAdd > 0)
                        {
                            planeScript.speed -= 5f;
                        }
                        // Pitch falls 0.006666667 per frame and stops once it is at or below 0.5;
                        // from a pitch of 1 this takes about 75 frames. Doppler is zeroed on each
                        // press.
                        if (plane.GetComponent<AudioSource>().pitch > 0.5) { plane.GetComponent<AudioSource>().pitch -= 0.006666667f; plane.GetComponent<AudioSource>().dopplerLevel = 0; }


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
   
} 
