/*
 * Tracks the player's tier from the saved "tier" and "time" preferences and promotes it when total
 * flight time crosses thresholds loaded from DataBaseXML. Awake reads the thresholds first and
 * hides the covers of tiers already held. It then checks for a promotion, and only after that
 * opens mission slots, so a promotion made in the same Awake also clears the matching mission
 * locks. A promotion saves the new tier and logs an analytics event. It then runs a coroutine that
 * shows a popup, returns the map to route view and fades out the new tier's cover. GetBonusReward
 * gives callers a reward amount for the current tier.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System.Collections.Generic;

public class TierManager : MonoBehaviour
{
	/// <summary>
	/// Points to the last instance whose Awake ran.
	/// </summary>
	public static TierManager instance;

	/// <summary>
	/// Filled in getTierTimes; CheckTeir compares the tier 2 to 4 values against the saved "time"
	/// preference.
	/// </summary>
	public float tier1FlightTime;
	public float tier2FlightTime;
	public float tier3FlightTime;
	public float tier4FlightTime;

	/// <summary>
	/// Overlays on locked tiers; a cover is deactivated once its tier is reached, and tier 1 has
	/// none.
	/// </summary>
	public Image tier2Cover;
	public Image tier3Cover;
	public Image tier4Cover;

	public GameObject newTierCanvas;
	public Image newTierPopUp;
	public Text newTierText;

	public AudioClip sound;
	/// <summary>
	/// Loaded from "tier" with a default of 1, so a fresh save starts at tier 1; CheckTeir raises
	/// it and writes it back.
	/// </summary>
	int currentTier;

	//layout
	public Text mapTierTxt;
	public Image[] tierUnlocked; // 9 missions reason
	public Text[] tierPanelTexts; // 9 missions reason

	void Awake ()
	{
		instance = this;
		// Must run before CheckTeir, which reads these thresholds; if they stayed at 0, its last
		// branch would move any tier below 4 straight to tier 4.
		getTierTimes ();
		currentTier = PlayerPrefs.GetInt ("tier", 1);
		// CheckTeir overwrites this text if it promotes.
		mapTierTxt.text = "Tier " + currentTier.ToString ();
		InitTiers ();
		CheckTeir ();


		MissionTierUnlock();
	}

	/// <summary>
	/// tierTime index 0 is tier 1, and panel text slot i shows the threshold for tier i + 2, so
	/// tierTime needs four entries and tierPanelTexts three.
	/// </summary>
	void getTierTimes(){
		tier1FlightTime = DataBaseXML.instane.tierTime[0];

		tier2FlightTime = DataBaseXML.instane.tierTime [1];
		tierPanelTexts [0].text = DataBaseXML.instane.tierTime [1].ToString ();
		tier3FlightTime = DataBaseXML.instane.tierTime [2];
		tierPanelTexts [1].text = DataBaseXML.instane.tierTime [2].ToString ();
		tier4FlightTime = DataBaseXML.instane.tierTime [3];
		tierPanelTexts [2].text = DataBaseXML.instane.tierTime [3].ToString ();
	}

	/// <summary>
	/// Lock slot i is tied to the key "special{i+2}". Slots 0-1 open at tier 2, slots 2-5 at tier 3
	/// and slots 6-8 at tier 4, or earlier when their key is 1. This method only hides locks.
	/// </summary>
	void MissionTierUnlock(){
		float currentPlayerTime = PlayerPrefs.GetFloat ("time", 0);
	
		if (currentTier >= 2 ||
			PlayerPrefs.GetInt ("special2", 0) == 1) {
			tierUnlocked [0].gameObject.SetActive (false);
		}

		if (currentTier >= 2 ||
			PlayerPrefs.GetInt ("special3", 0) == 1) {
			tierUnlocked [1].gameObject.SetActive (false);
		}

		if (currentTier >= 3 ||
			PlayerPrefs.GetInt ("special4", 0) == 1) {
			tierUnlocked [2].gameObject.SetActive (false);
		}

		if (currentTier >= 3 ||
			PlayerPrefs.GetInt ("special5", 0) == 1) {
			tierUnlocked [3].gameObject.SetActive (false);
		}

		if (currentTier >= 3 ||
			PlayerPrefs.GetInt ("special6", 0) == 1) {
			tierUnlocked [4].gameObject.SetActive (false);
		}
		if (currentTier >= 3 ||
			PlayerPrefs.GetInt ("special7", 0) == 1) {
			tierUnlocked [5].gameObject.SetActive (false);
		}

		if (currentTier >= 4 ||
			PlayerPrefs.GetInt ("special8", 0) == 1) {
			tierUnlocked [6].gameObject.SetActive (false);
		}

		if (currentTier >= 4 ||
			PlayerPrefs.GetInt ("special9", 0) == 1) {
			tierUnlocked [7].gameObject.SetActive (false);
		}

		if (currentTier >= 4 ||
			PlayerPrefs.GetInt ("special10", 0) == 1) {
			tierUnlocked [8].gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Makes at most one promotion per call, to the tier whose time band the saved time falls in,
	/// so it can skip tiers. For example, with thresholds 10, 25 and 50, a time of 30 and tier 1,
	/// the first branch fails because 30 is not below 25, and the second branch sets tier 3. A time
	/// in the band of a tier already held changes nothing. The last branch has no upper bound.
	/// </summary>
	void CheckTeir(){
        if (PlayerPrefs.GetFloat("time",0) >= tier2FlightTime && PlayerPrefs.GetFloat("time",0) < tier3FlightTime && currentTier == 1) {
				PlayerPrefs.SetInt ("tier", 2);
				currentTier = 2;
				mapTierTxt.text = "Tier 2";
				// The coroutine keeps running for several seconds after this method returns.
				StartCoroutine (newTierSeq ("TIER 2"));

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0).ToString());
            parameters.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
            // Read after the SetInt above, so the event reports the new tier.
            parameters.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
            parameters.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
            parameters.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
            parameters.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());
            parameters.Add("tier", "Tier" + PlayerPrefs.GetInt("tier", 1).ToString());
            AnalyticsManager.LogEvent("tierUnlocked", parameters);

        }
        else if (PlayerPrefs.GetFloat("time", 0) >= tier3FlightTime && PlayerPrefs.GetFloat("time", 0) < tier4FlightTime && currentTier <= 2){
				PlayerPrefs.SetInt ("tier", 3);
				currentTier = 3;
				// Hidden at once, because on a jump from tier 1 the coroutine fades only the tier
				// 3 cover.
				tier2Cover.gameObject.SetActive (false);
				mapTierTxt.text = "Tier 3";
				StartCoroutine (newTierSeq ("TIER 3"));

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0).ToString());
            parameters.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
            parameters.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
            parameters.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
            parameters.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
            parameters.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());
            parameters.Add("tier", "Tier" + PlayerPrefs.GetInt("tier", 1).ToString());
            AnalyticsManager.LogEvent("tierUnlocked", parameters);
		}
        else if (PlayerPrefs.GetFloat("time", 0) >= tier4FlightTime && currentTier <= 3){
				PlayerPrefs.SetInt ("tier", 4);
				currentTier = 4;
				// Tiers 2 and 3 are skipped covers on a jump to tier 4, so they are hidden here;
				// the coroutine fades only tier 4.
				tier2Cover.gameObject.SetActive (false);
				tier3Cover.gameObject.SetActive (false);
				mapTierTxt.text = "Tier 4";
				StartCoroutine (newTierSeq ("TIER 4"));

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0).ToString());
            parameters.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
            parameters.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
            parameters.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
            parameters.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
            parameters.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());
            parameters.Add("tier", "Tier" + PlayerPrefs.GetInt("tier", 1).ToString());
            AnalyticsManager.LogEvent("tierUnlocked", parameters);
		}
	}

	/// <summary>
	/// tiernum must be one of the exact strings CheckTeir passes, or the final switch fades no
	/// cover.
	/// </summary>
	IEnumerator newTierSeq (string tiernum)
	{
		newTierText.text = "CONGRATULATIONS!\n" + tiernum + " UNLOCKED";
		newTierCanvas.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		AudioSource.PlayClipAtPoint (sound, transform.position);
		newTierPopUp.GetComponent<Image> ().DOFade (1, 0.2f);
		Sequence mySequence = DOTween.Sequence ();
		mySequence.Append (newTierText.rectTransform.DOScale (new Vector3 (1, 1, 1), 0.3f));
		mySequence.Append (newTierText.rectTransform.DOScale (new Vector3 (1.1f, 1.1f, 1.1f), 3f));
		// 3.3 s equals the sequence length (0.3 s scale-in plus 3 s grow), so the shrink starts
		// only after it ends.
		yield return new WaitForSeconds (3.3f);
		newTierText.rectTransform.DOScale (new Vector3 (0, 0, 0), 0.2f);
		newTierPopUp.GetComponent<Image> ().DOFade (0, 0.2f);

		// Runs after the popup starts fading and one second before the cover is revealed.
		mapLogic.instance.routebutton ();
		yield return new WaitForSeconds (1f);
		switch (tiernum) {
		case "TIER 2":
			// Fades the cover's CanvasGroup alpha to 0 over 1 s, then deactivates the object.
			tier2Cover.GetComponent<CanvasGroup> ().DOFade (0, 1).OnComplete (() => {
				tier2Cover.gameObject.SetActive (false);
			});
			break;
		case "TIER 3":
			tier3Cover.GetComponent<CanvasGroup> ().DOFade (0, 1).OnComplete (() => {
				tier3Cover.gameObject.SetActive (false);
			});
			break;
		case "TIER 4":
			tier4Cover.GetComponent<CanvasGroup> ().DOFade (0, 1).OnComplete (() => {
				tier4Cover.gameObject.SetActive (false);
			});
			break;
		}
	}

	void InitTiers ()
	{
		if (currentTier >= 2)
			tier2Cover.gameObject.SetActive (false);
		if (currentTier >= 3)
			tier3Cover.gameObject.SetActive (false);
		if (currentTier >= 4)
			tier4Cover.gameObject.SetActive (false);
	}

	/// <summary>
	/// Tiers 1 to 4 map to bonusAmounts indices 0 to 3; any other value returns 0.
	/// </summary>
	public int GetBonusReward ()
	{
		switch (currentTier) {
		case 1:
			return DataBaseXML.instane.bonusAmounts [0];
		case 2:
			return DataBaseXML.instane.bonusAmounts [1];
		case 3:
			return DataBaseXML.instane.bonusAmounts [2];
		case 4:
			return DataBaseXML.instane.bonusAmounts [3];
		default:
			return 0;
		}
	}
}
