/*
 * Throttle button: each frame a touch on this GUITexture adds 5 to the plane's speed and raises
 * the engine pitch. This only happens while the plane is not paused, not finished and control is
 * allowed.
 */
using UnityEngine;

public class usa_dubai_up : MonoBehaviour {

    public GameObject plane;
    private usa_dubai_plane planeScript;

    // Use this for initialization
    void Start () {
        planeScript = GameObject.Find("Cube").GetComponent<usa_dubai_plane>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touches.Length > 0)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                if (planeScript.paused == false)
                {
                    if (GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
                    {
                        if (planeScript.Finish == false)
                        {
                            if (planeScript.noControl == false)
                            {
                                // Speed rises in steps of 5 and stops at 3000, which takes 600
                                // frames of one touch. Two touches on the button count twice.
                                if (planeScript.speed < 3000)
                                {
                                    planeScript.speed = planeScript.speed + 5;
                                }
                                // Pitch climbs 0.003333333 per frame. From 0.5 it reaches 2.5
                                // after about 600 frames, the same time speed needs to reach 3000.
                                if (plane.GetComponent<AudioSource>().pitch <= 2.5f)
                                {
                                    plane.GetComponent<AudioSource>().pitch += 0.003333333f;
                                    plane.GetComponent<AudioSource>().dopplerLevel = 0f;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
