/*
 * Runs the landing tutorial: it puts the plane on approach, then pauses on named panels as the
 * plane passes set x positions and when the plane's takeoff flag turns false. Awake caches the
 * plane and the logicS on Main Camera. StartStart sets speed and position at the end of the first
 * frame. OpenNext pauses and shows a panel, and ClosePanel resumes play and flashes a matching
 * arrow. The buttons mark tutorials done and load the map.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;




public class TutorialLandingScript : MonoBehaviour
{
    public GameObject airplane;
    plane PlaneScript;
    logicS logicScript;

    bool talk, flaps, gentely, Stop;

    public GameObject WellcomePanel, TalkPanel, FlapsPanel, GentelyPanel, StopPanel;

    public GameObject arrow0, arrow1, arrow2, arrow3, arrow4;

    /// <summary>
    /// Time scale restored after each panel closes, below normal speed.
    /// </summary>
    float realTime = 0.7f;

    // Use this for initialization
    void Awake()
    {
        PlaneScript = airplane.GetComponent<plane>();
        // Relies on an object named Main Camera that carries logicS; if Find returns null, the
        // GetComponent call throws.
        logicScript = GameObject.Find("Main Camera").GetComponent<logicS>();
        logicScript.radio1Active = true;
        // takeoff starts true, so the stop panel in Update waits until it is cleared.
        PlaneScript.takeoff = true;
    }


    void Start()
    {
        StartCoroutine(StartStart());
    }


    /// <summary>
    /// Shows the arrow for 4 scaled seconds, about 5.7 real seconds at realTime 0.7, and longer
    /// while a panel holds time at 0.
    /// </summary>
    IEnumerator StartArrow(GameObject arrow)
    {
        arrow.SetActive(true);
        yield return new WaitForSeconds(4);
        arrow.SetActive(false);
    }

    IEnumerator StartStart()
    {
        // Resumes after every Start and Update of the first frame has run, so the values below are
        // applied on top of theirs.
        yield return new WaitForEndOfFrame();
        if (LoadingManager.instance != null)
            LoadingManager.instance.LoadingCanvasGroup.alpha = 0;

        //ready for landing
        PlaneScript.throttleReady = true;
        // Speed is set to 65% of maxspeed with the throttle slider to match; for example, 1027 for
        // a maxspeed of 1580.
        PlaneScript.speed = PlaneScript.maxspeed * 0.65f;
        PlaneScript.throttle.value = 0.65f;
        airplane.GetComponent<AudioSource>().pitch = 1.6f;
        airplane.GetComponent<AudioSource>().dopplerLevel = 0;
        airplane.transform.eulerAngles = new Vector3(0, 0, 3);
        airplane.transform.position = new Vector3(4900, 15, 0.401619f);

        OpenNext(WellcomePanel);
        plane.instance.firsttimemove = false;



        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("tutorialStep", "14");

        AnalyticsManager.LogEvent("tutorial", dic);
    }


    public void ClosePanel(GameObject obj)
    {
        // Names pick the arrow and must match exactly; any other panel is only closed before play
        // resumes.
        if (obj.name == "Speed")
        {
            StartCoroutine(StartArrow(arrow1));
        }
        if (obj.name == "TalkToPassengers")
        {
            StartCoroutine(StartArrow(arrow2));
        }

        if (obj.name == "Flaps")
        {
            StartCoroutine(StartArrow(arrow3));
        }

        if (obj.name == "stop")
        {
            StartCoroutine(StartArrow(arrow4));
        }

        obj.SetActive(false);
        Time.timeScale = realTime;


    }

    public void OpenNext(GameObject next)
    {
        Time.timeScale = 0;
        next.SetActive(true);


        Dictionary<string, string> dic = new Dictionary<string, string>();

        // Only these four names log a step here; other panels log their step in the code that
        // opens them.
        switch (next.name)
        {
            case "Destination":
                dic.Add("tutorialStep", "15");
                AnalyticsManager.LogEvent("tutorial", dic);

                break;

            case "Speed":
                dic.Add("tutorialStep", "16");
                AnalyticsManager.LogEvent("tutorial", dic);

                break;

            case "Stall":
                dic.Add("tutorialStep", "17");
                AnalyticsManager.LogEvent("tutorial", dic);

                break;

            case "Gears":
                dic.Add("tutorialStep", "9");
                AnalyticsManager.LogEvent("tutorial", dic);

                break;

        }



    }

    public void SkipButton()
    {
        // Marks both tutorials done before loading the map.
        PlayerPrefs.SetInt("takeofftutorial", 1);
        PlayerPrefs.SetInt("landingtutorial", 1);
        Time.timeScale = 1;
        LoadingManager.instance.StartLoad("map");
    }

    public void OkButton()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("landingtutorial", 1);
        LoadingManager.instance.StartLoad("map");


        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("tutorialStep", "24");

        AnalyticsManager.LogEvent("tutorial", dic);
    }


    // Update is called once per frame
    void Update()
    {

        // Both values are overwritten with 30 every frame, so whatever logicS sets them to does
        // not carry over to the next Update here.
        logicScript.timerTurb = 30;
        logicScript.timerGears = 30;
        // The x thresholds rise from 6000 to 6090 to 6487, so a plane moving right meets the
        // panels in that order; each flag limits its panel to one showing.
        if (airplane.transform.position.x > 6000 && talk == false)
        {
            talk = true;
            OpenNext(TalkPanel);


            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("tutorialStep", "18");

            AnalyticsManager.LogEvent("tutorial", dic);
        }

        if (airplane.transform.position.x > 6090 && flaps == false)
        {
            flaps = true;
            OpenNext(FlapsPanel);

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("tutorialStep", "19");

            AnalyticsManager.LogEvent("tutorial", dic);
        }

        if (airplane.transform.position.x > 6487 && gentely == false)
        {
            gentely = true;
            OpenNext(GentelyPanel);


            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("tutorialStep", "21");

            AnalyticsManager.LogEvent("tutorial", dic);
        }



        if (PlaneScript.takeoff == false && Stop == false)
        {
            Stop = true;
            OpenNext(StopPanel);

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("tutorialStep", "22");

            AnalyticsManager.LogEvent("tutorial", dic);
        }
    }

}
