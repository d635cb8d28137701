using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the rewarded video ads.
/// </summary>
public class VideoAds : MonoBehaviour {

	// The ads service's id of this game.
	public static readonly string GAME_ID = "0000000";

	void Start () {

		Advertisement.Initialize (GAME_ID);
	}

	public bool ShowVideoAd () {

		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
			return true;
		}
		return false;
	}
}
