/*
 * While its button is held above a combined speed of 300, a coroutine turns the plane about z at
 * speedmove degrees per second. It pauses whenever speed drops or the tilt limit is reached, and
 * releasing the button stops it.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

public class left : MonoBehaviour {
    plane planeScript;
    public GameObject plane;
    float speedmove;
    bool goingUp;
    Image btn;
    // Use this for initialization
    void Start() {
        planeScript = GameObject.Find("Cube").GetComponent<plane>();
        speedmove = PlayerPrefs.GetFloat("speedmove", 0f);
        btn = GetComponent<Image>();
    }

    public void StartGoUp() {
        if (planeScript.speed + planeScript.speedAdd > 300) {
            // rotation.z is the quaternion component, not degrees; for a turn only about z, 0.45
            // means 2 × asin(0.45) ≈ 53.5 degrees.
            if (plane.transform.rotation.z < 0.45 && !goingUp) {
                btn.rectTransform.DOScale(new Vector3(0.5f, 0.5f, 1), 0.2f);
                goingUp = true;
                StartCoroutine(GoUp());
            }
        }

        planeScript.noDown = true;
    }

    public void StopGoUp() {
        btn.rectTransform.DOScale(new Vector3(0.6f, 0.6f, 1), 0.3f);
        // Clearing the flag ends the coroutine at its next resume.
        goingUp = false;
    }

    IEnumerator GoUp() {
        while (goingUp) {
            if (planeScript.speed + planeScript.speedAdd < 300f || plane.transform.rotation.z >= 0.45) {
                yield return null;
            }
            else {
                plane.transform.Rotate(Vector3.forward * Time.deltaTime * speedmove);
                planeScript.noDown = true;
                yield return null;
            }
        }
    }
}
