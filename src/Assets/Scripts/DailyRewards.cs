/*
 * Shows a daily login reward panel and grants one reward for each new day the game is opened,
 * keeping a streak counter and the last date in PlayerPrefs. On Start, if the "chinajapan" pref is
 * 1, checkDay compares today's date with the stored year and day of year. When the date has moved
 * forward, it advances the stored event day and passes it to startCheck. The coroutine winSeq
 * waits for ready, marks earlier gifts and moves the glow to today's gift. It then shows the panel
 * and calls winprize, which adds coins or sets an unlock flag, and OkButton hides the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


public class DailyRewardsManager : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake to whichever instance woke last; other scripts reach the manager through
	/// it.
	/// </summary>
	public static DailyRewardsManager instance;

	public const string EVENT_DAY = "eventDay";
	public const string DAY_OF_YEAR = "dayOfYear";
	public const string YEAR = "changeYear";

	public const string UK_USA_UNLOCK = "ukUsaUnlock";
	public const string INDIA_INDONEZIA_UNLOCK = "indiaIndoneziaUnlock";

	public Image panel;

	public Image[] gifts;
	public Image[] giftsBlack;
	public Image glow;
	public Image okButton;

	/// <summary>
	/// winSeq waits until this is true; nothing in this class sets it.
	/// </summary>
	public bool ready;

	public int day1Reward;
	public int day2Reward;
	public int day3Reward;
	public int day5Reward;
	public int day6Reward;
	public int day7Reward;

	public Text day1RewardText;
	public Text day2RewardText;
	public Text day3RewardText;
	public Text day5RewardText;
	public Text day6RewardText;
	public Text day7RewardText;

	private void Awake()
	{
		DailyRewardsManager.instance = this; 
	}

	private void Start()
	{
		if (PlayerPrefs.GetInt("chinajapan", 0) == 1)
			checkDay();
	}
	private void checkDay()
	{
		day1RewardText.text = day1Reward.ToString();
		day2RewardText.text = day2Reward.ToString();
		day3RewardText.text = day3Reward.ToString();
		day5RewardText.text = day5Reward.ToString();
		day6RewardText.text = day6Reward.ToString();
		day7RewardText.text = day7Reward.ToString();

		// Both keys at zero means no stored progress, so the streak starts at day 1 with today's
		// date recorded.
		if (PlayerPrefs.GetInt(DAY_OF_YEAR, 0) == 0 && PlayerPrefs.GetInt(EVENT_DAY, 0) == 0)
		{
			PlayerPrefs.SetInt(DAY_OF_YEAR, System.DateTime.Now.DayOfYear); 
			PlayerPrefs.SetInt(EVENT_DAY, 1);
			PlayerPrefs.SetInt(YEAR, System.DateTime.Now.Year);
			startCheck(PlayerPrefs.GetInt(EVENT_DAY, 0));
		}
		else
		{
			// A later year advances the streak by exactly one day, however many days passed, so a
			// stored day 2 becomes 3.
			if (System.DateTime.Now.Year > PlayerPrefs.GetInt(YEAR, 0))
			{
				PlayerPrefs.SetInt(YEAR, System.DateTime.Now.Year);  
				PlayerPrefs.SetInt(EVENT_DAY, PlayerPrefs.GetInt(EVENT_DAY, 0) + 1);
				PlayerPrefs.SetInt(DAY_OF_YEAR, System.DateTime.Now.DayOfYear);
				startCheck(PlayerPrefs.GetInt(EVENT_DAY, 0));
			}
			else
			{
				// Within a year, any later day also adds only one, and a relaunch on the same day
				// adds nothing, so at most one reward is shown per day.
				if (System.DateTime.Now.DayOfYear > PlayerPrefs.GetInt(DAY_OF_YEAR, 0))
				{
					PlayerPrefs.SetInt(DAY_OF_YEAR, System.DateTime.Now.DayOfYear); 
					PlayerPrefs.SetInt(EVENT_DAY, PlayerPrefs.GetInt(EVENT_DAY, 0) + 1);
					startCheck(PlayerPrefs.GetInt(EVENT_DAY, 0));
				}
			}
		}
	}
	private void startCheck(int thisDay)
	{
		// Days above 8 show and grant nothing, though the counter still rises on each new day.
		if (thisDay > 0 && thisDay <= 8)
			StartCoroutine(winSeq(thisDay, () => {
				okButton.rectTransform.DOScale(new Vector3(0.7f, 0.7f, 1f), 0.2f);
			}));
	}
	private IEnumerator winSeq(int day, Action callback = null)
	{
		while (!ready)
			yield return null;

		// For day d this activates giftsBlack[0] through giftsBlack[d-2]; day 3 activates the
		// first two.
		for (int i = 0; i < day - 1; i++)
			giftsBlack[i].gameObject.SetActive(true);
		
		// The glow is placed at today's gift's anchored position, shifted by fixed offsets.
		glow.rectTransform.anchoredPosition = new Vector2(gifts[day - 1].rectTransform.anchoredPosition.x + 3.720184f, gifts[day - 1].rectTransform.anchoredPosition.y - 3.3f);
		panel.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		glow.gameObject.SetActive(true);
		// The reward is stored one second after the panel appears, together with the glow.
		winprize(day);
		yield return new WaitForSeconds(1f);

		if (callback != null)
			callback();

		yield return null;
	}
	private void winprize(int day)
	{
		// Days 4 and 8 unlock regions and notify RewardMissionsManager instead of adding coins;
		// the other days add the matching dayNReward to "money".
		switch (day)
		{
		case 1:
			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money", 0) + day1Reward);
			break;
		case 2:
			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money", 0) + day2Reward);
			break;
		case 3:
			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money", 0) + day3Reward);
			break;
		case 4:
			PlayerPrefs.SetInt(INDIA_INDONEZIA_UNLOCK, 1);
			RewardMissionsManager.instance.indiaActiveFlag = true;
			RewardMissionsManager.instance.DisableButtonsForIndia();
			break;
		case 5:
			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money", 0) + day5Reward);
			break;
		case 6:
			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money", 0) + day6Reward);
			break;
		case 7:
			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money", 0) + day7Reward);
			break;
		case 8:
			PlayerPrefs.SetInt(UK_USA_UNLOCK, 1);
			RewardMissionsManager.instance.ukActiveFlag = true;
			RewardMissionsManager.instance.DisableButtonsForUk();
			break;
		}
	}
	public void OkButton()
	{
		// Only plays the sound and hides the panel; winSeq has already stored the reward.
		AudioSource.PlayClipAtPoint(mapLogic.instance.winBonusSound, transform.position);
		glow.gameObject.SetActive(false);
		panel.gameObject.SetActive(false);
	}
}
