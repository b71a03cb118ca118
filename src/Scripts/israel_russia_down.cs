/*
 * While a touch lies on this GUITexture and the flight is not paused, finished or locked, each
 * frame lowers the shared plane script's speed by 5 and drops the engine sound's pitch by 0.005,
 * stopping the pitch at 0.5.
 */
using UnityEngine;

public class israel_russia_down : MonoBehaviour {

	plane planeScript;
	public GameObject plane;

	void Start () 
	{
		planeScript = GameObject.Find("Cube").GetComponent<plane>();
	} 

	void Update () 
    {
		if (Input.touches.Length > 0)
		{
			// Each finger on the button applies the decrease, so two touches lower speed by 10 in
			// one frame.
			for (int i = 0; i < Input.touchCount; i++)
			{
				if(!planeScript.paused)
				{
					if(GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)&& !planeScript.Finish && !planeScript.noControl)
					{
						// The guard tests the total of speed and speedAdd, so a total of 3 still
						// passes and ends at -2.
						if(planeScript.speed + planeScript.speedAdd > 0)
						{
                            planeScript.speed -= 5;
						}
						if(plane.GetComponent<AudioSource>().pitch > 0.5f)
						{
							plane.GetComponent<AudioSource>().pitch -= 0.005f;
							plane.GetComponent<AudioSource>().dopplerLevel = 0;
						}
						
						if(Input.GetTouch(i).phase == TouchPhase.Began)
						{
						}
						if(Input.GetTouch(i).phase == TouchPhase.Ended)
						{
						}
						if(Input.GetTouch(i).phase == TouchPhase.Moved)
						{
						}
						
					} // planeScreen
				}
			} // forLoop
		} // if
	} // update
}
