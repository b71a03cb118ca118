using UnityEngine;

public class playTouch : MonoBehaviour {

	void OnTouchUp () {
	}

	void OnTouchDown () {
		if (PlayerPrefs.GetInt ("takeofftutorial", 0) == 1) {
			LoadingManager.instance.StartLoad ("map");
		} else {
			LoadingManager.instance.StartLoad ("tutorialTakeoff");
		}
	}
}
