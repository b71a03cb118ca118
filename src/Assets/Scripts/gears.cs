using UnityEngine;

public class gears : MonoBehaviour {
    plane PlaneScript;
    // Use this for initialization
    void Start() {
        PlaneScript = GameObject.Find("Cube").GetComponent<plane>();
    }

    void pos1() {
        GetComponent<Animator>().enabled = false;
        // additionalGear.Gear requires this flag before it runs the gear animators.
        PlaneScript.gearsReady = true;

    }

    // Update is called once per frame
    void Update() {

    }
}
