/*
 * Guides the map tutorial by reading the "chinajapan" preference each frame. While it is 0, the
 * player sees the first popup and two finger markers, and every button but indices 0 and 7 is
 * disabled. Once it becomes 1, the second popup opens, and fingers point at the next city to pick
 * based on mapLogic's city1 and city2 until both cities are chosen. NextSection and BackSection
 * step through the windows of whichever popup currentPopup names. fingers needs at least seven
 * entries and firstStageButtons at least eight.
 */
using UnityEngine;
using UnityEngine.UI;

public class mapTutorial : MonoBehaviour {

	public GameObject[] fingers;
	public Button[] firstStageButtons;
	bool notActiveButtons;
	bool chinaJapanBought;
	mapLogic map;

	public GameObject Popup1;
	public GameObject[] popUp1Windows;
	bool popup1Active;

	public GameObject Popup2;
	public GameObject[] popUp2Windows;
	bool popup2Active;

	public int currentWindow;
	/// <summary>
	/// Selects which window array NextSection and BackSection hide from; starts at 1 for the first
	/// popup.
	/// </summary>
	int currentPopup = 1;

	void Start () {
		map = GameObject.Find ("Main Camera").GetComponent<mapLogic> ();
		if (PlayerPrefs.GetInt ("chinajapan") == 0) {
			// Before the purchase, the balance is set to exactly the first route's cost on every
			// scene start.
			PlayerPrefs.SetInt ("money", DataBaseXML.instane.structToUse[0].routeCost);
		}
	}
	public void NextSection(GameObject next){
		switch (currentPopup) {
		case 1:
			// currentWindow is not bounds-checked. The caller must pass the window that matches
			// the new index.
			popUp1Windows [currentWindow].SetActive (false);
			break;
		case 2:
			popUp2Windows [currentWindow].SetActive (false);
			break;
		}
		currentWindow ++;
		next.SetActive (true);
	}
	public void BackSection(GameObject next){
		switch (currentPopup) {
		case 1:
			popUp1Windows [currentWindow].SetActive (false);
			break;
		case 2:
			popUp2Windows [currentWindow].SetActive (false);
			break;
		}
		currentWindow --;
		next.SetActive (true);
	}
	public void Done(GameObject popup){
		Debug.Log ("done");
		popup.SetActive (false);
	}
	void Update () {
		if (PlayerPrefs.GetInt ("chinajapan") == 0) {
			if (popup1Active == false) {
				popup1Active = true;
				Popup1.SetActive (true);
			}
			fingers [0].SetActive (true);
			fingers [1].SetActive (true);
			if (notActiveButtons == false) {
				// The loop starts at 1, so button 0 stays interactable, and button 7 is re-enabled
				// right after. notActiveButtons makes this happen once rather than every frame.
				for (int i = 1; i < firstStageButtons.Length; i++) {
					firstStageButtons [i].interactable = false;
				}
				firstStageButtons [7].interactable = true;
				notActiveButtons = true;
			}
		} else {
			fingers [0].SetActive (false);
			fingers [1].SetActive (false);
			fingers [3].SetActive (false);
			fingers [4].SetActive (false);
				
			if (popup2Active == false) {
				popup2Active = true;
				// Switching to the second popup resets the window index and array, so the section
				// buttons now act on popUp2Windows.
				currentWindow = 0;
				currentPopup = 2;
				Popup2.SetActive (true);
			}
		}
		// The finger blocks run in order, and later ones override earlier ones in the same frame.
		// For example, city1 "japan" with city2 "china" passes this check and lights finger 2,
		// which the last block then hides.
		if (PlayerPrefs.GetInt ("chinajapan") == 1 && map.city1 != "china") {
			fingers [2].SetActive (true);
			fingers [5].SetActive (true);
			chinaJapanBought = true;
			// Re-enables the buttons disabled before the purchase, once, guarded by
			// notActiveButtons.
			if (notActiveButtons == true && chinaJapanBought == true) {
				for (int i = 1; i < firstStageButtons.Length; i++) {
					firstStageButtons [i].interactable = true;
				}
				notActiveButtons = false;
			}
		} else {
			fingers [2].SetActive (false);
			fingers [5].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("chinajapan") == 1 && map.city1 == "china" && map.city2 != "japan") {
			fingers [3].SetActive (true);
			fingers [6].SetActive (true);
		} else {
			fingers [3].SetActive (false);
			fingers [6].SetActive (false);
		}
		// The pair counts in either order: china then japan, or japan then china.
		if (PlayerPrefs.GetInt ("chinajapan") == 1 && (map.city1 == "china" && map.city2 == "japan" || map.city1 == "japan" && map.city2 == "china")) {
			fingers [2].SetActive (false);
			fingers [3].SetActive (false);
			fingers [6].SetActive (false);
			fingers [4].SetActive (true);
		} else {
			fingers [4].SetActive (false);
		}
	}
}
