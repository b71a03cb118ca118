/*
 * Drives the map marker for one city, Russia, through taps that arrive as OnTouchDown messages.
 * The first tap on an empty route makes this city the origin and turns the marker green. It then
 * calls choose, which reads a saved route flag for each other city and either adds that city's
 * button to the destination list or greys out its marker. A later tap, while another city is the
 * origin and this marker is not disabled, makes it the destination: it turns orange, draws the
 * line and shows the cost. Clear returns the marker to its idle state.
 */
using UnityEngine;
using UnityEngine.UI;

public class russiaTouch : MonoBehaviour {
    /// <summary>
    /// Set in Awake so other city scripts can reach this marker, for example usaTouch.choose when
    /// it disables it; it holds whichever instance ran Awake last.
    /// </summary>
    public static russiaTouch instance;
    private mapLogic map;
    /// <summary>
    /// Marker visuals: red is idle, green is the origin, orange is the destination, and disabled
    /// replaces red when no route from the current origin is unlocked.
    /// </summary>
    public GameObject red;
    public GameObject green;
    public GameObject orange;
    public GameObject disabled;
    private bool pressed = false;
	/// <summary>
	/// Set by another city's choose when the route to the chosen origin is locked; while it is
	/// true, a tap cannot make this city the destination, and only Clear sets it back to false.
	/// </summary>
	public bool isDisabled;

    public AudioClip click;
    
    void Awake() {
        instance = this;
    }

    // Use this for initialization
    void Start() {
        map = GameObject.Find("Main Camera").GetComponent<mapLogic>();
        red.SetActive(true);
        green.SetActive(false);
        orange.SetActive(false);
    }

    /// <summary>
    /// Hides every route line in the map's lines array.
    /// </summary>
    private void DeChoose() {
        for (int i = 0; i < map.lines.Length; i++) {
            map.lines[i].SetActive(false);
        }
    }

    /// <summary>
    /// Each preference key names a pair of cities, and only the value 1 counts as unlocked; a
    /// missing key reads as 0 and locks the route. The same key is read by the partner city, so
    /// usaTouch also checks "usarussia". citybutton indices follow a fixed city order (brazil 0,
    /// china 1, france 2, israel 3, japan 4, russia 5, dubai 6, usa 7).
    /// </summary>
    private void choose() {
        if (PlayerPrefs.GetInt("francerussia", 0) != 1) {
            franceTouch.instance.red.SetActive(false);
            franceTouch.instance.disabled.SetActive(true);
            franceTouch.instance.isDisabled = true;
        }
        else
            NewRouteSelectManager.instance.destinationAvilable.Add(NewRouteSelectManager.instance.citybutton[2]);
        if (PlayerPrefs.GetInt("israelrussia", 0) != 1) {
            israelTouch.instance.red.SetActive(false);
            israelTouch.instance.disabled.SetActive(true);
            israelTouch.instance.isDisabled = true;
        }
        else
            NewRouteSelectManager.instance.destinationAvilable.Add(NewRouteSelectManager.instance.citybutton[3]);
        if (PlayerPrefs.GetInt("russiadubai", 0) != 1) {
            dubaiTouch.instance.red.SetActive(false);
            dubaiTouch.instance.disabled.SetActive(true);
            dubaiTouch.instance.isDisabled = true;
        }
        else
            NewRouteSelectManager.instance.destinationAvilable.Add(NewRouteSelectManager.instance.citybutton[6]);
        if (PlayerPrefs.GetInt("russiachina", 0) != 1) {
            chinaTouch.instance.red.SetActive(false);
            chinaTouch.instance.disabled.SetActive(true);
            chinaTouch.instance.isDisabled = true;
        }
        else
            NewRouteSelectManager.instance.destinationAvilable.Add(NewRouteSelectManager.instance.citybutton[1]);
        if (PlayerPrefs.GetInt("russiajapan", 0) != 1) {
            japanTouch.instance.red.SetActive(false);
            japanTouch.instance.disabled.SetActive(true);
            japanTouch.instance.isDisabled = true;
        }
        else
            NewRouteSelectManager.instance.destinationAvilable.Add(NewRouteSelectManager.instance.citybutton[4]);
        if (PlayerPrefs.GetInt("usarussia", 0) != 1) {
            usaTouch.instance.red.SetActive(false);
            usaTouch.instance.disabled.SetActive(true);
            usaTouch.instance.isDisabled = true;
        }
        else
            NewRouteSelectManager.instance.destinationAvilable.Add(NewRouteSelectManager.instance.citybutton[7]);
        if (PlayerPrefs.GetInt("brazilrussia", 0) != 1) {
            brazilTouch.instance.red.SetActive(false);
            brazilTouch.instance.disabled.SetActive(true);
            brazilTouch.instance.isDisabled = true;
        }
        else
            NewRouteSelectManager.instance.destinationAvilable.Add(NewRouteSelectManager.instance.citybutton[0]);
    }

