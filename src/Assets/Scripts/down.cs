/*
 * While a touch lands on this object's GUITexture and the plane is unpaused, not finished and
 * under control, each fixed step lowers the plane's speed by the saved speedadd. It also lowers
 * the engine pitch by the saved soundpitch.
 */
using UnityEngine;

public class down : MonoBehaviour {
    plane planeScript;
    public GameObject plane;
    float pitch;
    int speedadd;
    // Use this for initialization
    void Start() {
        planeScript = GameObject.Find("Cube").GetComponent<plane>();
        speedadd = PlayerPrefs.GetInt("speedadd", 0);
        pitch = PlayerPrefs.GetFloat("soundpitch", 0f);
    }

    void FixedUpdate() {
        if (Input.touches.Length > 0) {


            for (var i = 0; i < Input.touchCount; ++i) {

                if (!planeScript.paused) {

                    if (GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) && !planeScript.Finish && !planeScript.noControl) {

                        // Two touches on the button in one step apply the reduction twice, since
                        // the loop runs once per touch.
                        if (planeScript.speed + planeScript.speedAdd > 0) {
                            planeScript.speed = planeScript.speed - speedadd;
                        }
                        if (plane.GetComponent<AudioSource>().pitch > 0.5f) {
                            plane.GetComponent<AudioSource>().pitch -= pitch;
                            plane.GetComponent<AudioSource>().dopplerLevel = 0;
                        }
                    }
                }
            }
        }

    }
}
