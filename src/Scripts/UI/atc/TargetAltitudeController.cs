/*
 * Places a guide marker 6.5 units ahead of the plane at the target height for its phase, chosen by
 * x. Before startdes it is cruising at 45. After that it is approach at 4 until 162 before
 * startrunway, then landing at 2.5 up to startrunway, then final at 0.4. The "arrow" material
 * eases from red to green as the plane's height nears the target. ATC messages are posted when
 * markers first come into view.
 */
using UnityEngine;

public class TargetAltitudeController : MonoBehaviour 
{
	public static TargetAltitudeController instance;

	public GameObject cruising;
	public GameObject approach;
	public GameObject landing;
	public GameObject final;

	MeshRenderer cruisingRand;
	MeshRenderer approachRand;
	MeshRenderer landingRand;
	MeshRenderer finalRand;

	bool cruisingMsg;
	bool approachMsg;
	bool landingMsg;
	bool finalMsg;

	public Color green;
	public Color greenIsh;
	public Color red;
	public Color redIsh;
	public Color yellow;
	public Color yellowIsh;

	Color currentColor;

	float currentHight;

	Material mat;
	private float startdes;

	void Awake()
	{
		instance = this;
		// If the key is missing, startdes is 0, so any positive x skips cruising.
		startdes = PlayerPrefs.GetFloat("readytodec",0);
		currentColor = red;
		mat = GameObject.Find("arrow").GetComponent<MeshRenderer>().material;
		mat.color = currentColor;
	}

	void Start () 
	{
		cruisingRand = cruising.GetComponent<MeshRenderer>();
		approachRand = approach.GetComponent<MeshRenderer>();
		landingRand = landing.GetComponent<MeshRenderer>();
		finalRand = final.GetComponent<MeshRenderer>();
	}
	
	void Update () 
	{
		// At x exactly equal to startdes, neither cruising nor approach is shown, and currentHight
		// keeps its last value.
		if(plane.instance.transform.position.x<startdes)
		{
			cruising.SetActive(true);
			cruising.transform.position = new Vector3(plane.instance.transform.position.x + 6.5f, 45f, cruising.transform.position.z);
			currentHight = 45f;
		}else{
			cruising.SetActive(false);
		}
		if(plane.instance.transform.position.x>startdes){
			if(plane.instance.transform.position.x <= plane.instance.startrunway - 162)
			{
				approach.SetActive(true);
				approach.transform.position = new Vector3(plane.instance.transform.position.x + 6.5f, 4f, approach.transform.position.z);
				currentHight = 4f;

			}else{
				approach.SetActive(false);
			}
			}else{
			approach.SetActive(false);
			}

		if(plane.instance.transform.position.x > plane.instance.startrunway - 162)
		{
			if(plane.instance.transform.position.x <= plane.instance.startrunway)
			{
				landing.SetActive(true);
				landing.transform.position = new Vector3(plane.instance.transform.position.x + 6.5f, 2.5f, landing.transform.position.z);
				currentHight = 2.5f;

			}
			else{landing.SetActive(false);}
		}else{
			landing.SetActive(false);
		} 

		if(plane.instance.transform.position.x > plane.instance.startrunway)
		{
			final.SetActive(true);
			final.transform.position = new Vector3(plane.instance.transform.position.x + 6.5f, 0.4f, final.transform.position.z);
			currentHight = 0.4f;
		}else{
			final.SetActive(false);
		}

		// The bands are: 25 or more red, 15–25 yellowIsh, 5–15 yellow, 1–5 greenIsh, under 1
		// green. For example, y 30 against cruising 45 gives a diff of 15, which is yellow. Lerp
		// by deltaTime eases only part of the way each frame.
		float diff = Mathf.Abs(currentHight - plane.instance.transform.position.y);
		if(diff >= 25)
		   currentColor = Color.Lerp(currentColor, red, Time.deltaTime * 1f);
		else if (diff < 25 && diff >= 15)
			currentColor = Color.Lerp(currentColor, yellowIsh, Time.deltaTime * 1f);
		else if(diff < 15 && diff >= 5)
			currentColor = Color.Lerp(currentColor, yellow, Time.deltaTime * 1f);
		else if (diff < 5 && diff >= 1)
			currentColor = Color.Lerp(currentColor, greenIsh, Time.deltaTime * 1f);
		else if (diff < 1)
			currentColor = Color.Lerp(currentColor, green, Time.deltaTime * 1f);

		mat.color = currentColor;

		// isVisible is true when any camera renders the marker. The message is sent once, and only
		// while the ATC image is inactive, because ShowMessege would close an open panel instead
		// of showing the text.
		if(cruisingRand.isVisible && !cruisingMsg && !ATCController.instance.atcImage.gameObject.activeSelf)
		{
			cruisingMsg = true;
			ATCController.instance.messege = "ATC to <color=green>Flight " + ATCController.instance.flightNum.ToString() + ".</color>\nMaintain <color=green>cruising</color> altitude.";
			ATCController.instance.ShowMessege();
		}
		// Approach and landing share one clearance. Seeing either marker sets both flags, so it is
		// sent only once.
		if(((landingRand.isVisible && !landingMsg) || (approachRand.isVisible && !approachMsg)) && !ATCController.instance.atcImage.gameObject.activeSelf)
		   {
			landingMsg = true;
			approachMsg = true;
			ATCController.instance.messege = "ATC to <color=green>Flight " + ATCController.instance.flightNum.ToString() + ".</color>\nYou are clear for landing.";
			ATCController.instance.ShowMessege();
		}
	}
}
