/*
 * Runs the store screen. StoreButton and OkButton swap the main and store canvases and flag the
 * map window as open or closed. Each money-pack button starts a purchase by product id and logs an
 * analytics event. Start shows the reward-video amount for the saved tier, loads the saved time of
 * the next available video, and starts a coroutine that fills price labels in this and other
 * screens once the purchase inventory exists. Update counts down to that time each frame, and
 * videoButton only plays a video once the countdown has run out.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class storeScript : MonoBehaviour {
    public static storeScript instance;
    public AudioClip click;
    public GameObject storeCanvas;
    public GameObject mainCanvas;
    mapLogic mapScript;
    public Text timer;
    /// <summary>
    /// Time from which the next reward video may be watched, restored in Start from the "videotime"
    /// preference.
    /// </summary>
    public DateTime newDate;
    DateTime currentDate;
    /// <summary>
    /// newDate minus now, recomputed every Update; zero or negative means a video is ready.
    /// videoButton reads the value from the last frame.
    /// </summary>
    TimeSpan difference;

    /// <summary>
    /// Pack price labels in the order 2000, 10000, 100000, 500000, filled by StartFatchPrices.
    /// </summary>
    public Text[] priceTexts;
    public Text videoAmountText;

    void Awake(){
        instance = this;
    }

	// Use this for initialization
	void Start () {
        mapScript = GameObject.Find("Main Camera").GetComponent<mapLogic>();


        // Tiers 1, 2 and 3 use videoAmounts indices 0 to 2. Any other saved value, including 0 or
        // 5, falls through to index 3.
        if (PlayerPrefs.GetInt("tier", 1)  == 1)
            videoAmountText.text = DataBaseXML.instane.videoAmounts[0].ToString();
        else if (PlayerPrefs.GetInt("tier", 1) == 2)
            videoAmountText.text = DataBaseXML.instane.videoAmounts[1].ToString();
        else if (PlayerPrefs.GetInt("tier", 1) == 3)
            videoAmountText.text = DataBaseXML.instane.videoAmounts[2].ToString();
        else
            videoAmountText.text = DataBaseXML.instane.videoAmounts[3].ToString();


        currentDate = System.DateTime.Now;
        // The preference holds a DateTime.ToBinary value as a decimal string. When it is absent
        // the default is the current time, so the timer reads Ready on the first Update.
        // Convert.ToInt64 throws on a stored string that is not a number.
        long temp = Convert.ToInt64(PlayerPrefs.GetString("videotime", System.DateTime.Now.ToBinary().ToString()));
        newDate = DateTime.FromBinary(temp);
        StartCoroutine(StartFatchPrices());

        // Snapshot of the saved player stats, sent as the "storeScreen" event; the money-pack
        // buttons send the same six fields.
        Dictionary<string, string> flurryParams = new Dictionary<string, string>();
        flurryParams.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0f).ToString());
        flurryParams.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
        flurryParams.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
        flurryParams.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
        flurryParams.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
        flurryParams.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());

        AnalyticsManager.LogEvent("storeScreen", flurryParams);
    }

    IEnumerator StartFatchPrices()
    {
        // Waits one frame at a time with no timeout until the purchase manager has an inventory;
        // the labels stay as authored until then.
        while (Prime31IAPManager.instance.inventory == null)
        {
            yield return null;
        }

        // Single pass over the inventory. Ids are compared with exact equality, so "special_1"
        // does not match "special_10". A product with an unlisted id is ignored, and a listed id
        // missing from the inventory leaves its label untouched.
        foreach (Prime31.IAPProduct product in Prime31IAPManager.instance.inventory)
        {
            if (product.productId == "money2000")
            {
                priceTexts[0].text = product.price + " " + product.currencyCode;
            }
            if (product.productId == "money10000")
            {
                priceTexts[1].text = product.price + " " + product.currencyCode;
            }
            if (product.productId == "money100000")
            {
                priceTexts[2].text = product.price + " " + product.currencyCode;
            }
            if (product.productId == "money500000")
            {
                priceTexts[3].text = product.price + " " + product.currencyCode;
            }

            // special_N writes to missionScript.priceTexts[N - 1] with an "OR" line before the
            // price, so that array needs at least ten entries.
            if (product.productId == "special_1")
            {
                missionScript.instance.priceTexts[0].text = "OR\n"+product.price + " " + product.currencyCode;
            }
            if (product.productId == "special_2")
            {
                missionScript.instance.priceTexts[1].text = "OR\n" + product.price + " " + product.currencyCode;
            }
            if (product.productId == "special_3")
            {
                missionScript.instance.priceTexts[2].text = "OR\n" + product.price + " " + product.currencyCode;
            }
            if (product.productId == "special_4")
            {
                missionScript.instance.priceTexts[3].text = "OR\n" + product.price + " " + product.currencyCode;
            }
            if (product.productId == "special_5")
            {
                missionScript.instance.priceTexts[4].text = "OR\n" + product.price + " " + product.currencyCode;
            }
            if (product.productId == "special_6")
            {
                missionScript.instance.priceTexts[5].text = "OR\n" + product.price + " " + product.currencyCode;
            }
            if (product.productId == "special_7")
            {
                missionScript.instance.priceTexts[6].text = "OR\n" + product.price + " " + product.currencyCode;
            }
            if (product.productId == "special_8")
            {
                missionScript.instance.priceTexts[7].text = "OR\n" + product.price + " " + product.currencyCode;
            }
            if (product.productId == "special_9")
            {
                missionScript.instance.priceTexts[8].text = "OR\n" + product.price + " " + product.currencyCode;
            }
            if (product.productId == "special_10")
            {
                missionScript.instance.priceTexts[9].text = "OR\n" + product.price + " " + product.currencyCode;
            }
            // pack_1 fills the first PackManager price label with a "JUST" prefix.
            if (product.productId == "pack_1")
            {
                PackManager.instance.priceTexts[0].text = "JUST " + product.price + " " + product.currencyCode;
            }
        }

    }

    public void videoButton() {
        // Does nothing while the countdown is still running. The video is found by the object name
        // "_VM" each time the button is pressed.
        if (difference.TotalSeconds <= 0) {
            GameObject.Find("_VM").GetComponent<RewardVideoManager>().ShowVideo();
            Prime31.FlurryAnalytics.logEvent("Watched Video From Store");
        }
    }

    public void Money2000() {
        AudioSource.PlayClipAtPoint(click, this.transform.position);
        // The analytics event below is sent as soon as the purchase starts; nothing here waits for
        // or checks the purchase result.
        Prime31IAPManager.instance.StartPurcahse("money2000");
        Dictionary<string, string> flurryParams = new Dictionary<string, string>();
        flurryParams.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0f).ToString());
        flurryParams.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
        flurryParams.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
        flurryParams.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
        flurryParams.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
        flurryParams.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());
        flurryParams.Add("packAmount", "Buy2000");

        AnalyticsManager.LogEvent("moneyPackPressed", flurryParams);
    }

    public void Money10000() {
        AudioSource.PlayClipAtPoint(click, this.transform.position);
        Prime31IAPManager.instance.StartPurcahse("money10000");
        Dictionary<string, string> flurryParams = new Dictionary<string, string>();
        flurryParams.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0f).ToString());
        flurryParams.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
        flurryParams.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
        flurryParams.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
        flurryParams.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
        flurryParams.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());
        flurryParams.Add("packAmount", "Buy10000");

        AnalyticsManager.LogEvent("moneyPackPressed", flurryParams);
    }

    public void Money100000() {
        AudioSource.PlayClipAtPoint(click, this.transform.position);
        Prime31IAPManager.instance.StartPurcahse("money100000");
        Dictionary<string, string> flurryParams = new Dictionary<string, string>();
        flurryParams.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0f).ToString());
        flurryParams.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
        flurryParams.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
        flurryParams.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
        flurryParams.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
        flurryParams.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());
        flurryParams.Add("packAmount", "Buy100000");

        AnalyticsManager.LogEvent("moneyPackPressed", flurryParams);
    }

    public void Money500000() {
        AudioSource.PlayClipAtPoint(click, this.transform.position);
        Prime31IAPManager.instance.StartPurcahse("money500000");
        Dictionary<string, string> flurryParams = new Dictionary<string, string>();
        flurryParams.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0f).ToString());
        flurryParams.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
        flurryParams.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
        flurryParams.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
        flurryParams.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
        flurryParams.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());
        flurryParams.Add("packAmount", "Buy500000");

        AnalyticsManager.LogEvent("moneyPackPressed", flurryParams);
    }

    public void Restore() {
        AudioSource.PlayClipAtPoint(click, this.transform.position);
        Prime31IAPManager.instance.RetorePurchase();
    }

    public void StoreButton() {
        // The store only opens once the map tutorial flag is 1. Setting windowOpen makes the city
        // markers ignore taps while the store is shown.
        if (PlayerPrefs.GetInt("maptutorial", 0) == 1) {
            mapLogic.instance.StoreOpen = true;
            Prime31.FlurryAnalytics.logEvent("Open Store Panel");
            AudioSource.PlayClipAtPoint(click, this.transform.position);
            mainCanvas.SetActive(false);
            storeCanvas.SetActive(true);
            mapScript.windowOpen = true;
        }
    }

    public void OkButton() {
        // Undoes StoreButton: clears both flags and shows the main canvas again.
        mapLogic.instance.StoreOpen = false;
        AudioSource.PlayClipAtPoint(click, this.transform.position);
        mainCanvas.SetActive(true);
        storeCanvas.SetActive(false);
        mapScript.windowOpen = false;
    }

    // Update is called once per frame
    void Update () {
  
                currentDate = System.DateTime.Now;
                difference = newDate.Subtract(currentDate);
                // The label uses the TimeSpan components Hours, Minutes and Seconds, so the days
                // part is not shown. For example, 1 day 2 h 5 min 9 s displays as 02:05:09.
                if (difference.TotalSeconds <= 0)
                    timer.text = "Ready";
                else
                    timer.text = difference.Hours.ToString("00") + ":" + difference.Minutes.ToString("00") + ":" + difference.Seconds.ToString("00");
          

        


    }
}
