/*
 * Each frame, places a UI plane icon by converting the world position of the "Cube" object into
 * fractions of the flight: x against the runway start plus 6, and y against 50. It scales these to
 * a 300 by 60 area raised by 6.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistancePlane : MonoBehaviour {
    public Image UIPlane;

    GameObject PlaneCube;
    float PlanePosX;
    float PlanePosY;
    float RunwayStart;
    float FlightDistance;

    // Use this for initialization
    void Start()
    {
        PlaneCube = GameObject.Find("Cube");
        RunwayStart = PlayerPrefs.GetFloat("startrunway", 0f);
        // Example: a saved runway start of 1000 gives 1006; a plane at x 503 then gets AnchorX
        // 0.5, which places the icon at 150.
        FlightDistance = RunwayStart + 6f;
    }

    // Update is called once per frame
    void Update() {
        PlanePosX = PlaneCube.transform.position.x;
        PlanePosY = PlaneCube.transform.position.y;

        float AnchorX;
        float AnchorY;

        // Only the upper end is clamped to 1; an x or y below zero gives a negative anchor and
        // moves the icon past the left or bottom edge.
        if (PlanePosX > FlightDistance)
            AnchorX = 1f;
        else
            AnchorX = PlanePosX / FlightDistance;

        if (PlanePosY > 50f)
            AnchorY = 1f;
        else
            AnchorY = PlanePosY / 50f;

        UIPlane.rectTransform.anchoredPosition = new Vector2(300 * AnchorX, 60 * AnchorY + 6);
    }
}
