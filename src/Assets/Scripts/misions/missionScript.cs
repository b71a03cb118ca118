/*
 * Runs a screen of ten special flights. A flight is unlocked when the saved PlayerPrefs "time"
 * value reaches its threshold, or when its "specialN" key is already 1. Awake loads the thresholds
 * from DataBaseXML. Start then reads each flight's cooldown end time from PlayerPrefs, unlocks
 * flights whose threshold is met, collects their countdown labels and shows a badge with the
 * unlocked count. Each flight's button method does one of three things: starts a purchase, pulses
 * the cooldown label, or saves a new cooldown, writes the flight's tuning values to PlayerPrefs
 * and loads its scene. Update refreshes the countdowns only while mapLogic reports the screen
 * open.
 */
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Core;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

/// <summary>
/// Mission index i (0 to 9) maps to PlayerPrefs keys "special(i+1)" and "missioncooldown(i)",
/// product id "special_(i+1)", and slot i of every inspector array below. So each of those arrays
/// needs at least NUM_OF_MISSIONS entries, or the matching code throws IndexOutOfRangeException.
/// </summary>
public class missionScript : MonoBehaviour {
    /// <summary>
    /// Set in Awake so other scripts can reach this screen; if several copies exist, the one whose
    /// Awake ran last is stored.
    /// </summary>
    public static missionScript instance;
    public AudioClip click;
    /// <summary>
    /// Cached in Start from the object named "Main Camera". Its windowOpen and loading flags are
    /// raised here when the screen opens or a flight starts loading.
    /// </summary>
    mapLogic map;
    public GameObject missionCan;
    public GameObject mainCan;
    public GameObject loading;
    public Text timeText;
    public Text notifTxt;
    public Image notifImage;

    /// <summary>
    /// Thresholds are compared with the float in PlayerPrefs "time". These initial values never
    /// take effect at runtime, because getMissionsTimes overwrites all ten in Awake.
    /// </summary>
    public float MISSION1TIME = 20.0f;
    public float MISSION2TIME = 70.0f;
    public float MISSION3TIME = 105.0f;
    public float MISSION4TIME = 311.0f;
    public float MISSION5TIME = 325.0f;
    public float MISSION6TIME = 364.0f;
    public float MISSION7TIME = 445.0f;
    public float MISSION8TIME = 820.0f;
    public float MISSION9TIME = 897.0f;
    public float MISSION10TIME = 1015.0f;

    /// <summary>
    /// PlayerPrefs key set to 1 the first time the first special flight (russiaIsrael) is launched;
    /// no other method here writes it.
    /// </summary>
    public const string DID_FIRST_MISSION = "didfirst";

    /// <summary>
    /// Sizes CoolDownDates and bounds the loop in getCoolDownDates. The unlock, badge and launch
    /// code is written out per mission and does not read this value.
    /// </summary>
    public const int NUM_OF_MISSIONS = 10;

    /// <summary>
    /// Entry i is hidden by arrangeIcons once "special(i+1)" is 1. Nothing in this class shows it
    /// again.
    /// </summary>
    public GameObject[] lockedIcons;
    /// <summary>
    /// Entry i receives a "current/threshold" progress string while mission i's threshold is not
    /// yet reached.
    /// </summary>
    public Text[] houreToUnlockTexts;
    public Text[] priceTexts;
    /// <summary>
    /// Entry i is activated for missions unlocked by flight time. It then shows the countdown from
    /// Update and is pulsed when a launch is refused during cooldown.
    /// </summary>
    public Text[] CoolDownTexts;
    public AudioClip ging;

    /// <summary>
    /// Cooldown length in minutes per mission index, added to the current local time when that
    /// flight launches. For example, 30 means the button refuses launches for 30 minutes.
    /// </summary>
    public int[] CoolDownTimeAdd;
    /// <summary>
    /// Cooldown end times read once in Start. A launch writes the new end time only to PlayerPrefs,
    /// so an entry here keeps its old value until getCoolDownDates runs again in a later Start.
    /// </summary>
    private System.DateTime[] CoolDownDates;
    /// <summary>
    /// Lets Update run only after unlockByHoures has filled missionsList during Start.
    /// </summary>
    bool finishUnlockByHoures = false;

    /// <summary>
    /// One countdown row: which mission, which label to write, and when its cooldown ends.
    /// </summary>
    private struct MissionsDatesStruct
    {
        /// <summary>
        /// Zero-based mission index, the same index used in the "missioncooldown" key.
        /// </summary>
        public int num;
        /// <summary>
        /// A reference to the label, so writes through a copied struct still reach the shared Text.
        /// </summary>
        public Text txt;
        public System.DateTime date;
        /// <summary>
        /// Remaining time measured at the moment the row was built. Update recomputes the remaining
        /// time from date each frame.
        /// </summary>
        public System.TimeSpan cooldownDifference;
    }

    /// <summary>
    /// Holds only missions unlocked by flight time in unlockByHoures. A mission whose "special" key
    /// is 1 but whose threshold is not met gets no row, so its label is not activated or refreshed
    /// here.
    /// </summary>
    List<MissionsDatesStruct> missionsList;

    /// <summary>
    /// Thresholds are loaded in Awake so they are set before Start compares them. This needs
    /// DataBaseXML.instane to be assigned already, or this throws NullReferenceException.
    /// </summary>
    void Awake() {
        instance = this;
        getMissionsTimes();
    }

	// Use this for initialization
	void Start () {
        // Finds the object by name. If it is missing, GameObject.Find returns null and this line
        // throws, so no later Start step runs and finishUnlockByHoures stays false.
        map = GameObject.Find("Main Camera").GetComponent<mapLogic>();
        // Shows the raw saved float with default formatting, unlike the one-decimal progress
        // labels.
        timeText.text = PlayerPrefs.GetFloat("time",0.0f).ToString();
        // The list must exist before unlockByHoures adds to it.
        missionsList = new List<MissionsDatesStruct>();

        // Allocated before getCoolDownDates fills it; the launch methods read slots 0 to 9
        // directly.
        CoolDownDates = new DateTime[NUM_OF_MISSIONS];
        getCoolDownDates();
        unlockByHoures();
        // Runs after unlockByHoures so that "special" keys written during this Start are included
        // in the badge count.
        ActivateNotif();
	}

    /// <summary>
    /// Copies entries 0 to 9 of DataBaseXML's missionsTime into the ten threshold fields in order.
    /// The source needs at least ten entries.
    /// </summary>
    void getMissionsTimes()
    {
        MISSION1TIME = DataBaseXML.instane.missionsTime[0];
        MISSION2TIME = DataBaseXML.instane.missionsTime[1];
        MISSION3TIME = DataBaseXML.instane.missionsTime[2];
        MISSION4TIME = DataBaseXML.instane.missionsTime[3];
        MISSION5TIME = DataBaseXML.instane.missionsTime[4];
        MISSION6TIME = DataBaseXML.instane.missionsTime[5];
        MISSION7TIME = DataBaseXML.instane.missionsTime[6];
        MISSION8TIME = DataBaseXML.instane.missionsTime[7];
        MISSION9TIME = DataBaseXML.instane.missionsTime[8];
        MISSION10TIME = DataBaseXML.instane.missionsTime[9];
    }

    /// <summary>
    /// Reads each "missioncooldown(i)" string as the long from DateTime.ToBinary and converts it
    /// back. If a key is absent, the current time is used, so a never-launched mission reads as
    /// ready. A stored string that is not an integer makes Convert.ToInt64 throw FormatException.
    /// </summary>
    void getCoolDownDates()
    {
    	for (int i = 0; i < NUM_OF_MISSIONS; i++)
    	{
            long temp = Convert.ToInt64(PlayerPrefs.GetString("missioncooldown"+i.ToString(), System.DateTime.Now.ToBinary().ToString()));
            CoolDownDates[i] = System.DateTime.FromBinary(temp);
    	}
    }

