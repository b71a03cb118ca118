using UnityEngine;

public class usa_dubai_bodyAnim : MonoBehaviour {

	public GameObject plane;
	usa_dubai_plane b747Script;
	// Use this for initialization
	void Start () {
		b747Script = plane.GetComponent<usa_dubai_plane> ();
	}
	
	/// <summary>
	/// The Animator runs only while the plane's height is at least 3 and below 40.
	/// </summary>
	void pos1() {
		if (b747Script.height >= 3 && b747Script.height < 40) {
			GetComponent<Animator> ().enabled = true;
		} else {
			GetComponent<Animator> ().enabled = false;
		}
	}

	// Update is called once per frame
	void Update () {
	}
}
