/*
 * Handles taps on the Dubai marker of the route map. A first tap, after the tutorial and with
 * nothing selected, makes Dubai the origin. A later tap while another city is origin makes it the
 * destination. As origin, choose reads one saved pair flag for each other city, disabling
 * unreachable markers and listing reachable ones with NewRouteSelectManager. As destination, it
 * draws the route, prices the flight and enables flying. State is kept in mapLogic and
 * NewRouteSelectManager, and Clear returns this marker to idle.
 */
using UnityEngine;

public class dubaiTouch : MonoBehaviour {
	/// <summary>
	/// Used by brazilTouch and chinaTouch to disable Dubai when their route flag is not set.
	/// </summary>
	public static dubaiTouch instance;
	mapLogic map;
	public GameObject red;
	public GameObject green;
	public GameObject orange;
	public GameObject disabled;
	bool pressed = false;
	/// <summary>
	/// While true, taps on Dubai cannot make it the destination; only Clear resets it.
	/// </summary>
	public bool isDisabled;
	public AudioClip click;
	void Awake(){
		instance = this;

	}
	// Use this for initialization
	void Start () {
		map = GameObject.Find ("Main Camera").GetComponent<mapLogic> ();
		red.SetActive (true);
		green.SetActive (false);
		orange.SetActive (false);
	}
	/// <summary>
	/// Deactivates all route lines in mapLogic's lines array.
	/// </summary>
	void DeChoose(){
		for (int i = 0; i < map.lines.Length; i++) {
			map.lines [i].SetActive (false);
		}
	}
	/// <summary>
	/// Pair keys like "brazildubai" and "dubaichina" are also read by the other city's handler, so
	/// both sides must use the same spelling. A flag of 1 adds the city's citybutton entry, and
	/// anything else disables its marker.
	/// </summary>
	void choose(){
		if (PlayerPrefs.GetInt ("israeldubai", 0) != 1) {
			israelTouch.instance.red.SetActive (false);
			israelTouch.instance.disabled.SetActive (true);
			israelTouch.instance.isDisabled = true;
		} else
			NewRouteSelectManager.instance.destinationAvilable.Add (NewRouteSelectManager.instance.citybutton [3]);
		if (PlayerPrefs.GetInt ("russiadubai", 0) != 1) {
			russiaTouch.instance.red.SetActive (false);
			russiaTouch.instance.disabled.SetActive (true);
			russiaTouch.instance.isDisabled = true;
		} else
			NewRouteSelectManager.instance.destinationAvilable.Add (NewRouteSelectManager.instance.citybutton [5]);
		if (PlayerPrefs.GetInt ("francedubai", 0) != 1) {
			franceTouch.instance.red.SetActive (false);
			franceTouch.instance.disabled.SetActive (true);
			franceTouch.instance.isDisabled = true;
		} else
			NewRouteSelectManager.instance.destinationAvilable.Add (NewRouteSelectManager.instance.citybutton [2]);
		if (PlayerPrefs.GetInt ("dubaichina", 0) != 1) {
			chinaTouch.instance.red.SetActive (false);
			chinaTouch.instance.disabled.SetActive (true);
			chinaTouch.instance.isDisabled = true;
		} else
			NewRouteSelectManager.instance.destinationAvilable.Add (NewRouteSelectManager.instance.citybutton [1]);
		if (PlayerPrefs.GetInt ("dubaijapan", 0) != 1) {
			japanTouch.instance.red.SetActive (false);
			japanTouch.instance.disabled.SetActive (true);
			japanTouch.instance.isDisabled = true;
		} else
			NewRouteSelectManager.instance.destinationAvilable.Add (NewRouteSelectManager.instance.citybutton [4]);
		if (PlayerPrefs.GetInt ("usadubai", 0) != 1) {
			usaTouch.instance.red.SetActive (false);
			usaTouch.instance.disabled.SetActive (true);
			usaTouch.instance.isDisabled = true;
		} else
			NewRouteSelectManager.instance.destinationAvilable.Add (NewRouteSelectManager.instance.citybutton [7]);
		if (PlayerPrefs.GetInt ("brazildubai", 0) != 1) {
			brazilTouch.instance.red.SetActive (false);
			brazilTouch.instance.disabled.SetActive (true);
			brazilTouch.instance.isDisabled = true;
		} else
			NewRouteSelectManager.instance.destinationAvilable.Add (NewRouteSelectManager.instance.citybutton [0]);
	}
	void OnTouchUp(){
		
	}

	void OnTouchDown(){
		if (!map.windowOpen && !map.loading) {
			AudioSource.PlayClipAtPoint (click, transform.position); 
			// Both conditions must hold; before the tutorial ends, a tap only plays the click
			// sound here.
			if (map.pressCount == 0 && map.tutorialFinish) {

				map.city1 = "dubai";
				NewRouteSelectManager.instance.originCityNameTxt.text = "Dubai";
				NewRouteSelectManager.instance.cityButton1 = this.gameObject;
				NewRouteSelectManager.instance.DisableOriginButton ();
				// Index 6 matches Dubai's citybutton slot in the other handlers.
				NewRouteSelectManager.instance.ChangeOriginSprite (6);
				NewRouteSelectManager.instance.originSelected = true;
				NewRouteSelectManager.instance.EnableDestinationButton ();
				red.SetActive (false);
				orange.SetActive (false);
				green.SetActive (true);
				map.pressCount++;
				// Same fixed fraction for every city; a 1080 px width gives 378.
				map.city1Pos = Screen.width*0.35f;
				pressed = true;
				map.origin = transform;
				choose ();
				NewRouteSelectManager.instance.Cancel ();
			}
			// Skipped on the tap that just made Dubai the origin, because city1 now equals
			// "dubai".
			if (map.pressCount != 0 && map.city1 != "dubai"  && !isDisabled) {
				red.SetActive (false);
				orange.SetActive (true);
				green.SetActive (false);
				// On the first destination pressCount becomes 2; any later destination tap calls
				// ClearCity2 first, so only one destination exists at a time.
				if(map.pressCount < 2)
				map.pressCount++;
				else mapLogic.instance.ClearCity2 ();
				map.city2 = "dubai";
				NewRouteSelectManager.instance.destinationCityNameTxt.text = "Dubai";
				NewRouteSelectManager.instance.cityButton2 = this.gameObject;
				NewRouteSelectManager.instance.DisableDestinationButton (false);
				NewRouteSelectManager.instance.ChangeDestinationSprite (6);
				NewRouteSelectManager.instance.destinationSelected = true;
				pressed = true;
				map.destenation = transform;
				map.DrawLine ();
				// ChargeForFlight is read after DrawLine has set the destination transform.
				map.FlightCostText.text = map.ChargeForFlight ().ToString ();
				NewRouteSelectManager.instance.flyButton.interactable = true;
				NewRouteSelectManager.instance.Cancel ();
			}
		}
	}
	/// <summary>
	/// Clears the disabled flag and colours so Dubai is idle and selectable again.
	/// </summary>
	public void Clear(){
		isDisabled = false;
		red.SetActive (true);
		orange.SetActive (false);
		green.SetActive (false);
		disabled.SetActive (false);
		pressed = false;
	}
	// Update is called once per frame
	void Update () {
	}
}