    /// <summary>
    /// Checks all ten thresholds in turn against the same saved time. Each reached one permanently
    /// sets its "special" key to 1, activates its countdown label and adds a row built from its
    /// stored cooldown. Each unreached one gets a progress label instead. A lower saved time never
    /// clears a key set earlier.
    /// </summary>
    void unlockByHoures() {
        MissionsDatesStruct mis = new MissionsDatesStruct();
        // Inclusive comparison: a saved time of exactly 20.0 with a threshold of 20.0 unlocks the
        // mission.
        if (PlayerPrefs.GetFloat("time", 0.0f)>= MISSION1TIME) {
            // Written every Start while the threshold holds; the value stays 1 once written.
            PlayerPrefs.SetInt("special1", 1);
            mis.num = 0;
            mis.txt = CoolDownTexts[0];
            mis.txt.gameObject.SetActive(true);
            // Same decoding and same default as getCoolDownDates, so this row and CoolDownDates[0]
            // describe the same end time for the life of this screen.
            long temp = Convert.ToInt64(PlayerPrefs.GetString("missioncooldown"+mis.num.ToString(), System.DateTime.Now.ToBinary().ToString()));
            mis.date = System.DateTime.FromBinary(temp);
            // The result is negative when the cooldown has already passed.
            mis.cooldownDifference = mis.date.Subtract(System.DateTime.Now);
            missionsList.Add(mis);
        }
        else
        {
            // Example: a saved time of 12.34 and a threshold of 20 give the label "12.3/20". The
            // threshold is printed with default formatting, so 20.5 prints as "20.5".
            houreToUnlockTexts[0].text = (PlayerPrefs.GetFloat("time", 0.0f).ToString("f1") + "/" + MISSION1TIME.ToString());
        }

        // Same pattern for mission index 1 through index 9 below; only the threshold, key suffix
        // and array slot change.
        MissionsDatesStruct mis2 = new MissionsDatesStruct();
        if (PlayerPrefs.GetFloat("time", 0.0f) >= MISSION2TIME)
        {
            PlayerPrefs.SetInt("special2", 1);
            mis2.num = 1;
            mis2.txt = CoolDownTexts[1];
            mis2.txt.gameObject.SetActive(true);
            long temp = Convert.ToInt64(PlayerPrefs.GetString("missioncooldown"+mis2.num.ToString(), System.DateTime.Now.ToBinary().ToString()));
            mis2.date = System.DateTime.FromBinary(temp);
            mis2.cooldownDifference = mis2.date.Subtract(System.DateTime.Now);
            missionsList.Add(mis2);
        }
        else
        {
            houreToUnlockTexts[1].text = (PlayerPrefs.GetFloat("time", 0.0f).ToString("f1") + "/" + MISSION2TIME.ToString());
        }

        MissionsDatesStruct mis3 = new MissionsDatesStruct();
        if (PlayerPrefs.GetFloat("time", 0.0f) >= MISSION3TIME)
        {
            PlayerPrefs.SetInt("special3", 1);
            mis3.num = 2;
            mis3.txt = CoolDownTexts[2];
            mis3.txt.gameObject.SetActive(true);
            long temp = Convert.ToInt64(PlayerPrefs.GetString("missioncooldown"+mis3.num.ToString(), System.DateTime.Now.ToBinary().ToString()));
            mis3.date = System.DateTime.FromBinary(temp);
            mis3.cooldownDifference = mis3.date.Subtract(System.DateTime.Now);
            missionsList.Add(mis3);
        }
        else
        {
            houreToUnlockTexts[2].text = (PlayerPrefs.GetFloat("time", 0.0f).ToString("f1") + "/" + MISSION3TIME.ToString());
        }
        
        MissionsDatesStruct mis4 = new MissionsDatesStruct();
        if (PlayerPrefs.GetFloat("time", 0.0f) >= MISSION4TIME)
        {
            PlayerPrefs.SetInt("special4", 1);
            mis4.num = 3;
            mis4.txt = CoolDownTexts[3];
            mis4.txt.gameObject.SetActive(true);
            long temp = Convert.ToInt64(PlayerPrefs.GetString("missioncooldown"+mis4.num.ToString(), System.DateTime.Now.ToBinary().ToString()));
            mis4.date = System.DateTime.FromBinary(temp);
            mis4.cooldownDifference = mis4.date.Subtract(System.DateTime.Now);
            missionsList.Add(mis4);
        }
        else
        {
            houreToUnlockTexts[3].text = (PlayerPrefs.GetFloat("time", 0.0f).ToString("f1") + "/" + MISSION4TIME.ToString());
        }

        MissionsDatesStruct mis5 = new MissionsDatesStruct();
        if (PlayerPrefs.GetFloat("time", 0.0f) >= MISSION5TIME)
        {
            PlayerPrefs.SetInt("special5", 1);
            mis5.num = 4;
            mis5.txt = CoolDownTexts[4];
            mis5.txt.gameObject.SetActive(true);
            long temp = Convert.ToInt64(PlayerPrefs.GetString("missioncooldown"+mis5.num.ToString(), System.DateTime.Now.ToBinary().ToString()));
            mis5.date = System.DateTime.FromBinary(temp);
            mis5.cooldownDifference = mis5.date.Subtract(System.DateTime.Now);
            missionsList.Add(mis5);
        }
        else
        {
            houreToUnlockTexts[4].text = (PlayerPrefs.GetFloat("time", 0.0f).ToString("f1") + "/" + MISSION5TIME.ToString());
        }

        MissionsDatesStruct mis6 = new MissionsDatesStruct();
        if (PlayerPrefs.GetFloat("time", 0.0f) >= MISSION6TIME)
        {
            PlayerPrefs.SetInt("special6", 1);
            mis6.num = 5;
            mis6.txt = CoolDownTexts[5];
            mis6.txt.gameObject.SetActive(true);
            long temp = Convert.ToInt64(PlayerPrefs.GetString("missioncooldown"+mis6.num.ToString(), System.DateTime.Now.ToBinary().ToString()));
            mis6.date = System.DateTime.FromBinary(temp);
            mis6.cooldownDifference = mis6.date.Subtract(System.DateTime.Now);
            missionsList.Add(mis6);
        }
        else
        {
            houreToUnlockTexts[5].text = (PlayerPrefs.GetFloat("time", 0.0f).ToString("f1") + "/" + MISSION6TIME.ToString());
        }

        MissionsDatesStruct mis7 = new MissionsDatesStruct();
        if (PlayerPrefs.GetFloat("time", 0.0f) >= MISSION7TIME)
        {
            PlayerPrefs.SetInt("special7", 1);
            mis7.num = 6;
            mis7.txt = CoolDownTexts[6];
            mis7.txt.gameObject.SetActive(true);
            long temp = Convert.ToInt64(PlayerPrefs.GetString("missioncooldown"+mis7.num.ToString(), System.DateTime.Now.ToBinary().ToString()));
            mis7.date = System.DateTime.FromBinary(temp);
            mis7.cooldownDifference = mis7.date.Subtract(System.DateTime.Now);
            missionsList.Add(mis7);
        }
        else
        {
            houreToUnlockTexts[6].text = (PlayerPrefs.GetFloat("time", 0.0f).ToString("f1") + "/" + MISSION7TIME.ToString());
        }

        MissionsDatesStruct mis8 = new MissionsDatesStruct();
        if (PlayerPrefs.GetFloat("time", 0.0f) >= MISSION8TIME)
        {
            PlayerPrefs.SetInt("special8", 1);
            mis8.num = 7;
            mis8.txt = CoolDownTexts[7];
            mis8.txt.gameObject.SetActive(true);
            Debug.Log("Im In 8");
            long temp = Convert.ToInt64(PlayerPrefs.GetString("missioncooldown"+mis8.num.ToString(), System.DateTime.Now.ToBinary().ToString()));
            mis8.date = System.DateTime.FromBinary(temp);
            mis8.cooldownDifference = mis8.date.Subtract(System.DateTime.Now);
            missionsList.Add(mis8);
        }
        else
        {
            houreToUnlockTexts[7].text = (PlayerPrefs.GetFloat("time", 0.0f).ToString("f1") + "/" + MISSION8TIME.ToString());
        }
        
        MissionsDatesStruct mis9 = new MissionsDatesStruct();
        if (PlayerPrefs.GetFloat("time", 0.0f) >= MISSION9TIME)
        {
            PlayerPrefs.SetInt("special9", 1);
            mis9.num = 8;
            mis9.txt = CoolDownTexts[8];
            mis9.txt.gameObject.SetActive(true);
            long temp = Convert.ToInt64(PlayerPrefs.GetString("missioncooldown"+mis9.num.ToString(), System.DateTime.Now.ToBinary().ToString()));
            mis9.date = System.DateTime.FromBinary(temp);
            mis9.cooldownDifference = mis9.date.Subtract(System.DateTime.Now);
            missionsList.Add(mis9);
        }
        else
        {
            houreToUnlockTexts[8].text = (PlayerPrefs.GetFloat("time", 0.0f).ToString("f1") + "/" + MISSION9TIME.ToString());
        }
        
        MissionsDatesStruct mis10 = new MissionsDatesStruct();
        if (PlayerPrefs.GetFloat("time", 0.0f) >= MISSION10TIME)
        {
            PlayerPrefs.SetInt("special10", 1);
            mis10.num = 9;
            mis10.txt = CoolDownTexts[9];
            mis10.txt.gameObject.SetActive(true);
            long temp = Convert.ToInt64(PlayerPrefs.GetString("missioncooldown"+mis10.num.ToString(), System.DateTime.Now.ToBinary().ToString()));
            mis10.date = System.DateTime.FromBinary(temp);
            mis10.cooldownDifference = mis10.date.Subtract(System.DateTime.Now);
            missionsList.Add(mis10);
        }
        else
        {
            houreToUnlockTexts[9].text = (PlayerPrefs.GetFloat("time", 0.0f).ToString("f1") + "/" + MISSION10TIME.ToString());
        }

        // Set only after all ten blocks complete; an exception in any of them leaves Update idle.
        finishUnlockByHoures = true;

    }

