/*
 * Destroys this object after time seconds when time is positive. However it ends up destroyed,
 * hasNext then activates the tutorial's pilots[next], which chains the tutorial pilots; the
 * tutorialScript is found on "Main Camera".
 */
using UnityEngine;

public class destroyPilot : MonoBehaviour {

	public float time;
	public bool hasNext;
	public int next;

	private tutorialScript tutorial;

	// Use this for initialization
	void Start () {
		tutorial = GameObject.Find ("Main Camera").GetComponent <tutorialScript>();
		if (time > 0) {
			Destroy(gameObject, time);		
		}
	}

	void OnDestroy () {
		if (hasNext) {
			tutorial.pilots[next].SetActive(true);		
		}
	}

	void Update () {
	}
}
