/*
 * Shows the starter pack button only while the pack1Finish pref is not 1. A press plays a click,
 * starts the PACK_1 purchase through Prime31IAPManager and logs a moneyPackPressed event carrying
 * the player's current stats.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class PackManager : MonoBehaviour {
    public static PackManager instance;
    public AudioClip click;
    public Button Pack1Button;
    public bool pack1Active;

    public Text[] priceTexts;

    void Awake() {
        instance = this;
    }

	// Use this for initialization
	void Start () {
        // The starter pack is offered until it is bought //
        pack1Active = PlayerPrefs.GetInt("pack1Finish", 0) != 1;
        Pack1Button.gameObject.SetActive(pack1Active);
    }

    public void Pack1() {
        // Repeats the Start check, so a call after the pack is marked finished does nothing.
        if (!pack1Active)
            return;

        AudioSource.PlayClipAtPoint(click, this.transform.position);
        Prime31IAPManager.instance.StartPurcahse(Prime31IAPManager.PACK_1);
        Dictionary<string, string> flurryParams = new Dictionary<string, string>();
        // Missing prefs fall back to their defaults, which are 1 for tier and activeMissions and 0
        // for the rest.
        flurryParams.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0f).ToString());
        flurryParams.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
        flurryParams.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
        flurryParams.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
        flurryParams.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
        flurryParams.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());
        flurryParams.Add("packAmount", "Pack1");

        AnalyticsManager.LogEvent("moneyPackPressed", flurryParams);
    }
}