    /// <summary>
    /// Counts how many of "special1" to "special10" equal 1 and puts that number on the badge. With
    /// special1 and special3 set, it shows "2". With none set, the badge is left as it was, neither
    /// shown nor hidden.
    /// </summary>
    public void ActivateNotif()
    {
        int unlockedCount = 0;
        bool newDone = false;

        if (PlayerPrefs.GetInt("special1", 0) == 1)
        {
            newDone = true;
            unlockedCount++;
        }
        if (PlayerPrefs.GetInt("special2", 0) == 1)
        {
            newDone = true;
            unlockedCount++;
        }
        if (PlayerPrefs.GetInt("special3", 0) == 1)
        {
            newDone = true;
            unlockedCount++;
        }
        if (PlayerPrefs.GetInt("special4", 0) == 1)
        {
            newDone = true;
            unlockedCount++;
        }
        if (PlayerPrefs.GetInt("special5", 0) == 1)
        {
            newDone = true;
            unlockedCount++;
        }
        if (PlayerPrefs.GetInt("special6", 0) == 1)
        {
            newDone = true;
            unlockedCount++;
        }
        if (PlayerPrefs.GetInt("special7", 0) == 1)
        {
            newDone = true;
            unlockedCount++;
        }
        if (PlayerPrefs.GetInt("special8", 0) == 1)
        {
            newDone = true;
            unlockedCount++;
        }
        if (PlayerPrefs.GetInt("special9", 0) == 1)
        {
            newDone = true;
            unlockedCount++;
        }
        if (PlayerPrefs.GetInt("special10", 0) == 1)
        {
            newDone = true;
            unlockedCount++;
        }

        // True exactly when the count is above zero, so the badge is activated only for one or
        // more unlocked missions.
        if (newDone)
        {
            notifTxt.text = unlockedCount.ToString();
            notifImage.gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Called when the screen opens. It hides the lock icon of every unlocked mission, whether
    /// unlocked by flight time or by any other code that set its "special" key.
    /// </summary>
    public void arrangeIcons()
    {
        for (int i = 0;i < lockedIcons.Length;i++)
        {
            // Index i reads key "special(i+1)". If lockedIcons has more than ten entries, the
            // extra keys default to 0 and their icons stay visible.
            if (PlayerPrefs.GetInt("special"+(i+1).ToString(),0) == 1)
            {
                lockedIcons[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Opens the screen: it raises the map flags, plays the click, refreshes the lock icons, swaps
    /// the main canvas for the mission canvas and reports an analytics event.
    /// </summary>
    public void openMission() {
        // Update checks this flag, so the countdowns refresh only while the screen is open.
        mapLogic.instance.MissionOpen = true;
        AudioSource.PlayClipAtPoint(click, this.transform.position);
        arrangeIcons();
        map.windowOpen = true;
        mainCan.SetActive(false);
        missionCan.SetActive(true);

       // Snapshot of saved progress sent as strings. Missing keys use the defaults given here: 0,
       // except tier and activeMissions, which default to 1.
       Dictionary<string, string> eventParams = new Dictionary<string, string>();
        eventParams.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0.0f).ToString());
        eventParams.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
        eventParams.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
        eventParams.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
        eventParams.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
        eventParams.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());
        AnalyticsManager.LogEvent("missionsScreen", eventParams);

    }
    /// <summary>
    /// Reverses openMission: it clears both flags and swaps the canvases back, which also stops
    /// Update's countdown refresh.
    /// </summary>
    public void ok() {
        mapLogic.instance.MissionOpen = false;
        AudioSource.PlayClipAtPoint(click, this.transform.position);
        map.windowOpen = false;
        missionCan.SetActive(false);
        mainCan.SetActive(true); 

    }



    /// <summary>
    /// Button handler for mission index 0. All ten handlers follow this order: first check the
    /// "special" unlock key, then check the cooldown, then write the cooldown and every flight key,
    /// and finally start loading the scene. The keys are saved before the load begins so the loaded
    /// scene can read them from PlayerPrefs.
    /// </summary>
    public void russiaIsrael()
    {
        // A locked mission starts the purchase of its product id and does nothing else, even when
        // no cooldown is running.
        if (PlayerPrefs.GetInt("special1", 0) != 1)
        {
            Prime31IAPManager.instance.StartPurcahse("special_1");
            return;
        }
        // The cooldown has ended when its end time is now or earlier. Example: an end time 90
        // seconds ago gives -90 and launches; 90 seconds ahead gives +90 and pulses the label
        // instead.
        if (CoolDownDates[0].Subtract(System.DateTime.Now).TotalSeconds <= 0)
        {
            // The new end time is the current local time plus the configured minutes, stored in
            // the same ToBinary form that getCoolDownDates reads back.
            System.DateTime time = System.DateTime.Now;
            time = time.AddMinutes(CoolDownTimeAdd[0]);
            PlayerPrefs.SetString("missioncooldown0", time.ToBinary().ToString());
            // Written only if not already 1, so the flag stays at 1.
            if (PlayerPrefs.GetInt(DID_FIRST_MISSION, 0) != 1)
            {
                PlayerPrefs.SetInt(DID_FIRST_MISSION, 1);
            }
            AudioSource.PlayClipAtPoint(ging, this.transform.position);
            // Raises the map's loading flag and shows the loading overlay before the asynchronous
            // load begins.
            map.loading = true;
            loading.SetActive(true);
            // Destroys the object named "music" at once, before the next scene loads.
            Destroy(GameObject.Find("music"), 0.0f);
            // Per-mission continue cost and money multiplier come from DataBaseXML's missionStruct
            // at this mission's index.
            PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.missionStruct[0].continueCost);
            PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.missionStruct[0].multiplier);
            // The factor 100 equals this flight's passnum; every handler uses its own passnum
            // here, so minmoney is 5% of passnum times the multiplier, truncated toward zero.
            // Example: a multiplier of 1.5 gives 1.5 × 100 × 0.05 = 7.5, stored as 7.
            PlayerPrefs.SetInt("minmoney", (int)(DataBaseXML.instane.missionStruct[0].multiplier * 100 * 0.05f));
            // Every handler writes the full same set of keys. Because PlayerPrefs keeps values
            // between launches, any key left out would carry over the value from the previously
            // launched flight.
            PlayerPrefs.SetFloat("divide", 4);
            PlayerPrefs.SetFloat("finalhight", 0.39f);
            PlayerPrefs.SetFloat("gearsmoke", 2.5f);
            PlayerPrefs.SetFloat("minspeed", 695);
            PlayerPrefs.SetFloat("maxspeed", 1580);
            PlayerPrefs.SetInt("passnum", 100);
            // In every handler readytodec equals radio2start, so changing one without the other
            // breaks that match.
            PlayerPrefs.SetFloat("readytodec", 5288f);
            PlayerPrefs.SetFloat("radio1start", 1000f);
            PlayerPrefs.SetFloat("radio1end", 1500f);
            PlayerPrefs.SetFloat("radio2start", 5288f);
            PlayerPrefs.SetFloat("radio2end", 5788f);
            PlayerPrefs.SetInt("sickAfterRadio", 30);
            PlayerPrefs.SetInt("great", 125);
            PlayerPrefs.SetInt("ok", 50);
            PlayerPrefs.SetFloat("flightTime", 3.5f);
            PlayerPrefs.SetFloat("foodStart", 2500f);
            PlayerPrefs.SetFloat("foodend", 3000);
            PlayerPrefs.SetInt("sicknum", 2);
            // In every handler endrunway lies about 540 units past startrunway.
            PlayerPrefs.SetFloat("startrunway", 6488f);
            PlayerPrefs.SetFloat("endrunway", 7028f);
            PlayerPrefs.SetInt("turbnum", 2);
            PlayerPrefs.SetFloat("turb1start", 1500f);
            PlayerPrefs.SetFloat("turb1end", 2000f);
            PlayerPrefs.SetFloat("turb2start", 3100f);
            PlayerPrefs.SetFloat("turb2end", 4500f);
            // Flights with turbnum 2 zero both unused turbulence slots; flights with 3 zero only
            // slot 4.
            PlayerPrefs.SetFloat("turb3start", 0);
            PlayerPrefs.SetFloat("turb3end", 0);
            PlayerPrefs.SetFloat("turb4start", 0.0f);
            PlayerPrefs.SetFloat("turb4end", 0.0f);
            PlayerPrefs.SetFloat("speed", 2500f);
            PlayerPrefs.SetFloat("fueldis", 3515f);
            PlayerPrefs.SetFloat("soundpitch", 0.005f);
            PlayerPrefs.SetInt("speedadd", 5);
            PlayerPrefs.SetFloat("speedmove", 8);
            PlayerPrefs.SetFloat("backstartmove", 6088);
            PlayerPrefs.SetFloat("backgroundlim", 8.3f);
            PlayerPrefs.SetFloat("foregroundlim", 8.3f);
            PlayerPrefs.SetFloat("citymove", 23);
            // The stored level name is the same string as the scene loaded below, so anything that
            // reads "whatlevel" sees that scene's name.
            PlayerPrefs.SetString("whatlevel", "russia - israel - special");
            PlayerPrefs.SetString("nameForStars", "special1");
            // Loads by scene name, so the name must match a scene included in the build.
            Application.LoadLevelAsync("russia - israel - special");
        }
        else
        {
            // During cooldown the label grows to 1.2 over 0.1 s, and the OnComplete callback
            // returns it to 1.0 over another 0.1 s. Nothing else changes.
            CoolDownTexts[0].rectTransform.DOScale(new Vector2(1.2f, 1.2f), 0.1f).OnComplete(() => {
                CoolDownTexts[0].rectTransform.DOScale(new Vector2(1.0f, 1.0f), 0.1f);
            });
        }
    }

    /// <summary>
    /// Mission index 1, same flow as russiaIsrael. The first-mission flag is not touched here.
    /// </summary>
    public void DubaiRussia()
    {
        if (PlayerPrefs.GetInt("special2", 0) != 1)
        {
            Prime31IAPManager.instance.StartPurcahse("special_2");
            return;
        }
        // Reads CoolDownDates[1], which was loaded in Start and is not updated by an earlier
        // launch in the same scene.
        if (CoolDownDates[1].Subtract(System.DateTime.Now).TotalSeconds <= 0)
        {
            System.DateTime time = System.DateTime.Now;
            time = time.AddMinutes(CoolDownTimeAdd[1]);
            PlayerPrefs.SetString("missioncooldown1", time.ToBinary().ToString());
            AudioSource.PlayClipAtPoint(ging, this.transform.position);
            map.loading = true;
            loading.SetActive(true);
            Destroy(GameObject.Find("music"), 0.0f);
            PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.missionStruct[1].continueCost);
            PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.missionStruct[1].multiplier);
            // Passnum is 100, so with a multiplier of 2 minmoney is 2 × 100 × 0.05 = 10.
            PlayerPrefs.SetInt("minmoney", (int)(DataBaseXML.instane.missionStruct[1].multiplier * 100 * 0.05f));
            PlayerPrefs.SetFloat("divide", 3);
            PlayerPrefs.SetFloat("finalhight", 0.39f);
            PlayerPrefs.SetFloat("gearsmoke", 2.5f);
            PlayerPrefs.SetFloat("minspeed", 695);
            PlayerPrefs.SetFloat("maxspeed", 1580);
            PlayerPrefs.SetInt("passnum", 100);
            PlayerPrefs.SetFloat("readytodec", 5613f);
            PlayerPrefs.SetFloat("radio1start", 1000f);
            PlayerPrefs.SetFloat("radio1end", 1500f);
            PlayerPrefs.SetFloat("radio2start", 5613f);
            PlayerPrefs.SetFloat("radio2end", 6113f);
            PlayerPrefs.SetInt("sickAfterRadio", 30);
            PlayerPrefs.SetInt("great", 125);
            PlayerPrefs.SetInt("ok", 50);
            PlayerPrefs.SetFloat("flightTime", 5.0f);
            PlayerPrefs.SetFloat("foodStart", 3000);
            PlayerPrefs.SetFloat("foodend", 3500);
            PlayerPrefs.SetInt("sicknum", 4);
            PlayerPrefs.SetFloat("startrunway", 6813f);
            PlayerPrefs.SetFloat("endrunway", 7353f);
            PlayerPrefs.SetInt("turbnum", 2);
            PlayerPrefs.SetFloat("turb1start", 1500f);
            PlayerPrefs.SetFloat("turb1end", 2700f);
            PlayerPrefs.SetFloat("turb2start", 3600f);
            PlayerPrefs.SetFloat("turb2end", 5000f);
            PlayerPrefs.SetFloat("turb3start", 0);
            PlayerPrefs.SetFloat("turb3end", 0);
            PlayerPrefs.SetFloat("turb4start", 0.0f);
            PlayerPrefs.SetFloat("turb4end", 0.0f);
            PlayerPrefs.SetFloat("speed", 2500f);
            PlayerPrefs.SetFloat("fueldis", 3726f);
            PlayerPrefs.SetFloat("soundpitch", 0.005f);
            PlayerPrefs.SetInt("speedadd", 5);
            PlayerPrefs.SetFloat("speedmove", 8);
            PlayerPrefs.SetFloat("backstartmove", 6463);
            PlayerPrefs.SetFloat("backgroundlim", 8.3f);
            PlayerPrefs.SetFloat("foregroundlim", 8.3f);
            PlayerPrefs.SetFloat("citymove", 23);
            PlayerPrefs.SetString("whatlevel", "dubai - russia - special");
            PlayerPrefs.SetString("nameForStars", "special2");
            Application.LoadLevelAsync("dubai - russia - special");
        }
        else
        {
            CoolDownTexts[1].rectTransform.DOScale(new Vector2(1.2f, 1.2f), 0.1f).OnComplete(() => {
                CoolDownTexts[1].rectTransform.DOScale(new Vector2(1.0f, 1.0f), 0.1f);
            });
        }
    }

    /// <summary>
    /// Mission index 2, same flow, with 150 passengers and three turbulence windows.
    /// </summary>
    public void usaBrazil()
    {
        if (PlayerPrefs.GetInt("special3", 0) != 1)
        {
            Prime31IAPManager.instance.StartPurcahse("special_3");
            return;
        }
        if (CoolDownDates[2].Subtract(System.DateTime.Now).TotalSeconds <= 0)
        {
            System.DateTime time = System.DateTime.Now;
            time = time.AddMinutes(CoolDownTimeAdd[2]);
            PlayerPrefs.SetString("missioncooldown2", time.ToBinary().ToString());
            AudioSource.PlayClipAtPoint(ging, this.transform.position);
            map.loading = true;
            loading.SetActive(true);
            Destroy(GameObject.Find("music"), 0.0f);
            PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.missionStruct[2].continueCost);
            PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.missionStruct[2].multiplier);
            // The factor 150 matches passnum. A multiplier of 2 gives 2 × 150 × 0.05 = 15.
            PlayerPrefs.SetInt("minmoney", (int)(DataBaseXML.instane.missionStruct[2].multiplier * 150 * 0.05f));
            PlayerPrefs.SetFloat("divide", 2.5f);
            PlayerPrefs.SetFloat("finalhight", 0.39f);
            PlayerPrefs.SetFloat("gearsmoke", 2.5f);
            PlayerPrefs.SetFloat("minspeed", 695);
            PlayerPrefs.SetFloat("maxspeed", 1580);
            PlayerPrefs.SetInt("passnum", 150);
            PlayerPrefs.SetFloat("readytodec", 8065f);
            PlayerPrefs.SetFloat("radio1start", 1000);
            PlayerPrefs.SetFloat("radio1end", 1500);
            PlayerPrefs.SetFloat("radio2start", 8065f);
            PlayerPrefs.SetFloat("radio2end", 8565f);
            PlayerPrefs.SetInt("sickAfterRadio", 30);
            PlayerPrefs.SetInt("great", 125);
            PlayerPrefs.SetInt("ok", 50);
            PlayerPrefs.SetFloat("flightTime", 7.9f);
            PlayerPrefs.SetFloat("foodStart", 4500);
            PlayerPrefs.SetFloat("foodend", 5000);
            PlayerPrefs.SetInt("sicknum", 2);
            PlayerPrefs.SetFloat("startrunway", 9265f);
            PlayerPrefs.SetFloat("endrunway", 9804.98f);
            // Three windows are used, so slot 4 is zeroed below and slots 1 to 3 carry this
            // flight's values.
            PlayerPrefs.SetInt("turbnum", 3);
            PlayerPrefs.SetFloat("turb1start", 1500);
            PlayerPrefs.SetFloat("turb1end", 2700);
            PlayerPrefs.SetFloat("turb2start", 3000);
            PlayerPrefs.SetFloat("turb2end", 4000);
            PlayerPrefs.SetFloat("turb3start", 5100);
            PlayerPrefs.SetFloat("turb3end", 7500);
            PlayerPrefs.SetFloat("turb4start", 0.0f);
            PlayerPrefs.SetFloat("turb4end", 0.0f);
            PlayerPrefs.SetFloat("speed", 2500);
            PlayerPrefs.SetFloat("fueldis", 4925);
            PlayerPrefs.SetFloat("soundpitch", 0.005f);
            PlayerPrefs.SetInt("speedadd", 5);
            PlayerPrefs.SetFloat("speedmove", 8);
            PlayerPrefs.SetFloat("backstartmove", 8915);
            PlayerPrefs.SetFloat("backgroundlim", 8.1f);
            PlayerPrefs.SetFloat("foregroundlim", 8.3f);
            PlayerPrefs.SetFloat("citymove", 23);
            PlayerPrefs.SetString("whatlevel", "usa - brazil - special");
            PlayerPrefs.SetString("nameForStars", "special3");
            Application.LoadLevelAsync("usa - brazil - special");
        }
        else
        {
            CoolDownTexts[2].rectTransform.DOScale(new Vector2(1.2f, 1.2f), 0.1f).OnComplete(() => {
                CoolDownTexts[2].rectTransform.DOScale(new Vector2(1.0f, 1.0f), 0.1f);
            });
        }
    }

    /// <summary>
    /// Mission index 3, same flow, with 150 passengers and three turbulence windows.
    /// </summary>
    public void FranceDubai()
    {
        if (PlayerPrefs.GetInt("special4", 0) != 1)
        {
            Prime31IAPManager.instance.StartPurcahse("special_4");
            return;
        }
        if (CoolDownDates[3].Subtract(System.DateTime.Now).TotalSeconds <= 0)
        {
            System.DateTime time = System.DateTime.Now;
            time = time.AddMinutes(CoolDownTimeAdd[3]);
            PlayerPrefs.SetString("missioncooldown3", time.ToBinary().ToString());
            AudioSource.PlayClipAtPoint(ging, this.transform.position);
            map.loading = true;
            loading.SetActive(true);
            Destroy(GameObject.Find("music"), 0.0f);
            PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.missionStruct[3].continueCost);
            PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.missionStruct[3].multiplier);
            // Passnum is 150, so a multiplier of 1.2 gives 1.2 × 150 × 0.05 = 9.
            PlayerPrefs.SetInt("minmoney", (int)(DataBaseXML.instane.missionStruct[3].multiplier * 150 * 0.05f));
            PlayerPrefs.SetFloat("divide", 2.5f);
            PlayerPrefs.SetFloat("finalhight", 0.39f);
            PlayerPrefs.SetFloat("gearsmoke", 2.5f);
            PlayerPrefs.SetFloat("minspeed", 695);
            PlayerPrefs.SetFloat("maxspeed", 1580);
            PlayerPrefs.SetInt("passnum", 150);
            PlayerPrefs.SetFloat("readytodec", 6980f);
            PlayerPrefs.SetFloat("radio1start", 1000f);
            PlayerPrefs.SetFloat("radio1end", 1500f);
            PlayerPrefs.SetFloat("radio2start", 6980f);
            PlayerPrefs.SetFloat("radio2end", 7480f);
            PlayerPrefs.SetInt("sickAfterRadio", 30);
            PlayerPrefs.SetInt("great", 125);
            PlayerPrefs.SetInt("ok", 50);
            PlayerPrefs.SetFloat("flightTime", 7.0f);
            PlayerPrefs.SetFloat("foodStart", 4500);
            PlayerPrefs.SetFloat("foodend", 5000);
            PlayerPrefs.SetInt("sicknum", 4);
            PlayerPrefs.SetFloat("startrunway", 8180f);
            PlayerPrefs.SetFloat("endrunway", 8719.98f);
            PlayerPrefs.SetInt("turbnum", 3);
            PlayerPrefs.SetFloat("turb1start", 1500f);
            PlayerPrefs.SetFloat("turb1end", 2700f);
            PlayerPrefs.SetFloat("turb2start", 3000f);
            PlayerPrefs.SetFloat("turb2end", 4000f);
            PlayerPrefs.SetFloat("turb3start", 5100f);
            PlayerPrefs.SetFloat("turb3end", 6400f);
            PlayerPrefs.SetFloat("turb4start", 0.0f);
            PlayerPrefs.SetFloat("turb4end", 0.0f);
            PlayerPrefs.SetFloat("speed", 2500);
            PlayerPrefs.SetFloat("fueldis", 4400);
            PlayerPrefs.SetFloat("soundpitch", 0.005f);
            PlayerPrefs.SetInt("speedadd", 5);
            PlayerPrefs.SetFloat("speedmove", 8);
            PlayerPrefs.SetFloat("backstartmove", 7830);
            PlayerPrefs.SetFloat("backgroundlim", 8.3f);
            PlayerPrefs.SetFloat("foregroundlim", 8.3f);
            PlayerPrefs.SetFloat("citymove", 23);
            PlayerPrefs.SetString("whatlevel", "france - dubai - special");
            PlayerPrefs.SetString("nameForStars", "special4");
            Application.LoadLevelAsync("france - dubai - special");
        }
        else
        {
            CoolDownTexts[3].rectTransform.DOScale(new Vector2(1.2f, 1.2f), 0.1f).OnComplete(() => {
                CoolDownTexts[3].rectTransform.DOScale(new Vector2(1.0f, 1.0f), 0.1f);
            });
        }
    }

    /// <summary>
    /// Mission index 4, same flow, with 200 passengers.
    /// </summary>
    public void israelFrance()
    {
        if (PlayerPrefs.GetInt("special5", 0) != 1)
        {
            //Do Prime3 Purchase
            Prime31IAPManager.instance.StartPurcahse("special_5");
            return;
        }
        if (CoolDownDates[4].Subtract(System.DateTime.Now).TotalSeconds <= 0)
        {
            System.DateTime time = System.DateTime.Now;
            time = time.AddMinutes(CoolDownTimeAdd[4]);
            PlayerPrefs.SetString("missioncooldown4", time.ToBinary().ToString());
            AudioSource.PlayClipAtPoint(ging, this.transform.position);
            map.loading = true;
            loading.SetActive(true);
            Destroy(GameObject.Find("music"), 0.0f);
            PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.missionStruct[4].continueCost);
            PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.missionStruct[4].multiplier);
            // The factor 200 matches passnum. A multiplier of 1.5 gives 1.5 × 200 × 0.05 = 15.
            PlayerPrefs.SetInt("minmoney", (int)(DataBaseXML.instane.missionStruct[4].multiplier * 200 * 0.05f));
            PlayerPrefs.SetFloat("divide", 3f);
            PlayerPrefs.SetFloat("finalhight", 0.39f);
            PlayerPrefs.SetFloat("gearsmoke", 2.5f);
            PlayerPrefs.SetFloat("minspeed", 695);
            PlayerPrefs.SetFloat("maxspeed", 1580);
            PlayerPrefs.SetInt("passnum", 200);
            PlayerPrefs.SetFloat("readytodec", 4868f);
            PlayerPrefs.SetFloat("radio1start", 1000);
            PlayerPrefs.SetFloat("radio1end", 1500);
            PlayerPrefs.SetFloat("radio2start", 4868f);
            // Here radio2end is 1200 past radio2start and equals startrunway, unlike the 500 gap
            // in missions 0 to 3.
            PlayerPrefs.SetFloat("radio2end", 6068f);
            PlayerPrefs.SetInt("sickAfterRadio", 30);
            PlayerPrefs.SetInt("great", 125);
            PlayerPrefs.SetInt("ok", 50);
            PlayerPrefs.SetFloat("flightTime", 4.5f);
            PlayerPrefs.SetFloat("foodStart", 2500);
            PlayerPrefs.SetFloat("foodend", 3000);
            PlayerPrefs.SetInt("sicknum", 4);
            PlayerPrefs.SetFloat("startrunway", 6068);
            PlayerPrefs.SetFloat("endrunway", 6607.98f);
            PlayerPrefs.SetInt("turbnum", 2);
            PlayerPrefs.SetFloat("turb1start", 1500);
            PlayerPrefs.SetFloat("turb1end", 2100);
            PlayerPrefs.SetFloat("turb2start", 3100);
            PlayerPrefs.SetFloat("turb2end", 4100);
            PlayerPrefs.SetFloat("turb3start", 0);
            PlayerPrefs.SetFloat("turb3end", 0);
            PlayerPrefs.SetFloat("turb4start", 0.0f);
            PlayerPrefs.SetFloat("turb4end", 0.0f);
            PlayerPrefs.SetFloat("speed", 2500);
            PlayerPrefs.SetFloat("fueldis", 3325);
            PlayerPrefs.SetFloat("soundpitch", 0.005f);
            PlayerPrefs.SetInt("speedadd", 5);
            PlayerPrefs.SetFloat("speedmove", 8);
            PlayerPrefs.SetFloat("backstartmove", 5739.7f);
            PlayerPrefs.SetFloat("backgroundlim", 8.3f);
            PlayerPrefs.SetFloat("foregroundlim", 8.3f);
            PlayerPrefs.SetFloat("citymove", 23);
            PlayerPrefs.SetString("whatlevel", "israel - france - special");
            PlayerPrefs.SetString("nameForStars", "special5");
            Application.LoadLevelAsync("israel - france - special");
        }
        else
        {
            CoolDownTexts[4].rectTransform.DOScale(new Vector2(1.2f, 1.2f), 0.1f).OnComplete(() => {
                CoolDownTexts[4].rectTransform.DOScale(new Vector2(1.0f, 1.0f), 0.1f);
            });
        }
    }
    /// <summary>
    /// Mission index 5, same flow, with 200 passengers and three turbulence windows.
    /// </summary>
    public void ChinaRussia()
    {
        if (PlayerPrefs.GetInt("special6", 0) != 1)
        {
            //Do Prime3 Purchase
            Prime31IAPManager.instance.StartPurcahse("special_6");
            return;
        }

        if (CoolDownDates[5].Subtract(System.DateTime.Now).TotalSeconds <= 0)
        {
            System.DateTime time = System.DateTime.Now;
            time = time.AddMinutes(CoolDownTimeAdd[5]);
            PlayerPrefs.SetString("missioncooldown5", time.ToBinary().ToString());
            AudioSource.PlayClipAtPoint(ging, this.transform.position);
            map.loading = true;
            loading.SetActive(true);
            Destroy(GameObject.Find("music"), 0.0f);
            PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.missionStruct[5].continueCost);
            PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.missionStruct[5].multiplier);
            PlayerPrefs.SetInt("minmoney", (int)(DataBaseXML.instane.missionStruct[5].multiplier * 200 * 0.05f));
            PlayerPrefs.SetFloat("divide", 2.5f);
            PlayerPrefs.SetFloat("finalhight", 0.39f);
            PlayerPrefs.SetFloat("gearsmoke", 2.5f);
            PlayerPrefs.SetFloat("minspeed", 695);
            PlayerPrefs.SetFloat("maxspeed", 1580);
            PlayerPrefs.SetInt("passnum", 200);
            PlayerPrefs.SetFloat("readytodec", 7865f);
            PlayerPrefs.SetFloat("radio1start", 1000);
            PlayerPrefs.SetFloat("radio1end", 1500);
            PlayerPrefs.SetFloat("radio2start", 7865f);
            PlayerPrefs.SetFloat("radio2end", 8365f);
            PlayerPrefs.SetInt("sickAfterRadio", 30);
            PlayerPrefs.SetInt("great", 125);
            PlayerPrefs.SetInt("ok", 50);
            PlayerPrefs.SetFloat("flightTime", 7.5f);
            PlayerPrefs.SetFloat("foodStart", 4500);
            PlayerPrefs.SetFloat("foodend", 5000);
            PlayerPrefs.SetInt("sicknum", 4);
            // Here startrunway is 1198 past readytodec rather than the 1200 used in missions 0 to
            // 4.
            PlayerPrefs.SetFloat("startrunway", 9063);
            PlayerPrefs.SetFloat("endrunway", 9602.98f);
            PlayerPrefs.SetInt("turbnum", 3);
            PlayerPrefs.SetFloat("turb1start", 1500);
            PlayerPrefs.SetFloat("turb1end", 2700);
            PlayerPrefs.SetFloat("turb2start", 3000);
            PlayerPrefs.SetFloat("turb2end", 4000);
            PlayerPrefs.SetFloat("turb3start", 5100);
            PlayerPrefs.SetFloat("turb3end", 7200);
            PlayerPrefs.SetFloat("turb4start", 0.0f);
            PlayerPrefs.SetFloat("turb4end", 0.0f);
            PlayerPrefs.SetFloat("speed", 2500);
            PlayerPrefs.SetFloat("fueldis", 4825);
            PlayerPrefs.SetFloat("soundpitch", 0.005f);
            PlayerPrefs.SetInt("speedadd", 5);
            PlayerPrefs.SetFloat("speedmove", 8);
            PlayerPrefs.SetFloat("backstartmove", 8713f);
            PlayerPrefs.SetFloat("backgroundlim", 8.3f);
            PlayerPrefs.SetFloat("foregroundlim", 8.3f);
            PlayerPrefs.SetFloat("citymove", 23);
            PlayerPrefs.SetString("whatlevel", "china - russia - special");
            PlayerPrefs.SetString("nameForStars", "special6");
            Application.LoadLevelAsync("china - russia - special");
        }
        else
        {
            CoolDownTexts[5].rectTransform.DOScale(new Vector2(1.2f, 1.2f), 0.1f).OnComplete(() => {
                CoolDownTexts[5].rectTransform.DOScale(new Vector2(1.0f, 1.0f), 0.1f);
            });
        }
    }

    /// <summary>
    /// Mission index 6, same flow, with higher minspeed, maxspeed and speed, 300 passengers and
    /// larger great and ok values than missions 0 to 5.
    /// </summary>
    public void franceChina()
    {
        if (PlayerPrefs.GetInt("special7", 0) != 1)
        {
            //Do Prime3 Purchase
            Prime31IAPManager.instance.StartPurcahse("special_7");
            return;
        }

        if (CoolDownDates[6].Subtract(System.DateTime.Now).TotalSeconds <= 0)
        {
            System.DateTime time = System.DateTime.Now;
            time = time.AddMinutes(CoolDownTimeAdd[6]);
            PlayerPrefs.SetString("missioncooldown6", time.ToBinary().ToString());
            AudioSource.PlayClipAtPoint(ging, this.transform.position);
            map.loading = true;
            loading.SetActive(true);
            Destroy(GameObject.Find("music"), 0.0f);
            PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.missionStruct[6].continueCost);
            PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.missionStruct[6].multiplier);
            // The factor 300 matches passnum. A multiplier of 1.1 gives 1.1 × 300 × 0.05 = 16.5,
            // stored as 16.
            PlayerPrefs.SetInt("minmoney", (int)(DataBaseXML.instane.missionStruct[6].multiplier * 300 * 0.05f));
            PlayerPrefs.SetFloat("divide", 3);
            PlayerPrefs.SetFloat("finalhight", 0.39f);
            PlayerPrefs.SetFloat("gearsmoke", 2.5f);
            PlayerPrefs.SetFloat("minspeed", 825);
            PlayerPrefs.SetFloat("maxspeed", 1900);
            PlayerPrefs.SetInt("passnum", 300);
            PlayerPrefs.SetFloat("readytodec", 13443f);
            PlayerPrefs.SetFloat("radio1start", 1000);
            PlayerPrefs.SetFloat("radio1end", 1500);
            PlayerPrefs.SetFloat("radio2start", 13443f);
            // Here radio2end is written as a fixed 15000 rather than an offset from radio2start.
            PlayerPrefs.SetFloat("radio2end", 15000f);
            PlayerPrefs.SetInt("sickAfterRadio", 50);
            PlayerPrefs.SetInt("great", 300);
            PlayerPrefs.SetInt("ok", 100);
            PlayerPrefs.SetFloat("flightTime", 10.8f);
            PlayerPrefs.SetFloat("foodStart", 7600);
            PlayerPrefs.SetFloat("foodend", 8400);
            PlayerPrefs.SetInt("sicknum", 5);
            PlayerPrefs.SetFloat("startrunway", 15243f);
            PlayerPrefs.SetFloat("endrunway", 15783f);
            PlayerPrefs.SetInt("turbnum", 3);
            PlayerPrefs.SetFloat("turb1start", 2000);
            PlayerPrefs.SetFloat("turb1end", 3500);
            PlayerPrefs.SetFloat("turb2start", 4000);
            PlayerPrefs.SetFloat("turb2end", 7000);
            PlayerPrefs.SetFloat("turb3start", 8600);
            PlayerPrefs.SetFloat("turb3end", 12000);
            PlayerPrefs.SetFloat("turb4start", 0.0f);
            PlayerPrefs.SetFloat("turb4end", 0.0f);
            PlayerPrefs.SetFloat("speed", 3000);
            PlayerPrefs.SetFloat("fueldis", 7900);
            PlayerPrefs.SetFloat("soundpitch", 0.004f);
            PlayerPrefs.SetInt("speedadd", 5);
            PlayerPrefs.SetFloat("speedmove", 7);
            PlayerPrefs.SetFloat("backstartmove", 14743);
            PlayerPrefs.SetFloat("backgroundlim", 8.3f);
            PlayerPrefs.SetFloat("foregroundlim", 8.3f);
            PlayerPrefs.SetFloat("citymove", 26);
            PlayerPrefs.SetString("whatlevel", "france - china - special");
            PlayerPrefs.SetString("nameForStars", "special7");
            Application.LoadLevelAsync("france - china - special");
        }
        else
        {
            CoolDownTexts[6].rectTransform.DOScale(new Vector2(1.2f, 1.2f), 0.1f).OnComplete(() => {
                CoolDownTexts[6].rectTransform.DOScale(new Vector2(1.0f, 1.0f), 0.1f);
            });
        }
    }

    /// <summary>
    /// Mission index 7, same flow, 300 passengers, two turbulence windows.
    /// </summary>
    public void UsaFrance()
    {
        if (PlayerPrefs.GetInt("special8", 0) != 1)
        {
            //Do Prime3 Purchase
            Prime31IAPManager.instance.StartPurcahse("special_8");
            return;
        }
        if (CoolDownDates[7].Subtract(System.DateTime.Now).TotalSeconds <= 0)
        {

            System.DateTime time = System.DateTime.Now;
            time = time.AddMinutes(CoolDownTimeAdd[7]);
            PlayerPrefs.SetString("missioncooldown7", time.ToBinary().ToString());

            AudioSource.PlayClipAtPoint(ging, this.transform.position);
            map.loading = true;
            loading.SetActive(true);
            Destroy(GameObject.Find("music"), 0.0f);
            PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.missionStruct[7].continueCost);
            PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.missionStruct[7].multiplier);
            // The factor 300 matches passnum.
            PlayerPrefs.SetInt("minmoney", (int)(DataBaseXML.instane.missionStruct[7].multiplier * 300 * 0.05f));
            PlayerPrefs.SetFloat("divide", 4);
            PlayerPrefs.SetFloat("finalhight", 0.39f);
            PlayerPrefs.SetFloat("gearsmoke", 2.5f);
            PlayerPrefs.SetFloat("minspeed", 825);
            PlayerPrefs.SetFloat("maxspeed", 1900);
            PlayerPrefs.SetInt("passnum", 300);
            PlayerPrefs.SetFloat("readytodec", 7000f);
            PlayerPrefs.SetFloat("radio1start", 1000);
            PlayerPrefs.SetFloat("radio1end", 1500);
            PlayerPrefs.SetFloat("radio2start", 7000f);
            PlayerPrefs.SetFloat("radio2end", 7500f);
            PlayerPrefs.SetInt("sickAfterRadio", 50);
            PlayerPrefs.SetInt("great", 300);
            PlayerPrefs.SetInt("ok", 100);
            PlayerPrefs.SetFloat("flightTime", 7.2f);
            PlayerPrefs.SetFloat("foodStart", 4300);
            PlayerPrefs.SetFloat("foodend", 4900);
            PlayerPrefs.SetInt("sicknum", 5);
            PlayerPrefs.SetFloat("startrunway", 8847.44f);
            PlayerPrefs.SetFloat("endrunway", 9387.413f);
            PlayerPrefs.SetInt("turbnum", 2);
            PlayerPrefs.SetFloat("turb1start", 2500);
            PlayerPrefs.SetFloat("turb1end", 3500);
            PlayerPrefs.SetFloat("turb2start", 5000);
            PlayerPrefs.SetFloat("turb2end", 6000);
            PlayerPrefs.SetFloat("turb3start", 0);
            PlayerPrefs.SetFloat("turb3end", 0);
            PlayerPrefs.SetFloat("turb4start", 0.0f);
            PlayerPrefs.SetFloat("turb4end", 0.0f);
            PlayerPrefs.SetFloat("speed", 3000);
            PlayerPrefs.SetFloat("fueldis", 4725);
            PlayerPrefs.SetFloat("soundpitch", 0.004f);
            PlayerPrefs.SetInt("speedadd", 5);
            PlayerPrefs.SetFloat("speedmove", 7);
            PlayerPrefs.SetFloat("backstartmove", 8337);
            PlayerPrefs.SetFloat("backgroundlim", 8.3f);
            PlayerPrefs.SetFloat("foregroundlim", 8.3f);
            PlayerPrefs.SetFloat("citymove", 26);
            PlayerPrefs.SetString("whatlevel", "usa - france - special");
            PlayerPrefs.SetString("nameForStars", "special8");
            Application.LoadLevelAsync("usa - france - special");
        }
        else
        {
            CoolDownTexts[7].rectTransform.DOScale(new Vector2(1.2f, 1.2f), 0.1f).OnComplete(() => {
                CoolDownTexts[7].rectTransform.DOScale(new Vector2(1.0f, 1.0f), 0.1f);
            });
        }
    }

    /// <summary>
    /// Mission index 8, same flow, 550 passengers and all four turbulence windows used. moneyMulti
    /// is written later in the list here, which does not matter because every key is saved before
    /// the load starts.
    /// </summary>
    public void usaDubai()
    {
        if (PlayerPrefs.GetInt("special9", 0) != 1)
        {
            //Do Prime3 Purchase
            Prime31IAPManager.instance.StartPurcahse("special_9");
            return;
        }
        if (CoolDownDates[8].Subtract(System.DateTime.Now).TotalSeconds <= 0)
        {
            System.DateTime time = System.DateTime.Now;
            time = time.AddMinutes(CoolDownTimeAdd[8]);
            PlayerPrefs.SetString("missioncooldown8", time.ToBinary().ToString());
            AudioSource.PlayClipAtPoint(ging, this.transform.position);
            map.loading = true;
            loading.SetActive(true);
            Destroy(GameObject.Find("music"), 0.0f);
            PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.missionStruct[8].continueCost);
            // The factor 550 matches passnum. A multiplier of 1 gives 1 × 550 × 0.05 = 27.5,
            // stored as 27.
            PlayerPrefs.SetInt("minmoney", (int)(DataBaseXML.instane.missionStruct[8].multiplier * 550 * 0.05f));
            PlayerPrefs.SetFloat("divide", 2);
            PlayerPrefs.SetFloat("finalhight", 0.39f);
            PlayerPrefs.SetFloat("gearsmoke", 2.5f);
            PlayerPrefs.SetFloat("minspeed", 955);
            PlayerPrefs.SetFloat("maxspeed", 2210);
            PlayerPrefs.SetInt("passnum", 550);
            PlayerPrefs.SetFloat("readytodec", 11884f);
            PlayerPrefs.SetFloat("radio1start", 1000);
            PlayerPrefs.SetFloat("radio1end", 1500);
            PlayerPrefs.SetFloat("radio2start", 11884f);
            PlayerPrefs.SetFloat("radio2end", 12484f);
            PlayerPrefs.SetInt("sickAfterRadio", 75);
            PlayerPrefs.SetInt("great", 350);
            PlayerPrefs.SetInt("ok", 250);
            PlayerPrefs.SetFloat("flightTime", 14.2f);
            PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.missionStruct[8].multiplier);
            PlayerPrefs.SetFloat("foodStart", 5000);
            PlayerPrefs.SetFloat("foodend", 6000);
            PlayerPrefs.SetInt("sicknum", 15);
            PlayerPrefs.SetFloat("startrunway", 13684);
            PlayerPrefs.SetFloat("endrunway", 14224f);
            PlayerPrefs.SetInt("turbnum", 4);
            PlayerPrefs.SetFloat("turb1start", 1500);
            PlayerPrefs.SetFloat("turb1end", 3000);
            PlayerPrefs.SetFloat("turb2start", 3500);
            PlayerPrefs.SetFloat("turb2end", 4500);
            PlayerPrefs.SetFloat("turb3start", 9500);
            PlayerPrefs.SetFloat("turb3end", 11000);
            // The fourth window (6000 to 7500) comes before the third (9500 to 11000), so the slot
            // numbers do not follow the windows' order.
            PlayerPrefs.SetFloat("turb4start", 6000);
            PlayerPrefs.SetFloat("turb4end", 7500);
            PlayerPrefs.SetFloat("speed", 3500);
            PlayerPrefs.SetFloat("fueldis", 7150);
            PlayerPrefs.SetFloat("soundpitch", 0.0033333334f);
            PlayerPrefs.SetInt("speedadd", 5);
            PlayerPrefs.SetFloat("speedmove", 6);
            PlayerPrefs.SetFloat("backstartmove", 13284);
            PlayerPrefs.SetFloat("backgroundlim", 8.3f);
            PlayerPrefs.SetFloat("foregroundlim", 8.3f);
            PlayerPrefs.SetFloat("citymove", 26);
            PlayerPrefs.SetString("whatlevel", "usa - dubai - special");
            PlayerPrefs.SetString("nameForStars", "special9");
            Application.LoadLevelAsync("usa - dubai - special");
        }
        else
        {
            CoolDownTexts[8].rectTransform.DOScale(new Vector2(1.2f, 1.2f), 0.1f).OnComplete(() => {
                CoolDownTexts[8].rectTransform.DOScale(new Vector2(1.0f, 1.0f), 0.1f);
            });
        }
    }

    /// <summary>
    /// Mission index 9, same flow and key set as usaDubai, with larger distances throughout.
    /// </summary>
    public void JapanBrazil()
    {
        if (PlayerPrefs.GetInt("special10", 0) != 1)
        {
            //Do Prime3 Purchase
            Prime31IAPManager.instance.StartPurcahse("special_10");
            return;
        }
        if (CoolDownDates[9].Subtract(System.DateTime.Now).TotalSeconds <= 0)
        {
            System.DateTime time = System.DateTime.Now;
            time = time.AddMinutes(CoolDownTimeAdd[9]);
            PlayerPrefs.SetString("missioncooldown9", time.ToBinary().ToString());
            AudioSource.PlayClipAtPoint(ging, this.transform.position);
            map.loading = true;
            loading.SetActive(true);
            Destroy(GameObject.Find("music"), 0.0f);

            PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.missionStruct[9].continueCost);
            // With 550 passengers and a multiplier of 2, minmoney is 2 × 550 × 0.05 = 55.
            PlayerPrefs.SetInt("minmoney", (int)(DataBaseXML.instane.missionStruct[9].multiplier * 550 * 0.05f));
            PlayerPrefs.SetFloat("divide", 2);
            PlayerPrefs.SetFloat("finalhight", 0.39f);
            PlayerPrefs.SetFloat("gearsmoke", 2.5f);
            PlayerPrefs.SetFloat("minspeed", 955);
            PlayerPrefs.SetFloat("maxspeed", 2210);
            PlayerPrefs.SetInt("passnum", 550);
            PlayerPrefs.SetFloat("readytodec", 20110f);
            PlayerPrefs.SetFloat("radio1start", 1000);
            PlayerPrefs.SetFloat("radio1end", 1500);
            PlayerPrefs.SetFloat("radio2start", 20110f);
            PlayerPrefs.SetFloat("radio2end", 21510f);
            PlayerPrefs.SetInt("sickAfterRadio", 75);
            PlayerPrefs.SetInt("great", 350);
            PlayerPrefs.SetInt("ok", 250);
            PlayerPrefs.SetFloat("flightTime", 22.9f);
            PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.missionStruct[9].multiplier);
            PlayerPrefs.SetFloat("foodStart", 10000);
            PlayerPrefs.SetFloat("foodend", 11000);
            PlayerPrefs.SetInt("sicknum", 15);
            PlayerPrefs.SetFloat("startrunway", 21910);
            PlayerPrefs.SetFloat("endrunway", 22450f);
            PlayerPrefs.SetInt("turbnum", 4);
            PlayerPrefs.SetFloat("turb1start", 2000);
            PlayerPrefs.SetFloat("turb1end", 4500);
            PlayerPrefs.SetFloat("turb2start", 5000);
            PlayerPrefs.SetFloat("turb2end", 9000);
            PlayerPrefs.SetFloat("turb3start", 11500);
            PlayerPrefs.SetFloat("turb3end", 15000);
            // All four windows are in increasing order here, unlike usaDubai.
            PlayerPrefs.SetFloat("turb4start", 17000);
            PlayerPrefs.SetFloat("turb4end", 19000);
            PlayerPrefs.SetFloat("speed", 3500);
            PlayerPrefs.SetFloat("fueldis", 11230);
            PlayerPrefs.SetFloat("soundpitch", 0.0033333334f);
            PlayerPrefs.SetInt("speedadd", 5);
            PlayerPrefs.SetFloat("speedmove", 6);
            PlayerPrefs.SetFloat("backstartmove", 21410);
            PlayerPrefs.SetFloat("backgroundlim", 8.1f);
            PlayerPrefs.SetFloat("foregroundlim", 8.3f);
            PlayerPrefs.SetFloat("citymove", 26);
            PlayerPrefs.SetString("whatlevel", "japan - brazil - special");
            PlayerPrefs.SetString("nameForStars", "special10");
            Application.LoadLevelAsync("japan - brazil - special");
        }
        else
        {
            CoolDownTexts[9].rectTransform.DOScale(new Vector2(1.2f, 1.2f), 0.1f).OnComplete(() => {
                CoolDownTexts[9].rectTransform.DOScale(new Vector2(1.0f, 1.0f), 0.1f);
            });
        }
    }

    // Update is called once per frame
    void Update () {
        // Runs each frame only while the screen is open and unlockByHoures has finished, so
        // missionsList is ready.
        if (mapLogic.instance.MissionOpen && finishUnlockByHoures)
        {
            if (missionsList.Count > 0)
            {
                // Iterating copies each struct, but txt is a reference, so setting its text
                // updates the shared label.
                foreach (MissionsDatesStruct mis in missionsList)
                {
                    // Remaining time is recomputed from the saved end time each frame; the
                    // cooldownDifference stored in Start is not read.
                    System.TimeSpan differenceTimeCooldown = mis.date.Subtract(System.DateTime.Now);
                    if (differenceTimeCooldown.TotalSeconds > 0)
                    {
                        // Example: 1 h 30 min 5 s left shows "COOLDOWN:", a line break, then
                        // "01:30:05". Hours is the hour part of the span, so 1 day 2 h 5 min 9 s
                        // shows as "02:05:09".
                        mis.txt.text = "COOLDOWN:\n" + differenceTimeCooldown.Hours.ToString("00") + ":" + differenceTimeCooldown.Minutes.ToString("00") + ":" + differenceTimeCooldown.Seconds.ToString("00");
                    }
                    else
                    {
                        // Shown once the end time has passed, or for a mission whose cooldown key
                        // was never saved.
                        mis.txt.text = "Ready";
                    }

                }
            }
        }
    }
}
