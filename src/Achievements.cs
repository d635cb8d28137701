using GooglePlayGames;
using UnityEngine;

/// <summary>
/// Signs the player in to Google Play Games and reports and shows the leaderboards while signed in.
/// </summary>
public class Achievements : MonoBehaviour {

	public void LoginOrSignOut () {

		if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
			PlayGamesPlatform.Instance.SignOut ();
		} else {
			PlayGamesPlatform.Instance.Authenticate ((bool success) => { });
		}
	}

	public void ReportScore (long score, string leaderboardId) {

		if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
			PlayGamesPlatform.Instance.ReportScore (score, leaderboardId, (bool success) => { });
		}
	}

	public void ShowLeaderboard (string leaderboardId) {

		if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
			PlayGamesPlatform.Instance.ShowLeaderboardUI (leaderboardId);
		}
	}
}
