/*
 * Scrolls and positions the parallax scenery that follows the plane. On each unpaused frame,
 * Update lowers a shared texture offset by an amount scaled by the plane's speed, applies
 * fractions of it to the background, foreground and sky materials, and keeps each layer centred on
 * the plane's x. At set x positions it starts each coroutine once: one sinks the first background
 * and foreground pair, and two lift the second pair from y 4 to heights read from PlayerPrefs. A
 * crash halts the scrolling and ends a running coroutine at its next frame.
 */
using UnityEngine;
using System.Collections;

public class backgrounds : MonoBehaviour {
    public plane planeScript;
    public GameObject plane;
    public GameObject forground1;
    public GameObject forground2;
    public GameObject background1;
    public GameObject background2;
    public GameObject sky;
    float pos;
    /// <summary>
    /// This is the offset step per frame before it is scaled by plane speed; at speed 600 the
    /// offset falls by 0.005 × 600 / 6000 = 0.0005 each frame.
    /// </summary>
    float speed = 0.005f;
    float startmove;
    float backlim;
    float forelim;
    float endrunway;
    bool background1active = true;
    bool forground1active = true;
    public bool background2active = true;
    public bool forground2active = true;
    // Use this for initialization
    void Start() {
        planeScript = GameObject.Find("Cube").GetComponent<plane>();
        // Each key defaults to 0 when missing; a backlim or forelim of 0 leaves the lifted layer
        // at y 4, since its loop needs y below the limit.
        startmove = PlayerPrefs.GetFloat("backstartmove", 0f);
        backlim = PlayerPrefs.GetFloat("backgroundlim", 0f);
        forelim = PlayerPrefs.GetFloat("foregroundlim", 0f);
        endrunway = PlayerPrefs.GetFloat("endrunway", 0f) - 400f;
    }

    IEnumerator moveDown() {
        // This local speed shadows the field: 0.05 × 8 lowers both layers by 0.4 units per second
        // until background1 reaches y 0.
        float speed = 8;
        while (background1.transform.position.y > 0f) {
            if (planeScript.crush) {
                break;
            }
            background1.transform.position = new Vector3(background1.transform.position.x, background1.transform.position.y - 0.05f * Time.deltaTime * speed, background1.transform.position.z);
            forground1.transform.position = new Vector3(forground1.transform.position.x, forground1.transform.position.y - 0.05f * Time.deltaTime * speed, forground1.transform.position.z);
            yield return null;
        }
    }

    IEnumerator moveUpbackground() {
        float speed = 12;
        // The layer jumps to y 4 first and then rises by 0.05 × 12 = 0.6 units per second until it
        // reaches backlim.
        background2.transform.position = new Vector3(background2.transform.position.x, 4f, background2.transform.position.z);
        while (background2.transform.position.y < backlim) {
            if (planeScript.crush) {
                break;
            }
            background2.transform.position = new Vector3(background2.transform.position.x, background2.transform.position.y + 0.05f * Time.deltaTime * speed, background2.transform.position.z);
            yield return null;
        }
    }

    IEnumerator moveUpforground() {
        float speed = 12;
        forground2.transform.position = new Vector3(forground2.transform.position.x, 4f, forground2.transform.position.z);
        while (forground2.transform.position.y < forelim) {
            if (planeScript.crush) {
                break;
            }
            forground2.transform.position = new Vector3(forground2.transform.position.x, forground2.transform.position.y + 0.05f * Time.deltaTime * speed, forground2.transform.position.z);
            yield return null;
        }
    }

    // Update is called once per frame
    void Update() {
        if (!planeScript.paused && Time.timeScale > 0) {
            pos -= (speed * (planeScript.speed / 6000));
            if (pos < -12) { // the offsets scroll down: wrap by a whole turn of every layer
                pos += 12;
            }

            if (plane.transform.position.x < 1000 && !planeScript.crush) {
                // The background moves at a third of the offset and the foreground at half, so the
                // nearer layer appears to pass faster; the sky uses a quarter with the opposite
                // sign.
                background1.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(pos / 3, 0f);
                forground1.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(pos / 2, 0f);
            }

            if (!planeScript.crush) {
                background2.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(pos / 3, 0f);
                forground2.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(pos / 2, 0f);
                sky.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(-pos / 4, 0f);
            }

            if (plane.transform.position.x < 1000) {
                background1.transform.position = new Vector3(plane.transform.position.x, background1.transform.position.y, background1.transform.position.z);
                forground1.transform.position = new Vector3(plane.transform.position.x, forground1.transform.position.y, forground1.transform.position.z);
            }
            background2.transform.position = new Vector3(plane.transform.position.x, background2.transform.position.y, background2.transform.position.z);
            forground2.transform.position = new Vector3(plane.transform.position.x, forground2.transform.position.y, forground2.transform.position.z);
            // Clearing the flags before starting makes each coroutine start at most once, even
            // though the x condition stays true on later frames.
            if (plane.transform.position.x >= 600 && background1active && !planeScript.crush) {
                forground1active = false;
                background1active = false;
                StartCoroutine(moveDown());
            }

            if (plane.transform.position.x >= startmove && background2active && !planeScript.crush) {

                background2active = false;
                StartCoroutine(moveUpbackground());

            }
            if (plane.transform.position.x >= startmove && forground2active && !planeScript.crush) {

                forground2active = false;
                StartCoroutine(moveUpforground());

            }
            // Above height 25 the sky tracks the plane 17 units below it; lower down it stays at a
            // fixed y of 8.22.
            if (planeScript.height >= 25) {
                sky.transform.position = new Vector3(plane.transform.position.x, plane.transform.position.y - 17, sky.transform.position.z);
            }
            else {
                sky.transform.position = new Vector3(plane.transform.position.x, 8.22f, sky.transform.position.z);
            }
        }
    }
}
