/*
 * Scrolls five background layers for a parallax effect by moving their texture offsets at 1, 1/2,
 * 1/3, 1/4 and 1/6 of a shared position that falls by 0.0005 each physics step.
 */
using UnityEngine;

public class mmenuClouds : MonoBehaviour
{
    private float pos;

    public GameObject[] backs;

    // Use this for initialization
    void Start()
    {

    }

    void FixedUpdate()
    {
        pos -= 0.0005f;

        // 12 divides evenly by 1, 2, 3, 4 and 6, so the wrap shifts each layer's offset by a whole
        // number (12, 6, 4, 3, 2). With a repeating texture the jump is therefore invisible.
        if (pos < -12)
        {
            pos += 12;
        }

        backs[0].GetComponent<Renderer>().material.mainTextureOffset = new Vector2(-pos,0);
        backs[1].GetComponent<Renderer>().material.mainTextureOffset = new Vector2(-pos/2, 0);
        backs[2].GetComponent<Renderer>().material.mainTextureOffset = new Vector2(-pos/3, 0);
        backs[3].GetComponent<Renderer>().material.mainTextureOffset = new Vector2(-pos/4, 0);
        backs[4].GetComponent<Renderer>().material.mainTextureOffset = new Vector2(-pos/6, 0);
    }
}
