/*
 * Start finds the plane component on the object named Cube. Ready sets that component's
 * throttleReady and destroys group. StartDriveSound plays the drive clip through plane.instance.
 */
using UnityEngine;

public class stairCarScript : MonoBehaviour {

	private plane planeScript;
	public GameObject group;

	public AudioClip DriveSound;
	// Use this for initialization
	void Start () {
		planeScript = GameObject.Find ("Cube").GetComponent<plane> ();
	}

	public void StartDriveSound(){
		plane.instance.source.PlayOneShot (DriveSound, 1);
	}
	public void Ready()
	{
		planeScript.throttleReady = true;
		Destroy (group, 0);
	}
}
