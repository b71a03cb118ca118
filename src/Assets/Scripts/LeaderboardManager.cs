using UnityEngine;

// Lives on "_LEADER": posts the player's flight hours to the leaderboard.
public class LeaderboardManager : MonoBehaviour {

	public const string LEADERBOARD_ID = "flight_hours";

	static LeaderboardManager current;

	void Awake () {
		if (current != null && current != this) {
			Destroy (gameObject);
			return;
		}
		current = this;
		DontDestroyOnLoad (gameObject);
	}

	public void OnPostScore (long score) {
		Social.ReportScore (score, LEADERBOARD_ID, (bool success) => {
			Debug.Log ("Leaderboard score " + score + " posted: " + success);
		});
	}
}
