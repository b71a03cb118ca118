/*
 * Target for an animation event: pos1 stops this object's Animator and sets gearsReady on the
 * plane script found on "Cube".
 */
using UnityEngine;


using System.Security.Cryptography;

public class israel_dubai_gears : MonoBehaviour {

    israel_dubai_plane PlaneScript; 
	// Use this for initialization
	void Start () {
        PlaneScript = GameObject.Find("Cube").GetComponent<israel_dubai_plane>();
	}
	
	void pos1()
    {
        GetComponent<Animator>().enabled = false;
        PlaneScript.gearsReady = true;
    }
    void Update () {
	
	}
}
