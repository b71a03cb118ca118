/*
 * Flaps enables the Animator on each listed flap object, but only while the plane script on "Cube"
 * reports both its ready4flaps and takeoff flags.
 */
using UnityEngine;

public class flapActivate : MonoBehaviour {
    public GameObject[] flaps;
    plane planeScript;
    bool ready4flaps = true;
    // Use this for initialization
    void Start() {
        planeScript = GameObject.Find("Cube").GetComponent<plane>();
    }

    public void Flaps() {
        if (planeScript.ready4flaps && planeScript.takeoff) {
            for (var i = 0; i < flaps.Length; i++) {
                flaps[i].GetComponent<Animator>().enabled = true;
            }
        }
    }

    // Update is called once per frame
    void Update() {

    }
}
