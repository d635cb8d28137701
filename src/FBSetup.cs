using System;
using Facebook.Unity;
using UnityEngine;

/// <summary>
/// Opens the share dialog with the game's store page and pays the share prize once it is posted.
/// </summary>
public class FBSetup : MonoBehaviour {

	void Awake () {

		if (!FB.IsInitialized) {
			FB.Init ();
		}
	}

	public void OpenShareDialog (string message) {

		FB.ShareLink (new Uri (MainPrefs.URL_RATE), string.Empty, message, null, ShareCallback);
	}

	void ShareCallback (IShareResult result) {

		if (!result.Cancelled && string.IsNullOrEmpty (result.Error)) {
			GetComponent<Main> ().GetComponentMore ().GotPrize (ComponentMore.PRIZE_SHARE);
		}
	}
}
