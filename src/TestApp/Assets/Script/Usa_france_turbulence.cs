/*
 * Spawns two turbulence objects, each once and 300 units ahead of the plane. They appear when the
 * plane flies at height 40 or more and reaches a random x: 2500 to 3499, then 5000 to 5999, since
 * integer Random.Range excludes the maximum. Each is destroyed after 20 seconds. turbActive drives
 * the seat-belt sign and the warning label, and while the plane's StartTurb1 is set this script
 * adds to its gravity.
 */
using UnityEngine;

public class usa_france_turb : MonoBehaviour 
{
	usa_france_plane planeScript;
	
	public GameObject plane;
	public GameObject turb1;
	public bool turbActive;
	
	bool ready1 = true;
	bool ready2 = true;
	float timerTurb1 = 2;
	/// <summary>
	/// soundForOn and soundForOff make the chime play once per belt-sign change. Both start false,
	/// so the first sign shown is silent.
	/// </summary>
	bool soundForOn;
	bool soundForOff;
	bool soundAfterTurb;
	
	public AudioClip bling;
	
	public GameObject turb;
	
	public GUISkin skin;
	
	float RandomTurb1;
	float RandomTurb2;
	
	public GameObject beltOn;
	public GameObject beltOff;
	// Use this for initialization
	void Start () 
	{
		planeScript = GameObject.Find("Cube").GetComponent<usa_france_plane>();	
		
		RandomTurb1 = Random.Range(2500,3500);
		RandomTurb2 = Random.Range(5000,6000);
	}
	
	void OnGUI()
	{
		if(planeScript.Finish == false && planeScript.crush == false)
		{
		if(turbActive == true || plane.transform.position.y < 40)
		{
			beltOn.SetActive(true);
			beltOff.SetActive(false);
			
			soundForOff = true;
			
			if(soundForOn == true)
			{
				AudioSource.PlayClipAtPoint(bling,transform.position);
	
				soundForOn = false;
			}
		}
		else
		{
			beltOn.SetActive(false);
			beltOff.SetActive(true);
			
			soundForOn = true;
			
			if(soundForOff == true)
			{
				AudioSource.PlayClipAtPoint(bling,transform.position);
	
				soundForOff = false;
			}
		}
		
		GUI.skin = skin;
		if(turbActive == true)
		{
			GUI.Label(new Rect(Screen.width * 0.35f, Screen.height * 0.28f,1000,1000),"Turbulence ahead, Evade!.");
		}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(plane.transform.position.y >= 40)
		{
			if(plane.transform.position.x >= RandomTurb1 && ready1 == true)
			{
				// turb now holds the spawned copy, so the 20-second Destroy and the passing check
				// below both use it.
				this.turb = Instantiate(turb1,new Vector3(plane.transform.position.x + 300,plane.transform.position.y,0.1149759f),Quaternion.identity) as GameObject;
				
				Destroy(turb,20);
			
				AudioSource.PlayClipAtPoint(bling,transform.position);
				
				turbActive = true;
				
				soundAfterTurb = true;
				
				ready1 = false;
			}
		}
		
		if(planeScript.StartTurb1 == true)
		{
			if(timerTurb1 <= 0)
			{
				// Turbulence lasts two seconds of game time and adds 0.5 to gravity per frame,
				// about 60 in total at 60 frames per second. The timer then resets to 2.
				timerTurb1 = 2;
				planeScript.StartTurb1 = false;
			}
			else 
			{
				timerTurb1 -= Time.deltaTime * 1;
				
				planeScript.gravity += 0.5f;
			}	
		}
		
		
		if(plane.transform.position.y >= 40)
		{
			if(plane.transform.position.x >= RandomTurb2 && ready2 == true)
			{
				this.turb = Instantiate(turb1,new Vector3(plane.transform.position.x + 300,plane.transform.position.y,0.1149759f),Quaternion.identity) as GameObject;
				
				Destroy(turb,20);
			
				AudioSource.PlayClipAtPoint(bling,transform.position);
				
				turbActive = true;
				
				soundAfterTurb = true;
				
				ready2 = false;
			}
		}
		
		
		// A destroyed object tests false through Unity's object check, which clears turbActive.
		// Flying 200 units past it clears turbActive sooner, with a chime.
		if(this.turb)
		{
			if(plane.transform.position.x > this.turb.transform.position.x + 200 && soundAfterTurb == true)
			{
				AudioSource.PlayClipAtPoint(bling,transform.position);
				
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
