/*
 * Points this object at the current waypoint in paths, moving on to the next once within 10 units
 * of it on x.
 */
using UnityEngine;

public class LookAtPath : MonoBehaviour {

	public static LookAtPath instance;
	public GameObject[] paths;
	public GameObject path;
	int i = 0;

	void Awake () {
		instance = this;
	}

	void Start () {
		path = paths [i];
	}

	/// <summary>
	/// Retargets the highest-index waypoint, index 1 or above, lying behind this object on x; if
	/// none does, the target stays.
	/// </summary>
	public void resetArrow(){
		for(int j =paths.Length-1; j>0; j--){
			if (paths [j].transform.position.x < transform.position.x) {
				i = j;
				path = paths [i];
				break;
			}
		}
	}

	void Update () {
		if (transform.position.x > path.transform.position.x -10 && i < paths.Length -1) {
			i++;
			path = paths [i];
		}
		transform.LookAt (path.transform.position);
	}
}
