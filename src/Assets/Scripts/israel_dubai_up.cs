/*
 * Throttle button: every frame, each touch on this GUITexture adds 5 to the plane's speed, up to
 * 1500, and raises the engine pitch. It does nothing while paused, finished or with control
 * locked.
 */
using UnityEngine;
using DG.Tweening;
using System.Xml.Serialization;
public class israel_dubai_up : MonoBehaviour
{
    public GameObject plane;

    israel_dubai_plane planeScript;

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
            // Each simultaneous touch on the button adds again, so two fingers double the rate.
            for (int i = 0; i < Input.touchCount; i++)
            {

                if (!planeScript.paused)
                {
                    if (GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) && !planeScript.Finish && !planeScript.noControl)
                    {
                        if (planeScript.speed < 1500)
                        {
                            planeScript.speed += 5;
                        }
                        if (plane.GetComponent<AudioSource>().pitch <= 2.5f)
                        {
                            
                            // From the starting pitch of 0.5, about 300 touch-frames reach 2.5,
                            // the same count that takes speed from 0 to 1500 in steps of 5.
                            plane.GetComponent<AudioSource>().pitch = (plane.GetComponent<AudioSource>().pitch + 0.0066666666f);
                            plane.GetComponent<AudioSource>().dopplerLevel = 0;
                        }
                    }
                }
            }
        }
    }
}
