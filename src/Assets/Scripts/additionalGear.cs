/*
 * Gear enables the Animator on every listed gear object, but only while the plane script on the
 * object named "Cube" reports both gearsReady and takeoff.
 */
using UnityEngine;

public class additionalGear : MonoBehaviour {
    public GameObject[] gears;
    plane planeScript;
    bool ready4flaps = true;
    // Use this for initialization
    void Start() {
        planeScript = GameObject.Find("Cube").GetComponent<plane>();
    }

    public void Gear() {
        if (planeScript.gearsReady && planeScript.takeoff) {
            for (var i = 0; i < gears.Length; i++) {
                gears[i].GetComponent<Animator>().enabled = true;
            }
        }
    }

    // Update is called once per frame
    void Update() {

    }
}
