/*
 * Runs the takeoff tutorial as a chain of ten popups that pause the game. Update watches the plane
 * singleton's throttle flag, speed and position and opens popups 2, 4, 5, 6, 8 and 9, each once.
 * The public countdown methods open popups 3, 7 and 10 after a delay. Each opening sets
 * Time.timeScale to 0, stores the popup number in currentPopup, resets currentWindow to 0 and logs
 * the step number. UI buttons then page through that popup's windows with NextSection and
 * BackSection, close it with Done and reopen it with OpenHelp. OkButton leaves the scene for the
 * landing tutorial or the map.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NewTutorialTakeoff : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake so the public methods can be reached through the class; a later instance
    /// overwrites an earlier one.
    /// </summary>
    public static NewTutorialTakeoff instance;
    /// <summary>
    /// Number 1 to 10 of the popup that NextSection, BackSection and OpenHelp act on. It starts at
    /// 1, so paging works on popup 1 before any other popup opens. Any other value makes those
    /// switches do nothing.
    /// </summary>
    int currentPopup = 1;
    /// <summary>
    /// Index, in the current popup's window array, of the window now shown. It is reset to 0
    /// whenever a popup opens and moved only by NextSection and BackSection.
    /// </summary>
    int currentWindow;

    public GameObject airplane;

    //popup1
    public GameObject helpButton;
    public GameObject Popup1;
    /// <summary>
    /// Windows of popup 1, indexed by currentWindow; each other popUpNWindows array serves its own
    /// popup in the same way.
    /// </summary>
    public GameObject[] popUp1Windows;


    //popup2
    public GameObject Popup2;
    public GameObject[] popUp2Windows;
    /// <summary>
    /// Set when popup 2 opens so its Update check fires only once; each other popupNActive flag
    /// does the same for its popup.
    /// </summary>
    bool popup2Active;

    //popup3
    public GameObject Popup3;
    public GameObject[] popUp3Windows;
    bool popup3Active;

    //popup4
    public GameObject Popup4;
    public GameObject[] popUp4Windows;
    bool popup4Active;

    //popup5
    public GameObject Popup5;
    public GameObject[] popUp5Windows;
    bool popup5Active;

    //popup6
    public GameObject Popup6;
    public GameObject[] popUp6Windows;
    bool popup6Active;

    //popup7
    public GameObject Popup7;
    public GameObject[] popUp7Windows;
    bool popup7Active;

    //popup8
    public GameObject Popup8;
    public GameObject[] popUp8Windows;
    bool popup8Active;

    //popup9
    public GameObject Popup9;
    public GameObject[] popUp9Windows;
    bool popup9Active;

    //popup10
    public GameObject Popup10;
    public GameObject[] popUp10Windows;
    bool popup10Active;

    private void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        // Hides the loading overlay and freezes game time, so the scene starts paused; analytics
        // records step 1.
        LoadingManager.instance.LoadingCanvasGroup.alpha = 0;
        Time.timeScale = 0;

        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("tutorialStep", "1");

        AnalyticsManager.LogEvent("tutorial", dic);
    }



    /// <summary>
    /// WaitForSeconds counts scaled time, so the wait only runs while the game is unpaused. At the
    /// 0.8 scale Done sets, 2 seconds take 2.5 real seconds. The coroutine then pauses, opens popup
    /// 3 and shows the help button again.
    /// </summary>
    IEnumerator startAcceletaring()
    {
        yield return new WaitForSeconds(2);

        //turn time off and turn on popup 3
        currentWindow = 0;
        Time.timeScale = 0;
        popup3Active = true;
        currentPopup = 3;
        Popup3.SetActive(true);
        helpButton.SetActive(true);


        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("tutorialStep", "3");

        AnalyticsManager.LogEvent("tutorial", dic);
    }

    public void startAccelerateCountdown()
    {
        // Each call starts its own coroutine, so popup 3 is activated once per call.
        StartCoroutine(startAcceletaring());
    }



    /// <summary>
    /// Same flow as startAcceletaring, for popup 7 after 3 scaled seconds.
    /// </summary>
    IEnumerator startAltitude()
    {
        yield return new WaitForSeconds(3);

        //turn time off and turn on popup 7
        Time.timeScale = 0;
        currentWindow = 0;
        popup7Active = true;
        currentPopup = 7;
        Popup7.SetActive(true);


        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("tutorialStep", "7");

        AnalyticsManager.LogEvent("tutorial", dic);
    }


    public void startAltitudeCountdown()
    {
        // popup7Active is only set once the wait has ended. So this guard blocks new countdowns
        // only after popup 7 has opened.
        if (popup7Active == false)
        {
            StartCoroutine(startAltitude());
        }
    }

    /// <summary>
    /// Opens popup 10 after 5 scaled seconds, in the same way as the other countdowns.
    /// </summary>
    IEnumerator startFinish()
    {
        yield return new WaitForSeconds(5);

        //turn time off and turn on popup 10
        Time.timeScale = 0;
        currentWindow = 0;
        popup10Active = true;
        currentPopup = 10;
        Popup10.SetActive(true);

        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("tutorialStep", "10");

        AnalyticsManager.LogEvent("tutorial", dic);
    }

    public void startFinishCountdown()
    {
        // The help button returns at once, before the wait; popup 9 hides it.
        helpButton.SetActive(true);
        StartCoroutine(startFinish());
    }

    public void StartFinish()
    {
        StartCoroutine(finish());
    }

    /// <summary>
    /// After 10 scaled seconds, finishes only if plane.instance.crush is false. It then marks the
    /// takeoff tutorial done and makes the airplane's Rigidbody kinematic so physics stops moving
    /// it. Finally it plays two crowd clips and calls logicS.FinishFunc. If crush is true, nothing
    /// happens.
    /// </summary>
    IEnumerator finish()
    {

        yield return new WaitForSeconds(10);
        if (plane.instance.crush == false)
        {
            PlayerPrefs.SetInt("takeofftutorial", 1);
            airplane.GetComponent<Rigidbody>().isKinematic = true;
            logicS.instance.source.PlayOneShot(logicS.instance.crowd1, 1);
            logicS.instance.source.PlayOneShot(logicS.instance.crowd2, 1);
            logicS.instance.FinishFunc();

        }
    }
    // Update is called once per frame
    void Update()
    {

        //once throttle is ready turn time off and turn on popup 2
        if (plane.instance.throttleReady && popup2Active == false)
        {
            // Each check in Update is gated by its own flag, so each popup opens at most once per
            // scene. If several conditions become true in one frame, all those popups are
            // activated, and the last block's number ends up in currentPopup.
            Time.timeScale = 0;
            currentWindow = 0;
            popup2Active = true;
            currentPopup = 2;
            Popup2.SetActive(true);


            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("tutorialStep", "2");

            AnalyticsManager.LogEvent("tutorial", dic);
        }

        //250Kh PopUp
        if (plane.instance.speed > plane.instance.minspeed - 100 && popup4Active == false)
        {
            // Fires once speed is within 100 of the plane's minspeed. For a minspeed of 700, that
            // means any speed above 600.
            Time.timeScale = 0;
            currentWindow = 0;
            popup4Active = true;
            currentPopup = 4;
            Popup4.SetActive(true);


            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("tutorialStep", "4");

            AnalyticsManager.LogEvent("tutorial", dic);
        }

        // 400 kh start pupUP 5
        if (plane.instance.speed > plane.instance.minspeed + 400 && popup5Active == false)
        {
            // Fires 400 above minspeed; for a minspeed of 700, at speeds above 1100.
            Time.timeScale = 0;
            currentWindow = 0;
            popup5Active = true;
            currentPopup = 5;
            Popup5.SetActive(true);

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("tutorialStep", "5");
            AnalyticsManager.LogEvent("tutorial", dic);
        }



        //open pop up 6 if airplane hight is bigger then 3
        if (plane.instance.transform.position.y > 3 && popup6Active == false)
        {
            // Tests world y. A climbing plane passes 3 before popup 8's threshold of 40, so popup
            // 6 opens first unless both are crossed in one frame.
            Time.timeScale = 0;
            currentWindow = 0;
            popup6Active = true;
            currentPopup = 6;
            Popup6.SetActive(true);

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("tutorialStep", "6");

            AnalyticsManager.LogEvent("tutorial", dic);
        }



        // altitude meter
        if (plane.instance.transform.position.y > 40 && popup8Active == false)
        {
            Time.timeScale = 0;
            currentWindow = 0;
            popup8Active = true;
            currentPopup = 8;
            Popup8.SetActive(true);

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("tutorialStep", "8");

            AnalyticsManager.LogEvent("tutorial", dic);
        }



        // At the end of the takeoff  - 1000km, distance meter
        if (plane.instance.transform.position.x > 1000 && popup9Active == false)
        {
            // Fires when world x passes 1000. The help button is hidden here and comes back only
            // through startFinishCountdown.
            Time.timeScale = 0;
            currentWindow = 0;
            popup9Active = true;
            currentPopup = 9;
            Popup9.SetActive(true);
            helpButton.SetActive(false);
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("tutorialStep", "9");

            AnalyticsManager.LogEvent("tutorial", dic);
        }



    }


    /// <summary>
    /// Hides the window at currentWindow in the current popup's array, then advances the index and
    /// shows the passed window. The index matches the screen only if next is the following window.
    /// currentWindow must be a valid index, or the array access throws.
    /// </summary>
    public void NextSection(GameObject next)
    {
        switch (currentPopup)
        {
            case 1:
                popUp1Windows[currentWindow].SetActive(false);
                break;

            case 2:
                popUp2Windows[currentWindow].SetActive(false);
                break;

            case 3:
                popUp3Windows[currentWindow].SetActive(false);
                break;

            case 4:
                popUp4Windows[currentWindow].SetActive(false);
                break;

            case 5:
                popUp5Windows[currentWindow].SetActive(false);
                break;

            case 6:
                popUp6Windows[currentWindow].SetActive(false);
                break;

            case 7:
                popUp7Windows[currentWindow].SetActive(false);
                break;

            case 8:
                popUp8Windows[currentWindow].SetActive(false);
                break;

            case 9:
                popUp9Windows[currentWindow].SetActive(false);
                break;

            case 10:
                popUp10Windows[currentWindow].SetActive(false);
                break;
        }


        currentWindow++;
        next.SetActive(true);
    }

    /// <summary>
    /// Mirror of NextSection: hides the current window, steps the index back by one and shows the
    /// passed window. The index matches the screen only if that is the previous window; a call at
    /// index 0 leaves currentWindow at -1.
    /// </summary>
    public void BackSection(GameObject next)
    {
        switch (currentPopup)
        {
            case 1:
                popUp1Windows[currentWindow].SetActive(false);
                break;

            case 2:
                popUp2Windows[currentWindow].SetActive(false);
                break;

            case 3:
                popUp3Windows[currentWindow].SetActive(false);
                break;

            case 4:
                popUp4Windows[currentWindow].SetActive(false);
                break;

            case 5:
                popUp5Windows[currentWindow].SetActive(false);
                break;

            case 6:
                popUp6Windows[currentWindow].SetActive(false);
                break;

            case 7:
                popUp7Windows[currentWindow].SetActive(false);
                break;

            case 8:
                popUp8Windows[currentWindow].SetActive(false);
                break;

            case 9:
                popUp9Windows[currentWindow].SetActive(false);
                break;

            case 10:
                popUp10Windows[currentWindow].SetActive(false);
                break;
        }
        currentWindow--;
        next.SetActive(true);
    }

    /// <summary>
    /// Resumes at 0.8 speed and hides the popup. currentPopup is left as it is, so OpenHelp reopens
    /// the same popup.
    /// </summary>
    public void Done(GameObject popup)
    {
        Time.timeScale = 0.8f;
        popup.SetActive(false);
    }

    /// <summary>
    /// Pauses and reactivates the last opened popup without resetting currentWindow, so paging
    /// continues from the window index it was left at.
    /// </summary>
    public void OpenHelp()
    {
        Time.timeScale = 0;
        switch (currentPopup)
        {
            case 1:
                Popup1.SetActive(true);
                break;

            case 2:
                Popup2.SetActive(true);
                break;

            case 3:
                Popup3.SetActive(true);
                break;

            case 4:
                Popup4.SetActive(true);
                break;

            case 5:
                Popup5.SetActive(true);
                break;

            case 6:
                Popup6.SetActive(true);
                break;

            case 7:
                Popup7.SetActive(true);
                break;

            case 8:
                Popup8.SetActive(true);
                break;

            case 9:
                Popup9.SetActive(true);
                break;

            case 10:
                Popup10.SetActive(true);
                break;
        }

    }

    /// <summary>
    /// Restores normal speed and leaves the scene. If landingtutorial is not 1, it logs step 11,
    /// writes a fixed set of level values to PlayerPrefs, names the level tutorialLanding and loads
    /// that scene.
    /// </summary>
    public void OkButton()
    {
        Time.timeScale = 1;
        //if first time, set up the landing tutorial
        if (PlayerPrefs.GetInt("landingtutorial", 0) != 1)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("tutorialStep", "11");
            AnalyticsManager.LogEvent("tutorial", dic);
            PlayerPrefs.SetInt("continueprice", 10);
            PlayerPrefs.SetInt("minmoney", 75);
            PlayerPrefs.SetFloat("divide", 4f);
            PlayerPrefs.SetFloat("finalhight", 0.39f);
            PlayerPrefs.SetFloat("gearsmoke", 2.5f);
            PlayerPrefs.SetFloat("minspeed", 695f);
            PlayerPrefs.SetFloat("maxspeed", 1580f);
            PlayerPrefs.SetInt("passnum", 0);
            PlayerPrefs.SetFloat("readytodec", 4900);
            PlayerPrefs.SetFloat("radio1start", 1000);
            PlayerPrefs.SetFloat("radio1end", 1500);
            PlayerPrefs.SetFloat("radio2start", 5200);
            PlayerPrefs.SetFloat("radio2end", 6300);
            PlayerPrefs.SetInt("sickAfterRadio", 30);
            PlayerPrefs.SetInt("great", 0);
            PlayerPrefs.SetInt("ok", 0);
            PlayerPrefs.SetFloat("flightTime", 0);
            PlayerPrefs.SetFloat("moneyMulti", 1);
            PlayerPrefs.SetFloat("foodStart", 2000);
            PlayerPrefs.SetFloat("foodend", 3000);
            PlayerPrefs.SetInt("sicknum", 4);
            PlayerPrefs.SetFloat("startrunway", 6487);
            PlayerPrefs.SetFloat("endrunway", 7027);
            PlayerPrefs.SetInt("turbnum", 0);
            PlayerPrefs.SetFloat("turb1start", 0);
            PlayerPrefs.SetFloat("turb1end", 0);
            PlayerPrefs.SetFloat("turb2start", 0);
            PlayerPrefs.SetFloat("turb2end", 0);
            PlayerPrefs.SetFloat("turb3start", 0);
            PlayerPrefs.SetFloat("turb3end", 0);
            PlayerPrefs.SetFloat("turb4start", 0);
            PlayerPrefs.SetFloat("turb4end", 0);
            PlayerPrefs.SetFloat("speed", 2500);
            PlayerPrefs.SetFloat("fueldis", 3515);
            PlayerPrefs.SetFloat("soundpitch", 0.005f);
            PlayerPrefs.SetInt("speedadd", 5);
            PlayerPrefs.SetFloat("speedmove", 8);
            PlayerPrefs.SetFloat("backstartmove", 6088);
            PlayerPrefs.SetFloat("backgroundlim", 8.3f);
            PlayerPrefs.SetFloat("foregroundlim", 8.3f);
            PlayerPrefs.SetFloat("citymove", 23);
            PlayerPrefs.SetString("whatlevel", "tutorialLanding");
            PlayerPrefs.SetString("nameForStars", "tutorialLanding");
            LoadingManager.instance.StartLoad("tutorialLanding");

        }
        else
        {
            // Reached when landingtutorial is already 1.
            LoadingManager.instance.StartLoad("map");
        }

    }

}
