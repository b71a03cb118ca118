/*
 * Keeps a fuel gauge beside the plane and turns its needle from the remaining distance d, which is
 * des.x + 600 minus the plane's x; at d of zero or less it sets noFuel, mutes the plane's engine
 * audio and plays the engine-off clip once.
 */
using UnityEngine;

public class usa_france_fuel : MonoBehaviour {
	public GameObject plane;
	public GameObject needle;
	public float angle;
	private usa_france_plane planeScript;
	private float precent;
	private bool SoundActive;
	public AudioClip engineOff;

	// Use this for initialization
	void Start () {
		planeScript = GameObject.Find("Cube").GetComponent<usa_france_plane>();
		angle = 170;
	}
	
	// Update is called once per frame
	void Update () {
		if (!planeScript.Finish && !planeScript.crush){
			transform.position = new Vector3(plane.transform.position.x - 2.7f,plane.transform.position.y + 5.7f,transform.position.z);
		}
		else {
			transform.position = new Vector3(plane.transform.position.x - 4.5f,plane.transform.position.y + 55.5f,transform.position.z);
		}
		if (planeScript.des.transform.position.x + 600 - plane.transform.position.x >= 4725){
		if (planeScript.des.transform.position.x + 600 - plane.transform.position.x >= 4725){
				// Above 4725 the needle runs from positive toward 0: at d 7087.5 it reads 170 ×
				// 0.5 = 85.
				precent = ((planeScript.des.transform.position.x + 600 - plane.transform.position.x)- 4725) /4725;
				angle = 170 * precent;
			}
			else {
				angle = 170;
			}
		}
		else if (planeScript.des.transform.position.x + 600 - plane.transform.position.x > 0){
			// Below 4725 it continues from 0 toward -170: at d 2362.5, 170 - 85 = 85, negated to
			// -85.
			precent = ((planeScript.des.transform.position.x + 600 - plane.transform.position.x)) /4725;
			angle = 170 * precent;
			angle = (170 - angle);
			angle = angle * -1;
		}
		else {
			angle = -170;
			planeScript.noFuel = true;
			plane.GetComponent<AudioSource>().enabled = false;
			
            if (!SoundActive){
            AudioSource.PlayClipAtPoint(engineOff, transform.position);
			SoundActive = true;
            }
		}
		needle.transform.rotation = Quaternion.Euler(0,0,angle);
	}
}
