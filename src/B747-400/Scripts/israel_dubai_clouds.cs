using UnityEngine;


using System.Security.Cryptography;

public class israel_dubai_clouds : MonoBehaviour {

    public GameObject plane;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The clouds stay 10 ahead of the plane at a fixed y and z, whatever the plane's height.
        transform.position = new Vector3(plane.transform.position.x + 10, 30, 36.49f);
	
	}
}