    /// <summary>
    /// touchInput sends this message when a touch begins on an object named "russia"; every branch
    /// is ignored while a window is open or the map is loading.
    /// </summary>
    private void OnTouchDown() {
        if (!map.windowOpen && !map.loading) {
            AudioSource.PlayClipAtPoint(click, transform.position);
            // Origin branch: only taken when no city is selected yet and the tutorial is finished.
            // pressCount goes from 0 to 1 here.
            if (map.pressCount == 0 && map.tutorialFinish) {
                map.city1 = "russia";
                NewRouteSelectManager.instance.originCityNameTxt.text = "Russia";                
                NewRouteSelectManager.instance.cityButton1 = gameObject;
                NewRouteSelectManager.instance.DisableOriginButton();
                NewRouteSelectManager.instance.ChangeOriginSprite(5);
                NewRouteSelectManager.instance.originSelected = true;
                NewRouteSelectManager.instance.EnableDestinationButton();
                red.SetActive(false);
                orange.SetActive(false);
                green.SetActive(true);
                map.pressCount++;
                // Fixed fraction of the screen width; for example, a 1920-pixel-wide screen gives
                // 729.6.
                map.city1Pos = Screen.width * 0.38f;
                pressed = true;
                map.origin = transform;
                choose();
                NewRouteSelectManager.instance.Cancel();
            }
            // city1 was just set to "russia" above, so this destination branch cannot also run on
            // the same tap that chose the origin.
            if (map.pressCount != 0 && map.city1 != "russia" && !isDisabled) {
                red.SetActive(false);
                orange.SetActive(true);
                green.SetActive(false);
                // The first destination tap raises pressCount from 1 to 2. With a destination
                // already chosen, pressCount stays 2 and ClearCity2 runs first, so the new city
                // replaces the old destination.
                if (map.pressCount < 2)
                    map.pressCount++;
                else
                    mapLogic.instance.ClearCity2();
                map.city2 = "russia";
                NewRouteSelectManager.instance.destinationCityNameTxt.text = "Russia";
                NewRouteSelectManager.instance.cityButton2 = gameObject;
                NewRouteSelectManager.instance.DisableDestinationButton(false);
                NewRouteSelectManager.instance.ChangeDestinationSprite(5);
                NewRouteSelectManager.instance.destinationSelected = true;
                pressed = true;
                map.destenation = transform;
                map.DrawLine();
                map.FlightCostText.text = map.ChargeForFlight().ToString();
                NewRouteSelectManager.instance.flyButton.interactable = true;
                NewRouteSelectManager.instance.Cancel();
            }
        }
    }

    void OnTouchUp() {
    }

    /// <summary>
    /// Resets the marker to red only, hides the disabled overlay and re-enables it as a
    /// destination; it does not touch the map's selection state.
    /// </summary>
    public void Clear() {
        isDisabled = false;
        red.SetActive(true);
        orange.SetActive(false);
        green.SetActive(false);
        disabled.SetActive(false);
        pressed = false;
    }

    // Update is called once per frame
    void Update() {

    }
}
