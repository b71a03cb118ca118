/*
 * Runs a singleton air-traffic message panel. Awake picks a random flight number and the opening
 * text. Start waits for plane.instance.throttleReady, then shows the button and opens the panel.
 * ShowMessege toggles the panel: opening plays a sound, shows messege and closes again after 5
 * seconds, and closing shrinks it with DOTween over 0.2 seconds. TargetAltitudeController sets
 * messege and then calls ShowMessege.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class ATCController : MonoBehaviour 
{
	public static ATCController instance;

	public Button atcButton;
	public Image atcImage;
	public Text atcText;

	public AudioClip sound;

	private bool panelOpen;

	public int flightNum = 101;
	public string messege = string.Empty;

	public bool aircraftInfront;
	public bool fogActiveStart;

	void Awake()
	{
		instance = this;

		// The int overload gives 100–999, which replaces the field's default.
		flightNum = UnityEngine.Random.Range(100, 1000);

		if(aircraftInfront)
			messege = "ATC to <color=green>Flight " + flightNum.ToString() + "</color>.\nYou are clear for takeoff\nOnce <color=red>Flight 153</color> clears the runway\nThen climb to <color=green>cruising</color> altitude.";
		else if (fogActiveStart)
			messege = "ATC to <color=green>Flight " + flightNum.ToString() + "</color>.\nYou are clear for takeoff.\nClimb to <color=green>cruising</color> altitude.\nBe advised heavy fog ahead!";
		else
			messege = "ATC to <color=green>Flight " + flightNum.ToString() + ".</color>\nYou are clear for takeoff,\nClimb to <color=green>cruising</color> altitude.";
	}

	void Start () 
	{
		StartCoroutine(FirstMessege());
	}

	IEnumerator FirstMessege()
	{
		while(!plane.instance.throttleReady)
			yield return null;

		atcButton.gameObject.SetActive(true);
		ShowMessege();
	}

	IEnumerator CloseAfterTime()
	{
		yield return new WaitForSeconds(5f);
		if(panelOpen)
		{
			ShowMessege();
		}
	}

	public void ShowMessege()
	{
		if(!panelOpen)
		{
			plane.instance.source.PlayOneShot(sound, 1f);
			panelOpen = true;
			// When instruments fail, messege is overwritten with broken text, and later openings
			// show that same text.
			if(logicS.instance.instrumentFail)
			{
				messege = "ATC .... <color=green>Flight " + instance.flightNum.ToString() + ".</color>\nYou ...e break... ...ff.";
			}
			atcText.text = messege;

			atcImage.rectTransform.localScale = Vector3.one;
			atcImage.gameObject.SetActive(true);

			StartCoroutine(CloseAfterTime());
		}
		else
		{
			// Stopping the coroutines cancels a pending auto-close, so it cannot call ShowMessege
			// again during the shrink.
			StopAllCoroutines();
			atcImage.rectTransform.DOScale(new Vector3(0f,0f,0f), 0.2f).OnComplete(()=>
				{
					atcImage.gameObject.SetActive(false);
					// panelOpen clears only when the tween finishes. A call during the 0.2-second
					// shrink therefore starts another close.
					panelOpen = false;
				});
		}
	}
}
