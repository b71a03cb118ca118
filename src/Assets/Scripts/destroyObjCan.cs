/*
 * Hides this object at once when PlayerPrefs "obj" is 27 or more (default 1); otherwise it
 * destroys the object after 5 seconds.
 */
using UnityEngine;

public class destroyObjCan : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("obj", 1) >= 27) {
			gameObject.SetActive(false);		
		} else {
			Destroy(gameObject, 5);		
		}
	}
}
