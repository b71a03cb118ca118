/*
 * Rotates the fuel needle from the distance left to the destination plus 600, read against the
 * saved fueldis. At or beyond fueldis the angle is positive; below it the angle turns negative. At
 * zero distance it reaches -170, marks the plane out of fuel, disables its engine audio and plays
 * an engine-off clip once.
 */
using UnityEngine;

public class fuel : MonoBehaviour {
    public GameObject plane;
    public GameObject needle;
    public float angle;
    plane planeScript;
    float precent;
    bool SoundActive;
    public AudioClip engineOff;
    GameObject fuelNeedle;
    float dis;

    // Use this for initialization
    void Start() {
        dis = PlayerPrefs.GetFloat("fueldis", 0f);
        planeScript = GameObject.Find("Cube").GetComponent<plane>();
        fuelNeedle = GameObject.Find("fuelNeedleRotate");
        angle = 170f;
    }
    void Update() {
        if ((planeScript.des.transform.position.x + 600f - plane.transform.position.x) >= dis) {
            if ((planeScript.des.transform.position.x + 600f - plane.transform.position.x) >= dis) {
                // With fueldis 1000, a distance of 1500 gives 170 × 500 / 1000 = 85, and 500 in
                // the branch below gives -(170 - 85) = -85; both branches give 0 at exactly
                // fueldis.
                precent = ((planeScript.des.transform.position.x + 600f - plane.transform.position.x) - dis) / (dis);
                angle = 170f * precent;

            }
            else {
                angle = 170f;
            }
        }
        else {
            if ((planeScript.des.transform.position.x + 600f - plane.transform.position.x) > 0f) {
                precent = (planeScript.des.transform.position.x + 600f - plane.transform.position.x) / (dis);
                angle = 170f * precent;
                angle = 170f - angle;
                angle = angle * -1f;
            }
            else {
                angle = -170f;
                planeScript.noFuel = true;
                plane.GetComponent<AudioSource>().enabled = false;
                if (!SoundActive) {
                    AudioSource.PlayClipAtPoint(engineOff, transform.position);
                    SoundActive = true;
                }

            }
        }




        fuelNeedle.transform.rotation = Quaternion.Euler(0, 0, angle);
    }
}
