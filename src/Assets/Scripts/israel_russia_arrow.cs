/*
 * Places a guide marker 6 units ahead of the plane, either at a target height or pointing toward
 * it. The cruise target is 45, it is 7 above an active turbulence zone, and it drops to 4, 2.5 and
 * then 0.4 over the approach stretches. After a crash the marker is parked 55.5 above the plane.
 */
using UnityEngine;
using DG.Tweening;
using System.Xml.Serialization;
public class israel_russia_arrow : MonoBehaviour
{
    public plane planeScript;
    public turbS turbScript;
    public GameObject plane;
    float height;
    // Use this for initialization
    void Start()
    {
        planeScript = GameObject.Find("Cube").GetComponent<plane>();
        turbScript = GameObject.Find("Main Camera").GetComponent<turbS>();
        height = 45;
    }

    // Update is called once per frame
    void Update()
    {
        
        if (planeScript.crush == true)
        {
            transform.position = new Vector3(plane.transform.position.x + 6, plane.transform.position.y + 55.5f, transform.position.z);
        }
        else
        {

            if (turbScript.turbActive)
            {
                if (turbScript.turb)
                {
                    height = turbScript.turb.transform.position.y + 7;
                }
            }
            else
            {
                height = 45;
            }

            // The approach targets override the cruise and turbulence values: x above 5288 up to
            // 6288 gives 4, up to 6488 gives 2.5, and beyond that 0.4.
            if (plane.transform.position.x > 5288)
            {
                
                if (plane.transform.position.x <= 6288)
                {
                    
                    height = 4f;
                }
            }
            if (plane.transform.position.x > 6288)
            {
                
                if (plane.transform.position.x <= 6488)
                    height = 2.5f;
            }
            if (plane.transform.position.x > 6488)
            {
               
                height = 0.4f;
            }
            // Near the target (between height - 3.8 and height + 4) the marker sits exactly at the
            // target. Otherwise it is placed 4.5 above a low plane or 3 below a high one to show
            // the way. Example: with target 45 and the plane at 30, the marker goes to 34.5.
            if (plane.transform.position.y < height + 4)
            {
                if (plane.transform.position.y > height - 3.8f)
                {
                    transform.position = new Vector3(plane.transform.position.x + 6, height, transform.position.z);
                }
                else
                {
                    if (plane.transform.position.y < height)
                    {
                        transform.position = new Vector3(plane.transform.position.x + 6, plane.transform.position.y + 4.5f, transform.position.z);
                    }
                    if (plane.transform.position.y > height)
                    {
                        transform.position = new Vector3(plane.transform.position.x + 6, plane.transform.position.y - 3f, transform.position.z);
                    }
                }
            }
            else
            {
                if (plane.transform.position.y < height)
                {
                    transform.position = new Vector3(plane.transform.position.x + 6, plane.transform.position.y + 4.5f, transform.position.z);
                }
                if (plane.transform.position.y > height)
                {
                    transform.position = new Vector3(plane.transform.position.x + 6, plane.transform.position.y - 3f, transform.position.z);
                }
            }
        }
    }
}
