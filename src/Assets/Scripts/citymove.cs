/*
 * Keeps a start city and an end city level with the plane in x while letting them slip back
 * slowly. On each fixed step before x 550, the start city sits startMove behind the plane. Once
 * the plane comes within movelim of the end city, that city sits movelim − endMove ahead. Both
 * offsets grow by the plane's speed / 50000 per step, so speed 500 adds 0.01.
 */
using UnityEngine;

public class citymove : MonoBehaviour {
    public GameObject startCity;
    public GameObject endCity;
    public float startMove;
    public float endMove;
    plane planeScript;
    float endrunway;
    float movelim;
    // Use this for initialization
    void Start() {
        planeScript = GetComponent<plane>();
        endrunway = PlayerPrefs.GetFloat("endrunway", 0f);
        movelim = PlayerPrefs.GetFloat("citymove", 0f);
    }

    void FixedUpdate() {
        if (!planeScript.paused && Time.timeScale > 0) {
            if (transform.position.x < 550) {
                // After a crash the start offset stops growing, and the return skips the end city
                // for this step.
                if (planeScript.crush) {
                    startCity.transform.position = new Vector3(transform.position.x - startMove, startCity.transform.position.y, startCity.transform.position.z);
                    return;
                }
                else {
                    startCity.transform.position = new Vector3(transform.position.x - startMove, startCity.transform.position.y, startCity.transform.position.z);
                    startMove += planeScript.speed / 50000;
                }

            }
            if (transform.position.x >= endCity.transform.position.x - movelim) {

                if (planeScript.crush) {
                    endCity.transform.position = new Vector3(transform.position.x + movelim - endMove, endCity.transform.position.y, endCity.transform.position.z);
                }
                else {
                    endCity.transform.position = new Vector3(transform.position.x + movelim - endMove, endCity.transform.position.y, endCity.transform.position.z);
                    endMove += planeScript.speed / 50000;
                }
            }

        }
    }

}
