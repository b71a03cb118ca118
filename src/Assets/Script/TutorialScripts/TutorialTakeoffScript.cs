/*
 * Runs the takeoff tutorial by freezing the game and showing instruction panels as the plane
 * reaches each milestone. Awake sets the time scale to 0. Update watches the plane script's state
 * and, for each milestone, calls OpenNext once: it pauses again and shows the matching panel. UI
 * buttons call ClosePanel, which hides the panel, shows a guide arrow and resumes play at
 * realTime. Tutorial steps are logged to AnalyticsManager along the way. startFinish completes the
 * level after a delay if the plane has not crashed. OkButton or SkipButton then leaves the scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TutorialTakeoffScript : MonoBehaviour {

	public static TutorialTakeoffScript instance;
	public GameObject airplane;
	plane PlaneScript;
	logicS logicScript;
	/// <summary>
	/// These four flags latch one milestone each. Once set they are never cleared, so each panel
	/// opens only once. TutorialActive returns true only after all four have fired.
	/// </summary>
	bool passengersLoaded;
	bool pullup;
	bool altitude;
	bool talk;
	public GameObject startTakeoffPanel;
	public GameObject pullUpPanel;
	public GameObject AltitudePanel;
	public GameObject TalkPanel;
	/// <summary>
	/// The time scale used between panels, so the tutorial plays at 70% speed.
	/// </summary>
	float realTime = 0.7f;
	public GameObject arrow0;
	public GameObject arrow1;
	public GameObject arrow2;
	public GameObject arrow3;

	void Awake(){
		instance = this;
		PlaneScript = airplane.GetComponent<plane> ();
		logicScript = GameObject.Find ("Main Camera").GetComponent<logicS> ();
		LoadingManager.instance.LoadingCanvasGroup.alpha = 0;
		Time.timeScale = 0;
	}
	void Start(){
		Dictionary<string, string> dict = new Dictionary<string, string> ();
		dict.Add ("tutorialStep", "1");
		AnalyticsManager.LogEvent ("tutorial", dict);
	}
	public bool TutorialActive(){
		return (passengersLoaded == true && pullup == true && altitude == true && talk == true);
	}
	IEnumerator  StartArrow(GameObject arrow){
		arrow.SetActive (true);
		// WaitForSeconds uses scaled time. At realTime 0.7, four scaled seconds last about 5.7
		// real seconds. If OpenNext freezes time first, the arrow stays visible until play
		// resumes.
		yield return new WaitForSeconds (4);
		arrow.SetActive (false);
	}
	public void ClosePanel(GameObject obj){
		// Only these panel names get an arrow. Any other panel is just hidden and play resumes.
		if (obj.name == "StartTakeoff") {
			StartCoroutine (StartArrow (arrow0 ));
		}
		if (obj.name == "PullUp") {
			StartCoroutine (StartArrow (arrow1));
		}
		if (obj.name == "Gears") {
			StartCoroutine (StartArrow (arrow2));
		}
		if (obj.name == "TalkToPassengers") {
			StartCoroutine (StartArrow (arrow3));
		}
		obj.SetActive (false);
		Time.timeScale = realTime;
	}
	public void OpenNext(GameObject next){
		// Pausing before activation freezes the plane while the player reads. Update keeps running
		// at time scale 0, but no physics-driven milestone can advance.
		Time.timeScale = 0;
		next.SetActive (true);
		Dictionary<string, string> dict = new Dictionary<string, string> ();
		// Only these four names log a step here. The panels opened from Update log steps 4, 6, 8
		// and 11 themselves, Start logs 1 and finish logs 13.
		switch (next.name) {
		case "TakeOff":
			dict.Add ("tutorialStep", "2");
			AnalyticsManager.LogEvent ("tutorial", dict);
			break;
		case "LoadPassangers":
			dict.Add ("tutorialStep", "3");
			AnalyticsManager.LogEvent ("tutorial", dict);
			break;
		case "OverSpeed":
			dict.Add ("tutorialStep", "5");
			AnalyticsManager.LogEvent ("tutorial", dict);
			break;
		case "Gears":
			dict.Add ("tutorialStep", "9");
			AnalyticsManager.LogEvent ("tutorial", dict);
			break;
		}
	}
	public void SkipButton(){
		PlayerPrefs.SetInt ("takeofftutorial", 1);
		PlayerPrefs.SetInt ("landingtutorial", 1);

		// Time.timeScale is global and survives scene loads, so it must be restored to 1 or the
		// map would load frozen.
		Time.timeScale = 1;
		LoadingManager.instance.StartLoad ("map");
	}
	public void OkButton(){
		Time.timeScale = 1;
		// The landing tutorial reads its level parameters from PlayerPrefs, so they are written
		// here before loading it. Once the landing tutorial is marked done, the player goes
		// straight to the map.
		if (PlayerPrefs.GetInt ("landingtutorial", 0) != 1) {
			PlayerPrefs.SetInt ("continueprice", 10);
			PlayerPrefs.SetInt ("minmoney", 75);
			PlayerPrefs.SetFloat ("divide", 4);
			PlayerPrefs.SetFloat ("finalhight", 0.39f);
			PlayerPrefs.SetFloat ("gearsmoke", 2.5f);
			PlayerPrefs.SetFloat ("minspeed", 695);
			PlayerPrefs.SetFloat ("maxspeed", 1580);

			PlayerPrefs.SetInt ("passnum", 0);

			PlayerPrefs.SetFloat ("readytodec", 5288);

			PlayerPrefs.SetFloat ("radio1start", 1000);
			PlayerPrefs.SetFloat ("radio1end", 1500);
			PlayerPrefs.SetFloat ("radio2start", 6000);
			PlayerPrefs.SetFloat ("radio2end", 6300);

			PlayerPrefs.SetInt ("sickAfterRadio", 30);

			PlayerPrefs.SetInt ("great", 0);
			PlayerPrefs.SetInt ("ok", 0);

			PlayerPrefs.SetFloat ("flightTime", 0);

			PlayerPrefs.SetInt ("moneyMulti", 0);

			PlayerPrefs.SetFloat ("foodStart", 2000);
			PlayerPrefs.SetFloat ("foodend", 3000);

			PlayerPrefs.SetInt ("sicknum", 4);

			PlayerPrefs.SetFloat ("startrunway", 6487);
			PlayerPrefs.SetFloat ("endrunway", 7027);

			// turbnum is 1, and only the first turbulence window gets non-zero bounds.
			PlayerPrefs.SetInt ("turbnum", 1);

			PlayerPrefs.SetFloat ("turb1start", 3400);
			PlayerPrefs.SetFloat ("turb1end", 3401);
			PlayerPrefs.SetFloat ("turb2start", 0);
			PlayerPrefs.SetFloat ("turb2end", 0);
			PlayerPrefs.SetFloat ("turb3start", 0);
			PlayerPrefs.SetFloat ("turb3end", 0);
			PlayerPrefs.SetFloat ("turb4start", 0);
			PlayerPrefs.SetFloat ("turb4end", 0);

			PlayerPrefs.SetFloat ("speed", 2500);
			PlayerPrefs.SetFloat ("fueldis", 3515);
			PlayerPrefs.SetFloat ("soundpitch", 0.005f);
			PlayerPrefs.SetInt ("speedadd", 5);

			PlayerPrefs.SetFloat ("speedmove", 8);
			PlayerPrefs.SetFloat ("backstartmove", 6088);

			PlayerPrefs.SetFloat ("backgroundlim", 8.3f);
			PlayerPrefs.SetFloat ("foregroundlim", 8.3f);

			PlayerPrefs.SetFloat ("citymove", 23);

			PlayerPrefs.SetString ("whatlevel", "tutorialLanding");
			PlayerPrefs.SetString ("nameForStars", "tutorialLanding");
			LoadingManager.instance.StartLoad ("tutorialLanding");
		} else {
			LoadingManager.instance.StartLoad ("map");
		}
	}
	public void startFinish(){
		StartCoroutine (finish ());
	}
	IEnumerator finish(){
		// The wait is in scaled time, so 10 seconds at realTime 0.7 is about 14 real seconds. If
		// the plane has crashed by then, nothing is recorded and takeofftutorial stays unset.
		yield return new WaitForSeconds (10);
		if (!PlaneScript.crush) {
			PlayerPrefs.SetInt ("takeofftutorial", 1);
			// Making the body kinematic stops physics from moving the plane while FinishFunc runs.
			airplane.GetComponent<Rigidbody> ().isKinematic = true;
			logicScript.source.PlayOneShot (logicScript.crowd1);
			logicScript.source.PlayOneShot (logicScript.crowd2);
			logicScript.FinishFunc ();
			Dictionary<string, string> dict = new Dictionary<string, string> ();
			dict.Add ("tutorialStep", "13");
			AnalyticsManager.LogEvent ("tutorial", dict);
		}
	}
	void Update () {
		// The checks are independent, so more than one milestone can fire in the same frame. Each
		// later OpenNext then shows a further panel on top.
		if (PlaneScript.throttleReady == true && passengersLoaded == false) {
			passengersLoaded = true;
			OpenNext (startTakeoffPanel);
			Dictionary<string, string> dict = new Dictionary<string, string> ();
			dict.Add ("tutorialStep", "4");
			AnalyticsManager.LogEvent ("tutorial", dict);
		}
		if (PlaneScript.speed > 750 && pullup == false) {
			pullup = true;
			OpenNext (pullUpPanel);
			Dictionary<string, string> dict = new Dictionary<string, string> ();
			dict.Add ("tutorialStep", "6");
			AnalyticsManager.LogEvent ("tutorial", dict);
		}
		if(PlaneScript.takeoff == true && altitude == false) {
			altitude = true;
			OpenNext (AltitudePanel);
			Dictionary<string, string> dict = new Dictionary<string, string> ();
			dict.Add ("tutorialStep", "8");
			AnalyticsManager.LogEvent ("tutorial", dict);
		}
		if (PlaneScript.transform.position.x > 1000  && talk == false) {
			talk = true;
			OpenNext (TalkPanel);
			Dictionary<string, string> dict = new Dictionary<string, string> ();
			dict.Add ("tutorialStep", "11");
			AnalyticsManager.LogEvent ("tutorial", dict);
		}
	}
}
