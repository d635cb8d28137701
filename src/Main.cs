using System.Collections;
using UnityEngine;

/// <summary>
/// Joins the game's components: they all sit on "Main Camera" beside it and reach each other through
/// its getters. It loads the saved progress, opens and closes the forms and leaves the app.
/// </summary>
public class Main : MonoBehaviour {

	// Indexes into forms, in the order of the FORM_ names in MainPrefs.
	public const int FORM_SHOP = 0;
	public const int FORM_MORE = 1;
	public const int FORM_BOOSTERS = 2;
	public const int FORM_LEADERBOARDS = 3;
	public const int FORM_RATING = 4;
	public const int FORM_12h_OFFLINE = 5;
	public const int FORM_EXIT = 6;

	// Hidden forms can't be found by name, so they are held here.
	public GameObject[] forms;

	void Awake () {

		// Loads the saved progress before any Start reads it.
		GetComponent12hOffline ().Initialize (this);
	}

	void Update () {

		// The phone's back key asks to leave the game.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			GetAudioSoundFormOpen ().Play ();
			ShowForm (FORM_EXIT);
		}
	}

	public void ShowForm (int form) {

		forms [form].SetActive (true);
		forms [form].GetComponent<Animator> ().Play (MainPrefs.ANIMATION_STATE_FORM_OPEN);
		UpdateFormComponents (form);
	}

	void UpdateFormComponents (int form) {

		if (form == FORM_SHOP) {
			GetComponentShop ().UpdateFormComponents ();
		} else if (form == FORM_MORE) {
			GetComponentMore ().UpdateFormComponents ();
		} else if (form == FORM_BOOSTERS) {
			GetComponentBoosters ().UpdateFormComponents ();
		} else if (form == FORM_LEADERBOARDS) {
			GetComponentLeaderboard ().UpdateFormComponents ();
		}
	}

	public void HideForm (string formName) {

		GameObject form = GameObject.Find (formName);
		form.GetComponent<Animator> ().Play (MainPrefs.ANIMATION_STATE_FORM_CLOSE);
		StartCoroutine (DeactivateForm (form));
	}

	IEnumerator DeactivateForm (GameObject form) {

		// Waits for the close animation before deactivating the form.
		yield return new WaitForSeconds (0.3f);
		form.SetActive (false);
	}

	public void CarotineAppExit () {

		StartCoroutine (AppExit ());
	}

	IEnumerator AppExit () {

		// Waits for the close animation of the exit form.
		yield return new WaitForSeconds (0.3f);
		Application.Quit ();
	}

	public void PlayAnimationMainButton (string buttonName, string state) {

		GameObject.Find (buttonName).GetComponent<Animator> ().Play (state);
	}

	public AudioSource GetAudioSoundClick () {
		return GameObject.Find (MainPrefs.SOUND_CLICK).GetComponent<AudioSource> ();
	}

	public AudioSource GetAudioSoundFormOpen () {
		return GameObject.Find (MainPrefs.SOUND_OPEN).GetComponent<AudioSource> ();
	}

	public AudioSource GetAudioSoundFormClose () {
		return GameObject.Find (MainPrefs.SOUND_CLOSE).GetComponent<AudioSource> ();
	}

	public AudioSource GetAudioBigCandy () {
		return GameObject.Find (MainPrefs.BUTTON_BIG_CANDY).GetComponent<AudioSource> ();
	}

	public Transform GetParentSmallCandy () {
		return GameObject.Find (MainPrefs.PARENT_SMALL_BACKGROUND_CANDY).transform;
	}

	public Player GetPlayer () {
		return GetComponent<Player> ();
	}

	public CandyTouch GetCandyTouch () {
		return GetComponent<CandyTouch> ();
	}

	public CandiesProgressBar GetCandiesProgressBar () {
		return GetComponent<CandiesProgressBar> ();
	}

	public CandyClickPerSecond GetComponentCandyClickPerSecond () {
		return GetComponent<CandyClickPerSecond> ();
	}

	public ComponentShop GetComponentShop () {
		return GetComponent<ComponentShop> ();
	}

	public ComponentBoosters GetComponentBoosters () {
		return GetComponent<ComponentBoosters> ();
	}

	public ComponentLeaderboard GetComponentLeaderboard () {
		return GetComponent<ComponentLeaderboard> ();
	}

	public ComponentMore GetComponentMore () {
		return GetComponent<ComponentMore> ();
	}

	public ComponentRating GetComponentRating () {
		return GetComponent<ComponentRating> ();
	}

	public ComponentHelpMan GetComponentHelpMan () {
		return GetComponent<ComponentHelpMan> ();
	}

	public Component12hOffline GetComponent12hOffline () {
		return GetComponent<Component12hOffline> ();
	}

	public Achievements GetAchievements () {
		return GetComponent<Achievements> ();
	}

	public FBSetup GetFBSetup () {
		return GetComponent<FBSetup> ();
	}

	public VideoAds GetVideoAds () {
		return GetComponent<VideoAds> ();
	}
}
