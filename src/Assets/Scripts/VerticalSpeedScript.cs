/*
 * Turns the plane's vertical velocity into a rotation of the needle object each frame: 130 degrees
 * when level or climbing, falling as it sinks, and held at -170 below -7.
 */
using UnityEngine;

public class VerticalSpeedScript : MonoBehaviour {
    public GameObject needle;
    public float angle;
    float precent;

    // Use this for initialization
    void Start() {
        angle = 130f;
    }

    // Update is called once per frame
    void Update() {
        if ((plane.instance.myRigidbody.velocity.y >= -3.7f)) {
            if ((plane.instance.myRigidbody.velocity.y <= 0)) {
                precent = Mathf.Abs(plane.instance.myRigidbody.velocity.y / 3.7f);
                angle = 130f * precent;
                angle = 130f - angle;

            }
            else {
                angle = 130f;
            }
        }
        else {
            // Sinking at exactly -3.7 gives -(170 + 170 × 1.121) ≈ -360.6, which as an Euler angle
            // sits near 0, so the needle moves on smoothly to about -170.6 at -7.
            if (plane.instance.myRigidbody.velocity.y < -3.7f && plane.instance.myRigidbody.velocity.y >= -7) {
                precent = Mathf.Abs(plane.instance.myRigidbody.velocity.y / 3.3f);
                angle = 170f * precent;
                angle = 170f + angle;
                angle = angle * -1f;

            }
            else {
                angle = -170f;

            }
        }

        needle.transform.rotation = Quaternion.Euler(0, 0, angle);

    }
}
