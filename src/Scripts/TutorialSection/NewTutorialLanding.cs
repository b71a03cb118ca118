/*
 * Runs the landing tutorial as a chain of nine pausing popups. Start, one frame late, places the
 * plane in the air with wheel colliders off and shows popup 1. StartSecond opens popup 2 five
 * seconds later, and Update opens popups 3 to 9 as the plane passes fixed x marks or the runway
 * start. Opening a popup sets Time.timeScale to 0, records currentPopup with currentWindow reset
 * to 0, and logs its tutorial step. The Next, Back, Done and OpenHelp handlers page through, close
 * or reopen the popup named by currentPopup, and OkButton ends the tutorial.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

public class NewTutorialLanding : MonoBehaviour {

public static NewTutorialLanding instacne;
public GameObject Popup1;
public GameObject[] popUp1Windows;
public GameObject Popup2;
public GameObject[] popUp2Windows;
bool popup2Active;
public GameObject Popup3;
public GameObject[] popUp3Windows;
/// <summary>
/// popup3Active to popup9Active are set when Update opens their popup and never cleared here, so
/// each of those opens only once.
/// </summary>
bool popup3Active;
public GameObject Popup4;
public GameObject[] popUp4Windows;
bool popup4Active;
public GameObject Popup5;
public GameObject[] popUp5Windows;
bool popup5Active;
public GameObject Popup6;
public GameObject[] popUp6Windows;
bool popup6Active;
public GameObject Popup7;
public GameObject[] popUp7Windows;
bool popup7Active;
public GameObject Popup8;
public GameObject[] popUp8Windows;
bool popup8Active;
public GameObject Popup9;
public GameObject[] popUp9Windows;
bool popup9Active;
/// <summary>
/// Popup that NextSection, BackSection and OpenHelp act on; outside 1 to 9 their switches match no
/// case.
/// </summary>
int currentPopup = 1;
/// <summary>
/// Index of the window now shown in the current popup's window array; reset to 0 whenever a new
/// popup opens.
/// </summary>
int currentWindow;

[SerializeField]
Image gearsButton;
[SerializeField]
Image gearsButtonToDisable;
[SerializeField]
AudioClip gearsSound;
[SerializeField]
GameObject wheelF;
[SerializeField]
GameObject wheelR;
[SerializeField]
GameObject wheelL;
[SerializeField]
GameObject wheelFCol;
[SerializeField]
GameObject wheelRCol;
[SerializeField]
GameObject wheelLCol;
[SerializeField]
GameObject helpButton;

	void Awake(){
		instacne = this;
	}


	// Use this for initialization
	void Start () {
		StartCoroutine (StartStart());
	}

	IEnumerator StartStart(){
		// Waiting to the end of the first frame lets every object's Start run before
		// plane.instance is adjusted.
		yield return new WaitForEndOfFrame ();
		if (LoadingManager.instance != null) {
			LoadingManager.instance.LoadingCanvasGroup.alpha = 0;
		}
		plane.instance.throttleReady = true;
		plane.instance.speed = plane.instance.maxspeed*0.75f;
		plane.instance.throttle.value = 0.75f;
		plane.instance.GetComponent<AudioSource> ().pitch = 1.7f;
		plane.instance.GetComponent<AudioSource> ().dopplerLevel = 0;
		plane.instance.transform.eulerAngles = new Vector3 (0,0,3f);
		// Starts the approach at x 4900, height 40, short of the 5200 mark where Update opens
		// popup 3.
		plane.instance.transform.position = new Vector3 (4900,40,0.401619f);
		plane.instance.firsttimemove=false;
		// Ground colliders stay off and gearsDown is set while the gear button is shown;
		// GearsButton turns the wheels and their colliders on.
		wheelRCol.SetActive (false);
		wheelLCol.SetActive (false);
		wheelFCol.SetActive (false);
		gearsButtonToDisable.gameObject.SetActive (false);
		gearsButton.gameObject.SetActive (true);
		plane.instance.gearsDown = true;
		Time.timeScale = 0;
		Popup1.SetActive (true);
		Dictionary<string,string> dic = new Dictionary<string,string> ();
		dic.Add ("tutorialStep", "12");
		AnalyticsManager.LogEvent ("tutorial", dic);
	}

	public void GearsButton(){
		gearsButton.gameObject.SetActive (false);
		plane.instance.source.PlayOneShot (gearsSound);
		wheelF.SetActive (true);
		wheelR.SetActive (true);
		wheelL.SetActive (true);
		wheelRCol.SetActive (true);
		wheelLCol.SetActive (true);
		wheelFCol.SetActive (true);
	}

	public void StartSecond(){
		StartCoroutine (Second ());
	}

	IEnumerator Second(){
		// WaitForSeconds runs on scaled time, so the five seconds only count while Time.timeScale
		// is above 0, e.g. after Done resumes at 0.8.
		yield return new WaitForSeconds (5f);
		Time.timeScale = 0;
		currentPopup = 2;
		currentWindow = 0;
		popup2Active = true;
		Popup2.SetActive (true);
		Dictionary<string,string> dic = new Dictionary<string,string> ();
		dic.Add ("tutorialStep", "13");
		AnalyticsManager.LogEvent ("tutorial", dic);
	}


	/// <summary>
	/// Hides window currentWindow of the current popup, advances the index and shows next, which
	/// must be the following window for the index to stay in step; e.g. on popup 3 at window 0 it
	/// hides popUp3Windows[0] and leaves currentWindow at 1.
	/// </summary>
	public void NextSection(GameObject next){
		switch (currentPopup) {
		case 1:
			popUp1Windows [currentWindow].SetActive (false);
			break;
		case 2:
			popUp2Windows [currentWindow].SetActive (false);
			break;
		case 3:
			popUp3Windows [currentWindow].SetActive (false);
			break;
		case 4:
			popUp4Windows [currentWindow].SetActive (false);
			break;
		case 5:
			popUp5Windows [currentWindow].SetActive (false);
			break;
		case 6:
			popUp6Windows [currentWindow].SetActive (false);
			break;
		case 7:
			popUp7Windows [currentWindow].SetActive (false);
			break;
		case 8:
			popUp8Windows [currentWindow].SetActive (false);
			break;
		case 9:
			popUp9Windows [currentWindow].SetActive (false);
			break;
		}
		currentWindow++;
		next.SetActive (true);
	}

	/// <summary>
	/// Same as NextSection but steps currentWindow back by one, so next should be the previous
	/// window.
	/// </summary>
	public void BackSection(GameObject next){
		switch (currentPopup) {
		case 1:
			popUp1Windows [currentWindow].SetActive (false);
			break;
		case 2:
			popUp2Windows [currentWindow].SetActive (false);
			break;
		case 3:
			popUp3Windows [currentWindow].SetActive (false);
			break;
		case 4:
			popUp4Windows [currentWindow].SetActive (false);
			break;
		case 5:
			popUp5Windows [currentWindow].SetActive (false);
			break;
		case 6:
			popUp6Windows [currentWindow].SetActive (false);
			break;
		case 7:
			popUp7Windows [currentWindow].SetActive (false);
			break;
		case 8:
			popUp8Windows [currentWindow].SetActive (false);
			break;
		case 9:
			popUp9Windows [currentWindow].SetActive (false);
			break;
		}
		currentWindow--;
		next.SetActive (true);
	}

	/// <summary>
	/// Resumes at 0.8 rather than full speed and hides the given popup, leaving currentPopup so
	/// OpenHelp can reopen it.
	/// </summary>
	public void Done(GameObject popup){
		Time.timeScale = 0.8f;
		popup.SetActive (false);
	}

	public void OpenHelp(){
		Time.timeScale = 0;
		switch (currentPopup) {
		case 1:
			Popup1.SetActive (true);
			break;
		case 2:
			Popup2.SetActive (true);
			break;
		case 3:
			Popup3.SetActive (true);
			break;
		case 4:
			Popup4.SetActive (true);
			break;
		case 5:
			Popup5.SetActive (true);
			break;
		case 6:
			Popup6.SetActive (true);
			break;
		case 7:
			Popup7.SetActive (true);
			break;
		case 8:
			Popup8.SetActive (true);
			break;
		case 9:
			Popup9.SetActive (true);
			break;
		}
	}

	public void EnableHelp(){
		helpButton.SetActive (true);
	}

	/// <summary>
	/// Restores normal time, stores landingtutorial as 1 in PlayerPrefs and asks LoadingManager to
	/// load map.
	/// </summary>
	public void OkButton(){
		Dictionary<string,string> dic = new Dictionary<string,string> ();
		dic.Add ("tutorialStep", "21");
		AnalyticsManager.LogEvent ("tutorial", dic);
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("landingtutorial", 1);
		LoadingManager.instance.StartLoad ("map");
	}


	// Update is called once per frame
	void Update () {
		// These checks run in order every frame, even while paused, so marks passed in one frame
		// leave currentPopup at the later one.
		if(plane.instance.transform.position.x > 5200 && !popup3Active){
			helpButton.SetActive (false);
			Time.timeScale = 0;
			popup3Active = true;
			currentPopup = 3;
			currentWindow = 0;
			Popup3.SetActive (true);
			Dictionary<string,string> dic = new Dictionary<string,string> ();
			dic.Add ("tutorialStep", "14");
			AnalyticsManager.LogEvent ("tutorial", dic);
		}
		if(plane.instance.transform.position.x > 5600 && !popup4Active){
			Time.timeScale = 0;
			popup4Active = true;
			currentPopup = 4;
			currentWindow = 0;
			Popup4.SetActive (true);
			Dictionary<string,string> dic = new Dictionary<string,string> ();
			dic.Add ("tutorialStep", "15");
			AnalyticsManager.LogEvent ("tutorial", dic);
		}
		if(plane.instance.transform.position.x > 5800 && !popup5Active){
			Time.timeScale = 0;
			popup5Active = true;
			currentPopup = 5;
			currentWindow = 0;
			Popup5.SetActive (true);		
			Dictionary<string,string> dic = new Dictionary<string,string> ();
			dic.Add ("tutorialStep", "16");
			AnalyticsManager.LogEvent ("tutorial", dic);
		}
		if(plane.instance.transform.position.x > 6000 && !popup6Active){
			Time.timeScale = 0;
			popup6Active = true;
			currentPopup = 6;
			currentWindow = 0;
			Popup6.SetActive (true);		
			Dictionary<string,string> dic = new Dictionary<string,string> ();
			dic.Add ("tutorialStep", "17");
			AnalyticsManager.LogEvent ("tutorial", dic);
		}
		if(plane.instance.transform.position.x > 6300 && !popup7Active){
			Time.timeScale = 0;
			popup7Active = true;
			currentPopup = 7;
			currentWindow = 0;
			Popup7.SetActive (true);
			Dictionary<string,string> dic = new Dictionary<string,string> ();
			dic.Add ("tutorialStep", "18");
			AnalyticsManager.LogEvent ("tutorial", dic);
		}
		// Popups 8 and 9 share the runway and not-takeoff condition; if speed is already under 400
		// when the runway start is passed, both open in the same frame and currentPopup ends at 9.
		if(plane.instance.transform.position.x >plane.instance.startrunway && !plane.instance.takeoff && !popup8Active){
			Time.timeScale = 0;
			popup8Active = true;
			currentPopup = 8;
			currentWindow = 0;
			Popup8.SetActive (true);
			Dictionary<string,string> dic = new Dictionary<string,string> ();
			dic.Add ("tutorialStep", "19");
			AnalyticsManager.LogEvent ("tutorial", dic);
		}
		if(plane.instance.transform.position.x > plane.instance.startrunway && !plane.instance.takeoff && plane.instance.speed<400 && !popup9Active){
			Time.timeScale = 0;
			popup9Active = true;
			currentPopup = 9;
			currentWindow = 0;
			Popup9.SetActive (true);
			Dictionary<string,string> dic = new Dictionary<string,string> ();
			dic.Add ("tutorialStep", "20");
			AnalyticsManager.LogEvent ("tutorial", dic);
		}
	}
}
