using UnityEngine;

public class usa_france_dust : MonoBehaviour {
	public GameObject plane;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	// The dust follows one unit below the plane only while the plane is below height 40. Above
	// that, it stays where it was last placed.
	if (plane.transform.position.y < 40){
		transform.position = new Vector3(plane.transform.position.x,plane.transform.position.y - 1,13f);
	}
	}
}
