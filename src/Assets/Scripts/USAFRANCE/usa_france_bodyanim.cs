using UnityEngine;

public class usa_france_bodyanim : MonoBehaviour {
	public GameObject plane;
	private usa_france_plane b747Script;
	// Use this for initialization
	void Start () {
		b747Script = plane.GetComponent<usa_france_plane>();
	}
	
	void pos1(){
		// The Animator runs only while the height is from 3 up to, but not including, 40. At any
		// other height it is switched off, which freezes it in its current pose.
		if (b747Script.height >= 3 && b747Script.height < 40){
			GetComponent<Animator>().enabled = true;
		}
		else {
			GetComponent<Animator>().enabled = false;
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
