using UnityEngine;

// The game's link to the platform's achievements and leaderboards (Game Center on a phone).
public class AchievementTracker {

	private bool authenticated = false;


	public void init() {
		authenticated = false;
	}

	public void authenticateUser() {
		Social.localUser.Authenticate(success => {
			authenticated = success;
		});
	}

	// Nothing is reported before the user is signed in.
	public void ReportAchievement(string id) {
		if (authenticated) {
			Social.ReportProgress(id, 100.0, success => {});
		}
	}

	public void reportScore(string board, int score) {
		if (authenticated) {
			Social.ReportScore(score, board, success => {});
		}
	}

}
