/*
 * Handles taps on the China map marker with the same origin-then-destination flow as the other
 * city handlers, using sprite and button index 1 for China. As origin, it reads one saved flag for
 * each China route pair. It then either disables the other city's marker or adds that city's
 * button to NewRouteSelectManager's available destinations. As destination, it replaces any
 * earlier destination, draws the route line, shows the flight cost and enables the fly button.
 * Selection state is kept in mapLogic and NewRouteSelectManager.
 */
using UnityEngine;

public class chinaTouch : MonoBehaviour {
	/// <summary>
	/// brazilTouch and dubaiTouch use this handle to disable China when they are the origin and no
	/// route exists.
	/// </summary>
	public static chinaTouch instance;
	mapLogic map;
	public GameObject red;
	public GameObject green;
	public GameObject orange;
	public GameObject disabled;
	bool pressed = false;
	/// <summary>
	/// True while the chosen origin has no saved route to China; it makes OnTouchDown ignore China
	/// as a destination.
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
	/// Deactivates every route line held by the map.
	/// </summary>
	void DeChoose(){
		for (int i = 0; i < map.lines.Length; i++) {
			map.lines [i].SetActive (false);
		}
	}
	/// <summary>
	/// Keys such as "dubaichina" and "brazilchina" are shared with those cities' handlers. A city
	/// is reachable only when its key equals exactly 1, and the citybutton indices used must match
	/// each city's own sprite index.
	/// </summary>
	void chooseChina(){
		
		if (PlayerPrefs.GetInt ("chinajapan", 0) != 1) {
			japanTouch.instance.red.SetActive (false);
			japanTouch.instance.disabled.SetActive (true);
			japanTouch.instance.isDisabled = true;
		} else
			NewRouteSelectManager.instance.destinationAvilable.Add (NewRouteSelectManager.instance.citybutton [4]);
		if (PlayerPrefs.GetInt ("russiachina", 0) != 1) {
			russiaTouch.instance.red.SetActive (false);
			russiaTouch.instance.disabled.SetActive (true);
			russiaTouch.instance.isDisabled = true;
		} else
			NewRouteSelectManager.instance.destinationAvilable.Add (NewRouteSelectManager.instance.citybutton [5]);
		if (PlayerPrefs.GetInt ("israelchina", 0) != 1) {
			israelTouch.instance.red.SetActive (false);
			israelTouch.instance.disabled.SetActive (true);
			israelTouch.instance.isDisabled = true;
		} else
			NewRouteSelectManager.instance.destinationAvilable.Add (NewRouteSelectManager.instance.citybutton [3]);
		if (PlayerPrefs.GetInt ("dubaichina", 0) != 1) {
			dubaiTouch.instance.red.SetActive (false);
			dubaiTouch.instance.disabled.SetActive (true);
			dubaiTouch.instance.isDisabled = true;
		} else
			NewRouteSelectManager.instance.destinationAvilable.Add (NewRouteSelectManager.instance.citybutton [6]);
		if (PlayerPrefs.GetInt ("francechina", 0) != 1) {
			franceTouch.instance.red.SetActive (false);
			franceTouch.instance.disabled.SetActive (true);
			franceTouch.instance.isDisabled = true;
		} else
			NewRouteSelectManager.instance.destinationAvilable.Add (NewRouteSelectManager.instance.citybutton [2]);
		if (PlayerPrefs.GetInt ("usachina", 0) != 1) {
			usaTouch.instance.red.SetActive (false);
			usaTouch.instance.disabled.SetActive (true);
			usaTouch.instance.isDisabled = true;
		} else
			NewRouteSelectManager.instance.destinationAvilable.Add (NewRouteSelectManager.instance.citybutton [7]);
		if (PlayerPrefs.GetInt ("brazilchina", 0) != 1) {
			brazilTouch.instance.red.SetActive (false);
			brazilTouch.instance.disabled.SetActive (true);
			brazilTouch.instance.isDisabled = true;
		} else
			NewRouteSelectManager.instance.destinationAvilable.Add (NewRouteSelectManager.instance.citybutton [0]);


	}
	void OnTouchDown(){
		if (!map.windowOpen && !map.loading) {
			AudioSource.PlayClipAtPoint (click, transform.position); 
			// Origin can be chosen only when nothing is selected yet and the tutorial has
			// finished.
			if (map.pressCount == 0 && map.tutorialFinish) {

				map.city1 = "china";
				NewRouteSelectManager.instance.originCityNameTxt.text = "China";
				NewRouteSelectManager.instance.cityButton1 = this.gameObject;
				NewRouteSelectManager.instance.DisableOriginButton ();
				// China uses slot 1 for its sprite, the same index other handlers use for China in
				// citybutton.
				NewRouteSelectManager.instance.ChangeOriginSprite (1);
				NewRouteSelectManager.instance.originSelected = true;
				NewRouteSelectManager.instance.EnableDestinationButton ();
				red.SetActive (false);
				orange.SetActive (false);
				green.SetActive (true);
				map.pressCount++;
				// Screen width times 0.35; for example, 1280 px gives 448.
				map.city1Pos = Screen.width*0.35f;
				pressed = true;
				map.origin = transform;
				chooseChina ();
				NewRouteSelectManager.instance.Cancel ();
			}
			// Runs in the same tap after the origin branch, but city1 was just set to "china", so
			// a first tap never also makes China the destination.
			if (map.pressCount != 0 && map.city1 != "china"  && !isDisabled) {
				red.SetActive (false);
				orange.SetActive (true);
				green.SetActive (false);
				// pressCount goes from 1 to 2 on the first destination; once it is 2, the old
				// destination is cleared before this one replaces it.
				if(map.pressCount < 2)
				map.pressCount++;
				else mapLogic.instance.ClearCity2 ();
				map.city2 = "china";
				NewRouteSelectManager.instance.destinationCityNameTxt.text = "China";
				NewRouteSelectManager.instance.cityButton2 = this.gameObject;
				NewRouteSelectManager.instance.DisableDestinationButton (false);
				NewRouteSelectManager.instance.ChangeDestinationSprite (1);
				NewRouteSelectManager.instance.destinationSelected = true;
				pressed = true;
				map.destenation = transform;
				map.DrawLine ();
				// Cost is recalculated by mapLogic after DrawLine, once both ends are set.
				map.FlightCostText.text = map.ChargeForFlight ().ToString ();
				NewRouteSelectManager.instance.flyButton.interactable = true;
				NewRouteSelectManager.instance.Cancel ();
			}
		}
	}
	void OnTouchUp(){
		
	}
	/// <summary>
	/// Undoes both the selected colours and any disabled state that chooseX methods set on this
	/// marker.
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
