/*
 * Scrolls and places the scenery layers around usa_france_plane. Texture offsets move at different
 * rates for a parallax effect, and the near layers sink out of view after the start. Everything is
 * frozen while the plane is paused.
 */
using UnityEngine;

public class usa_france_background : MonoBehaviour {

    public usa_france_plane planeScript;
    public GameObject plane;
    public GameObject forground1;
    public GameObject background1;
    public GameObject sky;
    /// <summary>
    /// Shared scroll position. Each layer reads it scaled: background pos/10, foreground pos/2, and
    /// sky -pos/4, which scrolls the opposite way.
    /// </summary>
    private float pos;
    private float speed = 0.005f;
    private bool background1active = true;
    private bool forground1active = true;
    // Use this for initialization
    void Start () {
        planeScript = GameObject.Find("Cube").GetComponent<usa_france_plane>();
	}
	
	// Update is called once per frame
	void Update () {

        if (planeScript.paused == false)
        {
            // Scrolling only starts above speed 200 and moves 0.005 per frame, so the foreground
            // offset changes by 0.0025 per frame.
            if (planeScript.speed > 200)
            {
                pos -= speed;
                if (pos < -20) // the offsets scroll down: wrap by a whole turn of every layer
                {
                    pos += 20;
                }
                // Background and foreground follow the plane only until x 1000. After that they
                // stop moving and scrolling.
                if (plane.transform.position.x < 1000)
                {
                    background1.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(pos / 10, 0);
                    forground1.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(pos / 2, 0);
                }
                sky.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(-pos / 4, 0);
            }

            if (plane.transform.position.x < 1000)
            {
                background1.transform.position = new Vector3(plane.transform.position.x, background1.transform.position.y, background1.transform.position.z);
                forground1.transform.position = new Vector3(plane.transform.position.x, forground1.transform.position.y, forground1.transform.position.z);
            }

            // From x 600, the background sinks 0.05 per frame until it is below -7.35, and the
            // foreground sinks 0.02 per frame until it is below -10. Sinking pauses after a crash.
            if (plane.transform.position.x >= 600 && background1active == true && planeScript.crush == false)
            {
                background1.transform.position = new Vector3(background1.transform.position.x, background1.transform.position.y - 0.05f, background1.transform.position.z);
                if (background1.transform.position.y < -7.35)
                {
                    background1active = false;
                }
            }

            if (plane.transform.position.x >= 600 && forground1active == true && planeScript.crush == false)
            {
                forground1.transform.position = new Vector3(forground1.transform.position.x, forground1.transform.position.y - 0.02f, forground1.transform.position.z);
                if (forground1.transform.position.y < -10)
                {
                    forground1active = false;
                }
            }

            // From height 25 the sky follows the plane, 17 below it; lower down it stays at y
            // 8.22.
            if (planeScript.height >= 25)
            {
                sky.transform.position = new Vector3(plane.transform.position.x, plane.transform.position.y - 17, sky.transform.position.z);
            }
            else
            {
                sky.transform.position = new Vector3(plane.transform.position.x, 8.22f, sky.transform.position.z);
            }
        }
    }
}
