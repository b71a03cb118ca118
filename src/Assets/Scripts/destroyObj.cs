/*
 * Once the plane passes x 1000, destroys the takeoff runway, beach, parked planes, city, tower,
 * terminal and hangars in one frame, then sets finish so the check never runs again.
 */
using UnityEngine;

public class destroyObj : MonoBehaviour {
    public GameObject runwayTakeoff;
    public GameObject beach;
    public GameObject plane1;
    public GameObject plane2;
    public GameObject plane3;
    public GameObject plane4;
    public GameObject plane5;
    public GameObject plane6;
    public GameObject plane7;
    public GameObject plane8;
    public GameObject city;
    public GameObject tower;
    public GameObject terminal1;
    public GameObject hangars;
    bool finish;
    public GameObject plane;
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        if (!finish) {
            if (plane.transform.position.x > 1000f) {
                // With a delay of 0, Unity removes each object after the current Update loop
                // rather than at this call.
                Destroy(runwayTakeoff, 0f);
                Destroy(beach, 0f);
                Destroy(plane1, 0f);
                Destroy(plane2, 0f);
                Destroy(plane3, 0f);
                Destroy(plane4, 0f);
                Destroy(plane5, 0f);
                Destroy(plane6, 0f);
                Destroy(plane7, 0f);
                Destroy(plane8, 0f);
                Destroy(city, 0f);
                Destroy(tower, 0f);
                Destroy(terminal1, 0f);
                Destroy(hangars, 0f);
                // Without this flag, Destroy would be called again on every frame past x 1000.
                finish = true;
            }

        }


    }
}
