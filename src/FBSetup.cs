using System;
using Facebook.Unity;
using UnityEngine;

/// <summary>
/// Opens the share dialog with the game's store page.
/// </summary>
public class FBSetup : MonoBehaviour {

	void Awake () {

		if (!FB.IsInitialized) {
			FB.Init ();
		}
	}

	public void OpenShareDialog (string message) {

		FB.ShareLink (new Uri (MainPrefs.URL_RATE), string.Empty, message);
	}
}
