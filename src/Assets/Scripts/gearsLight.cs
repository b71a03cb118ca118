/*
 * Mirrors the plane's gearsDown flag onto the GearSpotlight object, calling SetActive only when
 * the state changes.
 */
using UnityEngine;

public class gearsLight : MonoBehaviour {
    GameObject lights;
    plane planeScript;
    bool lightsOn = true;
    // Use this for initialization
    void Start() {
        // GameObject.Find skips inactive objects, so the spotlight must be active at Start for
        // this lookup to succeed.
        lights = GameObject.Find("GearSpotlight");
        planeScript = GameObject.Find("Cube").GetComponent<plane>();
    }

    // Update is called once per frame
    void Update() {
        if (planeScript.gearsDown && !lightsOn) {
            lights.SetActive(true);
            lightsOn = true;
        }
        if (!planeScript.gearsDown && lightsOn) {
            lights.SetActive(false);
            lightsOn = false;
        }
    }
}
