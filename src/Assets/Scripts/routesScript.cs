/*
 * Drives the route-purchase screen: it restores purchased routes and their earned stars from
 * PlayerPrefs, sells new routes for in-game money and shows the balance. Each route has a
 * PlayerPrefs key, two city names and one index shared by the button, price-object, star and
 * DataBaseXML.instane.structToUse arrays. The per-route button methods set the city pair and call
 * buyRoute, which holds the pending purchase until yes2buy charges it or no2buy drops it. A
 * successful purchase marks the key, disables the button, passes the cities to
 * BuyRoutePlane.instance.ChooseRoutes and saves them so Start can replay them. ChinaJapan skips
 * the confirmation panel and buys at once.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class routesScript : MonoBehaviour {

    /// <summary>
    /// Indexed by route index; a bought route's button is made non-interactable.
    /// </summary>
    public Button[] routsButtons;
    /// <summary>
    /// Per-route price displays, hidden once the route is owned; same indexing as routsButtons.
    /// </summary>
    public GameObject[] buttonsMoney;
    public GameObject StoreCanvas;
    public GameObject routeCanvas;
    private mapLogic mapScript;
    public string highlightButton;
    public GameObject buttonChange;
    public Image buttonScroll;
    public Text moneyText;
    public GameObject confirmBuyPanel;
    /// <summary>
    /// Pending purchase written by buyRoute and read by yes2buy; index2Buy selects the button and
    /// price object to update. It is cleared after a purchase, by no2buy and in the store redirect.
    /// </summary>
    private int price;
    private int index2Buy;
    private string route2buy;
    public Button yesButton;
    public Text confirmBuyPanelMoneyText;
    public Image tier2Buttons;
    public Image tier3Buttons;
    public Image tier4Buttons;
    /// <summary>
    /// PlayerPrefs keys holding the city pair of the last bought route; Start replays them when
    /// both are non-empty.
    /// </summary>
    public string NEW_CITY_1 = "newcity1formap";
    public string NEW_CITY_2 = "newcity2formap";
    /// <summary>
    /// Set by the per-route methods before buyRoute, so yes2buy can still send them to ChooseRoutes
    /// after confirmation.
    /// </summary>
    private string city1TooSend;
    private string city2TooSend;
    public AudioClip buySound;

    public Text[] priceTexts;
    /// <summary>
    /// One entry per route, indexed like routsButtons; InitRoute activates as many of its stars as
    /// the route's "&lt;key&gt;stars" value.
    /// </summary>
    public starsStruct[] starsArray;

   


    

    void Start()
    {
        // Looked up by name here; InitRoute clears its loading flag and ChinaJapan sets its
        // tutorialFinish.
        mapScript = GameObject.Find("Main Camera").GetComponent<mapLogic>();

        // Both keys must be non-empty; a saved pair with only one city is ignored.
        if (PlayerPrefs.GetString(NEW_CITY_1, string.Empty) != string.Empty && 
            PlayerPrefs.GetString(NEW_CITY_2, string.Empty) != string.Empty )
        {
            // Restores the plane route on the map from the last saved purchase.
            BuyRoutePlane.instance.ChooseRoutes(PlayerPrefs.GetString(NEW_CITY_1, string.Empty), PlayerPrefs.GetString(NEW_CITY_2, string.Empty));
        }

        InitPriceTexts();
       
    }

    private void InitPriceTexts()
    {
        // Pairs each price text with the structToUse entry of the same index, so structToUse needs
        // at least priceTexts.Length entries.
        for (int i = 0; i < priceTexts.Length; i++)
        {
            priceTexts[i].text = DataBaseXML.instane.structToUse[i].costShow;
        }
    }



    /// <summary>
    /// Applies saved ownership for all 28 routes (indices 0–27), then opens the route canvas. A key
    /// equal to 1 means owned; its star count must not exceed that route's stars array, or the
    /// indexing throws IndexOutOfRangeException.
    /// </summary>
    public void InitRoute()
    {
        if (PlayerPrefs.GetInt("chinajapan", 0) == 1)
        {
            routsButtons[0].interactable = false;
            buttonsMoney[0].SetActive(false);
            if(PlayerPrefs.GetInt("chinajapanstars", 0)>0)
            {
                // E.g. chinajapanstars = 2 activates stars[0] and stars[1].
                for(int j=0; j<PlayerPrefs.GetInt("chinajapanstars", 0);j++)
                {
                    starsArray[0].stars[j].SetActive(true);
                }
            }
           
        }
        if (PlayerPrefs.GetInt("israeldubai", 0) == 1)
        {
            routsButtons[1].interactable = false;
            buttonsMoney[1].SetActive(false);
            // With 0 or an unset stars key the loop doesn't run, so an owned route can show no
            // stars.
            for(int j=0; j<PlayerPrefs.GetInt("israeldubaistars", 0);j++)
            {
                starsArray[1].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("francerussia", 0) == 1)
        {
            routsButtons[2].interactable = false;
            buttonsMoney[2].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("francerussiastars", 0);j++)
            {
                starsArray[2].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("israelrussia", 0) == 1)
        {
            routsButtons[3].interactable = false;
            buttonsMoney[3].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("israelrussiastars", 0);j++)
            {
                starsArray[3].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("israelfrance", 0) == 1)
        {
            routsButtons[4].interactable = false;
            buttonsMoney[4].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("israelfrancestars", 0);j++)
            {
                starsArray[4].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("russiadubai", 0) == 1)
        {
            routsButtons[5].interactable = false;
            buttonsMoney[5].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("russiadubaistars", 0);j++)
            {
                starsArray[5].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("francedubai", 0) == 1)
        {
            routsButtons[6].interactable = false;
            buttonsMoney[6].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("francedubaistars", 0);j++)
            {
                starsArray[6].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("russiachina", 0) == 1)
        {
            routsButtons[7].interactable = false;
            buttonsMoney[7].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("russiachinastars", 0);j++)
            {
                starsArray[7].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("brazilusa", 0) == 1)
        {
            routsButtons[8].interactable = false;
            buttonsMoney[8].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("brazilusastars", 0);j++)
            {
                starsArray[8].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("israelchina", 0) == 1)
        {
            routsButtons[9].interactable = false;
            buttonsMoney[9].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("israelchinastars", 0);j++)
            {
                starsArray[9].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("franceusa", 0) == 1)
        {
            routsButtons[10].interactable = false;
            buttonsMoney[10].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("franceusastars", 0);j++)
            {
                starsArray[10].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("dubaichina", 0) == 1)
        {
            routsButtons[11].interactable = false;
            buttonsMoney[11].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("dubaichinastars", 0);j++)
            {
                starsArray[11].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("russiajapan", 0) == 1)
        {
            routsButtons[12].interactable = false;
            buttonsMoney[12].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("russiajapanstars", 0);j++)
            {
                starsArray[12].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("usarussia", 0) == 1)
        {
            routsButtons[13].interactable = false;
            buttonsMoney[13].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("usarussiastars", 0);j++)
            {
                starsArray[13].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("dubaijapan", 0) == 1)
        {
            routsButtons[14].interactable = false;
            buttonsMoney[14].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("dubaijapanstars", 0);j++)
            {
                starsArray[14].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("francechina", 0) == 1)
        {
            routsButtons[15].interactable = false;
            buttonsMoney[15].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("francechinastars", 0);j++)
            {
                starsArray[15].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("francebrazil", 0) == 1)
        {
            routsButtons[16].interactable = false;
            buttonsMoney[16].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("francebrazilstars", 0);j++)
            {
                starsArray[16].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("israeljapan", 0) == 1)
        {
            routsButtons[17].interactable = false;
            buttonsMoney[17].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("israeljapanstars", 0);j++)
            {
                starsArray[17].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("israelusa", 0) == 1)
        {
            routsButtons[18].interactable = false;
            buttonsMoney[18].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("israelusastars", 0);j++)
            {
                starsArray[18].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("francejapan", 0) == 1)
        {
            routsButtons[19].interactable = false;
            buttonsMoney[19].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("francejapanstars", 0);j++)
            {
                starsArray[19].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("israelbrazil", 0) == 1)
        {
            routsButtons[20].interactable = false;
            buttonsMoney[20].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("israelbrazilstars", 0);j++)
            {
                starsArray[20].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("brazilrussia", 0) == 1)
        {
            routsButtons[21].interactable = false;
            buttonsMoney[21].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("brazilrussiastars", 0);j++)
            {
                starsArray[21].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("usadubai", 0) == 1)
        {
            routsButtons[22].interactable = false;
            buttonsMoney[22].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("usadubaistars", 0);j++)
            {
                starsArray[22].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("usajapan", 0) == 1)
        {
            routsButtons[23].interactable = false;
            buttonsMoney[23].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("usajapanstars", 0);j++)
            {
                starsArray[23].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("usachina", 0) == 1)
        {
            routsButtons[24].interactable = false;
            buttonsMoney[24].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("usachinastars", 0);j++)
            {
                starsArray[24].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("brazildubai", 0) == 1)
        {
            routsButtons[25].interactable = false;
            buttonsMoney[25].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("brazildubaistars", 0);j++)
            {
                starsArray[25].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("brazilchina", 0) == 1)
        {
            routsButtons[26].interactable = false;
            buttonsMoney[26].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("brazilchinastars", 0);j++)
            {
                starsArray[26].stars[j].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("braziljapan", 0) == 1)
        {
            routsButtons[27].interactable = false;
            buttonsMoney[27].SetActive(false);

            for(int j=0; j<PlayerPrefs.GetInt("braziljapanstars", 0);j++)
            {
                starsArray[27].stars[j].SetActive(true);
            }
        }

        // The canvas is shown and all three tier strips are moved back to the same anchored x,
        // after which the map's loading flag is cleared.
        routeCanvas.SetActive(true);
        tier2Buttons.rectTransform.anchoredPosition3D = new Vector3(-154.55f,0, 0);
        tier3Buttons.rectTransform.anchoredPosition3D = new Vector3(-154.55f,0, 0);
        tier4Buttons.rectTransform.anchoredPosition3D = new Vector3(-154.55f,0, 0);
        mapScript.loading = false;
       
    }
    /// <summary>
    /// Only records the pending purchase and opens the confirmation panel; no money or prefs change
    /// until yes2buy. Callers set city1TooSend and city2TooSend first.
    /// </summary>
    public void buyRoute( string Name, int Price, int indexInArray)
    {
        price = Price;
        route2buy = Name;
        index2Buy = indexInArray;
        confirmBuyPanelMoneyText.text = Price.ToString();
        confirmBuyPanel.SetActive(true);
    }
    public void yes2buy()
    {
        // Disabled while the purchase is processed and re-enabled at the end of every path.
        yesButton.interactable = false;
        // Affordability is checked against the balance at confirmation time, not when buyRoute
        // ran.
        if (PlayerPrefs.GetInt("money",0) >= price)
        {
            AudioSource.PlayClipAtPoint(buySound, transform.position);
            // activeMissions defaults to 1 when unset, so the first purchase in that case stores
            // 2.
            PlayerPrefs.SetInt("activeMissions", PlayerPrefs.GetInt("activeMissions", 1) + 1);
            Dictionary<string, string> mapAttributes = new Dictionary<string, string>();
            // The attributes are read before the money is deducted, so currentMoney is the balance
            // before the purchase.
            mapAttributes.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0).ToString());
            mapAttributes.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
            mapAttributes.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
            mapAttributes.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
            mapAttributes.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
            mapAttributes.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());
            mapAttributes.Add("route", route2buy);
            AnalyticsManager.LogEvent("routePurchase", mapAttributes);

            // Deduct, then set the route key to 1, the same flag InitRoute reads to show the route
            // as owned.
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money", 0) - price);
            PlayerPrefs.SetInt(route2buy, 1);
            // Same disabling InitRoute applies on load, so the screen matches the saved state
            // without a reload.
            routsButtons[index2Buy].interactable = false;
            buttonsMoney[index2Buy].SetActive(false);
            // Copied before route2buy is cleared below, because the tutorial check at the end
            // still needs the name.
            string boughtRoute = route2buy;

            price = 0;
            route2buy = null;
            index2Buy = 0;
            confirmBuyPanelMoneyText.text = string.Empty;
            confirmBuyPanel.SetActive(false);

            // The pair is also saved so Start can call ChooseRoutes again on the next load.
            BuyRoutePlane.instance.ChooseRoutes(city1TooSend, city2TooSend);
            PlayerPrefs.SetString(NEW_CITY_1, city1TooSend);
            PlayerPrefs.SetString(NEW_CITY_2, city2TooSend);


            mapLogic.instance.okbutton();

            //Tutorial_Analytics
            if (boughtRoute == "israeldubai")
            {
                // Extra tutorial event, logged only when the bought route is israeldubai.
                Dictionary<string, string> mapAttributes2 = new Dictionary<string, string>();
                mapAttributes2.Add("tutorialStep", "35");
                AnalyticsManager.LogEvent("tutorial", mapAttributes2);
            }
        }
        else
        {
            //Store Tutorial
            if (PlayerPrefs.GetInt("maptutorial",0)==1)
            {
                // With too little money and maptutorial equal to 1, the pending purchase is
                // dropped and the store opens instead; otherwise the panel stays open with the
                // pending values.
                mapLogic.instance.routeOpen = false;
                mapLogic.instance.StoreOpen = true;
                price = 0;
                route2buy = null;
                index2Buy = 0;
                confirmBuyPanelMoneyText.text = string.Empty;
                buttonChange = null;
                confirmBuyPanel.SetActive(false);
                routeCanvas.SetActive(false);
                // Canvases are switched together with the routeOpen/StoreOpen flags set above, so
                // the flags match what is shown.
                StoreCanvas.SetActive(true);
            }
        }
        yesButton.interactable = true;
     }
    /// <summary>
    /// Cancels: clears the pending purchase and hides the panel without touching money or prefs.
    /// </summary>
    public void no2buy()
    {
        price = 0;
        route2buy = null;
        index2Buy = 0;
        confirmBuyPanelMoneyText.text = string.Empty;
        confirmBuyPanel.SetActive(false);

    }
    /// <summary>
    /// Buys route 0 immediately, without the confirmation panel, at structToUse[0].routeCost. It
    /// also sets maptutorial to 1, resets activeMissions to 1 instead of incrementing it, and sets
    /// tutorialFinish; unlike yes2buy it doesn't save NEW_CITY_1/NEW_CITY_2.
    /// </summary>
    public void ChinaJapan()
    {
        // Same affordability rule as yes2buy, with the cost read straight from structToUse[0].
        if (PlayerPrefs.GetInt("money",0) >= DataBaseXML.instane.structToUse[0].routeCost)
        {
            PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money",0) - DataBaseXML.instane.structToUse[0].routeCost);
            // Same ownership flag that InitRoute checks for index 0.
            PlayerPrefs.SetInt("chinajapan", 1);
            PlayerPrefs.SetInt("maptutorial",1);
            PlayerPrefs.SetInt("activeMissions",1);
            mapScript.tutorialFinish = true;
            routsButtons[0].interactable = false;
            buttonsMoney[0].SetActive(false);
            city1TooSend = "china";
            city2TooSend = "japan";
            // With no confirmation step, the cities go to ChooseRoutes in the same call that
            // charges the money.
            BuyRoutePlane.instance.ChooseRoutes(city1TooSend, city2TooSend);

            mapLogic.instance.okbutton();

            //Tutorial_Analytics
            Dictionary<string, string> mapAttributes = new Dictionary<string, string>();
            // Tutorial step 26 is logged on every successful call of this method.
            mapAttributes.Add("tutorialStep", "26");
            AnalyticsManager.LogEvent("tutorial", mapAttributes);

        }
        else
        {
            //Store Tutorial
            if(PlayerPrefs.GetInt("maptutorial",0)==1)
            {
                // Reached only when maptutorial was already 1 before this call, since this method
                // sets it only on success.
                buttonChange = null;
                routeCanvas.SetActive(false);
                StoreCanvas.SetActive(true);
            }
        }

           
    }

    /// <summary>
    /// Pattern for every route method below: set the city pair, then call buyRoute with the route's
    /// PlayerPrefs key, its structToUse cost and its index, all of which must agree with the key
    /// InitRoute checks at that index.
    /// </summary>
    public void IsraelDubai()
    {
        city1TooSend = "israel";
        city2TooSend = "dubai";
        // Index 1 is also the route whose purchase logs tutorial step 35 in yes2buy.
        buyRoute("israeldubai",DataBaseXML.instane.structToUse[1].routeCost, 1);

    }
    public void FranceRussia()
    {
        city1TooSend = "france";
        city2TooSend = "russia";
        buyRoute("francerussia", DataBaseXML.instane.structToUse[2].routeCost, 2);
    }
    public void IsraelRussia()
    {
        city1TooSend = "israel";
        city2TooSend = "russia";
        buyRoute("israelrussia",DataBaseXML.instane.structToUse[3].routeCost, 3);
    }
    public void IsraelFrance()
    {
        city1TooSend = "israel";
        city2TooSend = "france";
        buyRoute("israelfrance", DataBaseXML.instane.structToUse[4].routeCost, 4);
    }
    public void RussiaDubai()
    {
        city1TooSend = "russia";
        city2TooSend = "dubai";
        buyRoute("russiadubai", DataBaseXML.instane.structToUse[5].routeCost, 5);
    }
    public void FranceDubai()
    {
        city1TooSend = "france";
        city2TooSend = "dubai";
        buyRoute("francedubai", DataBaseXML.instane.structToUse[6].routeCost, 6);
    }
    public void RussiaChina()
    {
        city1TooSend = "russia";
        city2TooSend = "china";
        buyRoute("russiachina", DataBaseXML.instane.structToUse[7].routeCost, 7);

    }
    public void BrazilUsa()
    {
        city1TooSend = "brazil";
        city2TooSend = "usa";
        buyRoute("brazilusa", DataBaseXML.instane.structToUse[8].routeCost, 8);
    }
    public void IsraelChina()
    {
        city1TooSend = "israel";
        city2TooSend = "china";
        buyRoute("israelchina", DataBaseXML.instane.structToUse[9].routeCost, 9);
    }

    public void FranceUsa()
    {
        city1TooSend = "france";
        city2TooSend = "usa";
        buyRoute("franceusa", DataBaseXML.instane.structToUse[10].routeCost, 10);
    }

    public void DubaiChina()
    {
        city1TooSend = "dubai";
        city2TooSend = "china";
        buyRoute("dubaichina", DataBaseXML.instane.structToUse[11].routeCost, 11);
    }
    public void RussiaJapan()
    {
        city1TooSend = "russia";
        city2TooSend = "japan";
        buyRoute("russiajapan", DataBaseXML.instane.structToUse[12].routeCost, 12);
    }
    public void UsaRussia()
    {
        city1TooSend = "usa";
        city2TooSend = "russia";
        // The key is "usarussia" with usa first, matching the city order here and the key
        // InitRoute reads at index 13.
        buyRoute("usarussia", DataBaseXML.instane.structToUse[13].routeCost, 13);
    }
    public void DubaiJapan()
    {
        city1TooSend = "dubai";
        city2TooSend = "japan";
        buyRoute("dubaijapan", DataBaseXML.instane.structToUse[14].routeCost, 14);
    }
    public void FranceChina()
    {
        city1TooSend = "france";
        city2TooSend = "china";
        buyRoute("francechina", DataBaseXML.instane.structToUse[15].routeCost, 15);
    }
    public void FranceBrazil()
    {
        city1TooSend = "france";
        city2TooSend = "brazil";
        buyRoute("francebrazil", DataBaseXML.instane.structToUse[16].routeCost, 16);
    }
    public void IsraelJapan()
    {
        city1TooSend = "israel";
        city2TooSend = "japan";
        buyRoute("israeljapan", DataBaseXML.instane.structToUse[17].routeCost, 17);
    }
    public void IsraelUsa()
    {
        city1TooSend = "israel";
        city2TooSend = "usa";
        buyRoute("israelusa", DataBaseXML.instane.structToUse[18].routeCost, 18);
    }
    public void FranceJapan()
    {
        city1TooSend = "france";
        city2TooSend = "japan";
        buyRoute("francejapan", DataBaseXML.instane.structToUse[19].routeCost, 19);
    }
    public void IsraelBrazil()
    {
        city1TooSend = "israel";
        city2TooSend = "brazil";
        buyRoute("israelbrazil", DataBaseXML.instane.structToUse[20].routeCost, 20);
    }
    public void BrazilRussia()
    {
        city1TooSend = "brazil";
        city2TooSend = "russia";
        buyRoute("brazilrussia", DataBaseXML.instane.structToUse[21].routeCost, 21);
    }
    public void UsaDubai()
    {
        city1TooSend = "usa";
        city2TooSend = "dubai";
        buyRoute("usadubai", DataBaseXML.instane.structToUse[22].routeCost, 22);
    }
    public void UsaJapan()
    {
        city1TooSend = "usa";
        city2TooSend = "japan";
        buyRoute("usajapan", DataBaseXML.instane.structToUse[23].routeCost, 23);
    }
    public void UsaChina()
    {
        city1TooSend = "usa";
        city2TooSend = "china";
        buyRoute("usachina", DataBaseXML.instane.structToUse[24].routeCost, 24);
    }
    public void BrazilDubai()
    {
        city1TooSend = "brazil";
        city2TooSend = "dubai";
        buyRoute("brazildubai", DataBaseXML.instane.structToUse[25].routeCost, 25);
    }
    public void BrazilChina()
    {
        city1TooSend = "brazil";
        city2TooSend = "china";
        buyRoute("brazilchina", DataBaseXML.instane.structToUse[26].routeCost, 26);
    }
    public void BrazilJapan()
    {
        city1TooSend = "brazil";
        city2TooSend = "japan";
        // Index 27 is the highest, so routsButtons, buttonsMoney, starsArray and structToUse each
        // need at least 28 entries.
        buyRoute("braziljapan", DataBaseXML.instane.structToUse[27].routeCost, 27);
    }
    /// <summary>
    /// Refreshes the balance each frame: below 1,000,000 it shows the integer, otherwise millions
    /// with three decimals, e.g. 2,500,000 → 2.5 → "2.500M".
    /// </summary>
    void Update()
    {
        if(PlayerPrefs.GetInt("money",0)<1000000)
        {
        moneyText.text =PlayerPrefs.GetInt("money",0).ToString();
        }

        else
        {
        // "f3" rounds to three decimals, so 1,234,567 shows as "1.235M"; the decimal separator
        // follows the current culture.
        moneyText.text = (PlayerPrefs.GetInt("money",0)/1000000.0).ToString("f3")+"M";
        }
    }



   /// <summary>
   /// Serializable wrapper so Unity's inspector can edit an array of star arrays; each element
   /// holds one route's star objects.
   /// </summary>
   [System.Serializable]
    public struct starsStruct
    {
        public GameObject[] stars;

    }
}
