/*
 * On a touch, shows the leaderboard, signing the local user in first when needed; a failed sign-in
 * is only logged.
 */
using UnityEngine;

public class leaderTouch : MonoBehaviour {

	void OnTouchUp () {
	}

	void OnTouchDown () {
		if (Social.localUser.authenticated) {
			Social.ShowLeaderboardUI ();
		} else {
			Social.localUser.Authenticate (success => {
				if (success) {
					Social.ShowLeaderboardUI ();
				} else {
					Debug.Log ("leaderboard: not signed in");
				}
			});
		}
	}
}
