using UnityEngine;

public class usa_france_clouds : MonoBehaviour {
	public GameObject plane;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// The clouds keep 10 units ahead of the plane at a fixed height and depth.
	transform.position = new Vector3(plane.transform.position.x + 10,30,36.49f);
	}
}
