/*
 * Keeps one object alive across scenes that starts the Facebook SDK, logs the player in, and
 * updates the main menu's Facebook widgets. Awake starts the SDK. Both the init callback and the
 * login callback pass the login state to DealWithFBMenus. On the "mainMenu" scene, that method
 * either shows the login button or hides it and requests the player's name and picture. Each login
 * attempt and each outcome is sent to AnalyticsManager with the same six PlayerPrefs values.
 */
using UnityEngine;
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine.UI;

public class FBManager : MonoBehaviour {

	// Use this for initialization
	private void Awake () {
        // Keeping the object across scene loads leaves a live receiver for the SDK callbacks
        // registered on the next line.
        DontDestroyOnLoad(gameObject);
        // SetInit runs when initialization finishes, and onHideUnity receives the SDK's reports of
        // the game being hidden or shown.
        FB.Init(SetInit, onHideUnity);

	}
	

	private void Start () {
       
	}

    void SetInit()
    {
        if (FB.IsLoggedIn)
        {
            Debug.Log("FB logged in");
        }
        else {
            Debug.Log("FB not logged in");
        }

        DealWithFBMenus(FB.IsLoggedIn);
    }

    void onHideUnity(bool isGameShowing) {
        // Time is paused while hidden and set back to 1 when shown, so any other timescale set
        // elsewhere is overwritten.
        if (!isGameShowing)
        {
            Time.timeScale = 0;
        }
        else {
            Time.timeScale = 1;
        }
    }

    public void FBlogin() {
        List<string> permissions = new List<string>() {"email","public_profile","user_friends"};
        // Login is asynchronous, so the analytics event below is logged as soon as the request
        // starts, before AuthCallBack has a result.
        FB.LogInWithReadPermissions(permissions, AuthCallBack);


        Dictionary<string, string> loginParams = new Dictionary<string, string>();
        // When a key is unset, tier and activeMissions default to 1 and the other values default
        // to 0.
        loginParams.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0).ToString());
        loginParams.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
        loginParams.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
        loginParams.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
        loginParams.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
        loginParams.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());
        AnalyticsManager.LogEvent("fbLoginButton", loginParams);
    }

    void HandleIvites(IAppRequestResult result) {
        if (result.Error == null && result.RawResult.Length >= 5)
        {
        }
    }





    void AuthCallBack(IResult result) {
        // The error branch always reports "false". The other branch reports the real login state,
        // so a result without an error can still log "false".
        if (result.Error != null)
        {
            Debug.Log(result.Error);

            Dictionary<string, string> fb = new Dictionary<string, string>();
            fb.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0).ToString());
            fb.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
            fb.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
            fb.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
            fb.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
            fb.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());

            fb.Add("socialLoginStatus", "false");
            fb.Add("socialNetwork", "Facebook");
            AnalyticsManager.LogEvent("socialLogin", fb);

        }
        else {
            
            DealWithFBMenus(FB.IsLoggedIn);


            Dictionary<string, string> fb = new Dictionary<string, string>();
            fb.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0).ToString());
            fb.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
            fb.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
            fb.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
            fb.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
            fb.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());

            fb.Add("socialLoginStatus", FB.IsLoggedIn ? "true" : "false");
            fb.Add("socialNetwork", "Facebook");
            AnalyticsManager.LogEvent("socialLogin", fb);
            
        }
    }

    public void DealWithFBMenus(bool isLoggedIn) {

        // Nothing happens outside "mainMenu". The FBButton and FBStats objects must exist there,
        // or the Find calls return null and the member access throws.
        if (isLoggedIn &&  Application.loadedLevelName=="mainMenu")
        {
            // Both requests complete asynchronously, in no fixed order, and each callback finds
            // its own target object.
            FB.API("/me?fields=first_name", HttpMethod.GET, DisplayUserName);
            FB.API("/me/picture?type=square&hight=127&width=130", HttpMethod.GET, DisplayProfilePic);

            GameObject fbButton = GameObject.Find("FBButton").GetComponent<GetFBButton>().Btn;
            fbButton.SetActive(false);

            GameObject profilePic = GameObject.Find("FBStats").GetComponent<GetFBStats>().pic;
            GameObject name = GameObject.Find("FBStats").GetComponent<GetFBStats>().txt;
            profilePic.SetActive(true);
            name.SetActive(true);
            
        }else if (Application.loadedLevelName == "mainMenu")
        {
            GameObject fbButton = GameObject.Find("FBButton").GetComponent<GetFBButton>().Btn;
            fbButton.SetActive(true);

            GameObject profilePic = GameObject.Find("FBStats").GetComponent<GetFBStats>().pic;
            GameObject name = GameObject.Find("FBStats").GetComponent<GetFBStats>().txt;
            profilePic.SetActive(false);
            name.SetActive(false);
        }

    }

    void DisplayUserName(IResult result) {
        if (result.Error == null)
        {
            Text userName = GameObject.Find("FBStats").GetComponent<GetFBStats>().txt.GetComponent<Text>();
            // Reads first_name, the only field asked for in the "/me" request.
            userName.text = "Wellcome Back\nCaptain " + result.ResultDictionary["first_name"];
        }
    }

    void DisplayProfilePic(IGraphResult result) {
        if (result.Texture!= null)
        {
            Image profilePic = GameObject.Find("FBStats").GetComponent<GetFBStats>().pic.GetComponent<Image>();
            // The rectangle matches the 130 by 127 size requested, and the default Vector2 places
            // the pivot at the bottom-left corner.
            profilePic.sprite = Sprite.Create(result.Texture, new Rect(0,0,130,127), new Vector2());
        }
    }



	// Update is called once per frame
	void Update () {
	
	}
}
