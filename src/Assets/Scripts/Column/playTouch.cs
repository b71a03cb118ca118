/*
 * On a touch, loads the map once the takeofftutorial pref is 1. Otherwise it writes the takeoff
 * tutorial flight's settings into PlayerPrefs and loads tutorialTakeoff.
 */
using UnityEngine;

public class playTouch : MonoBehaviour {

	void OnTouchUp () {
	}

	void OnTouchDown () {
		// A missing key reads as 0, so a new player gets the tutorial.
		if (PlayerPrefs.GetInt ("takeofftutorial", 0) == 1) {
			LoadingManager.instance.StartLoad ("map");
		} else {
			// the takeoff tutorial's flight: the numbers its landing part also takes
			PlayerPrefs.SetInt ("continueprice", 10);
			// Every value is set on each visit, replacing what an earlier flight left in the same
			// keys.
			PlayerPrefs.SetInt ("minmoney", 75);
			PlayerPrefs.SetFloat ("divide", 4f);
			PlayerPrefs.SetFloat ("finalhight", 0.39f);
			PlayerPrefs.SetFloat ("gearsmoke", 2.5f);
			PlayerPrefs.SetFloat ("minspeed", 695f);
			PlayerPrefs.SetFloat ("maxspeed", 1580f);
			PlayerPrefs.SetInt ("passnum", 0);
			PlayerPrefs.SetFloat ("readytodec", 4900);
			PlayerPrefs.SetFloat ("radio1start", 1000);
			// The first radio window runs from 1000 to 1500 and the second from 5200 to 6300.
			PlayerPrefs.SetFloat ("radio1end", 1500);
			PlayerPrefs.SetFloat ("radio2start", 5200);
			PlayerPrefs.SetFloat ("radio2end", 6300);
			PlayerPrefs.SetInt ("sickAfterRadio", 30);
			PlayerPrefs.SetInt ("great", 0);
			PlayerPrefs.SetInt ("ok", 0);
			PlayerPrefs.SetFloat ("flightTime", 0);
			PlayerPrefs.SetFloat ("moneyMulti", 1);
			PlayerPrefs.SetFloat ("foodStart", 2000);
			PlayerPrefs.SetFloat ("foodend", 3000);
			PlayerPrefs.SetInt ("sicknum", 4);
			// The runway spans 6487 to 7027, which is 540 units.
			PlayerPrefs.SetFloat ("startrunway", 6487);
			PlayerPrefs.SetFloat ("endrunway", 7027);
			// turbnum is 0, and all four turbulence windows are zeroed as well.
			PlayerPrefs.SetInt ("turbnum", 0);
			PlayerPrefs.SetFloat ("turb1start", 0);
			PlayerPrefs.SetFloat ("turb1end", 0);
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
			// whatlevel and nameForStars both carry the scene name.
			PlayerPrefs.SetString ("whatlevel", "tutorialTakeoff");
			PlayerPrefs.SetString ("nameForStars", "tutorialTakeoff");
			// The load comes last, so the scene finds every value already written.
			LoadingManager.instance.StartLoad ("tutorialTakeoff");
		}
	}
}
