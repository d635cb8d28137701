/*
 * Manages stocks of four x2-click boosters that share one countdown. UseBooster takes one from the
 * chosen stock, closes the form and starts the countdown with that booster's length. FixedUpdate
 * counts down once per second of fixed-step time, updates the timer text and clears the running
 * flag at zero; IsBoosterStarted exposes that flag to the tap logic. LoadPrefs and SavePrefs copy
 * the stocks and remaining seconds to and from PlayerPrefs, and Start resumes a countdown left
 * from the last save.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ComponentBoosters : MonoBehaviour, ISaveLoadPrefs
{


	/// <summary>
	/// These are the type ids accepted by UseBooster. Any other value only plays the click sound
	/// and refreshes the form.
	/// </summary>
	public const int BOOSTER_X2_CLICK_30s = 0;
	public const int BOOSTER_X2_CLICK_1m = 1;
	public const int BOOSTER_X2_CLICK_1h = 2;
	public const int BOOSTER_X2_CLICK_12h = 3;

	public Text textX2Click30s;
	public Text textX2Click1m;
	public Text textX2Click1h;
	public Text textX2Click12h;

	public Text textEmptyBooster;

	public GameObject timerButton;
	public Text textTimer;

	public Sprite spriteHome;
	public Sprite spriteHomeBooster;

	public Image imageBackground;

	private Main main;

	private bool boosterStart;
	private float timer;

	private int x2ClickTimerSeconds;
	private int x2Click30s;
	private int x2Click1m;
	private int x2Click1h;
	private int x2Click12h;

    public int X2ClickTimerSeconds
    {
        get
        {
            return x2ClickTimerSeconds;
        }

        set
        {
            x2ClickTimerSeconds = value;
        }
    }

    /// <summary>
    /// Remaining countdown seconds are persisted so a booster survives a restart, but time spent
    /// closed is not subtracted.
    /// </summary>
    public int PrefX2ClickTimerSeconds
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_X2_CLICK_TIMER_SECONDS, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_X2_CLICK_TIMER_SECONDS, value);
        }
    }

    public int X2Click30s
    {
        get
        {
            return x2Click30s;
        }

        set
        {
            x2Click30s = value;
        }
    }

    public int PrefX2Click30s
    {
        get
        {
            // When nothing is saved yet, the stocks start at 10, 5, 2 and 1 for the 30 s, 1 m, 1 h
            // and 12 h boosters.
            return PlayerPrefs.GetInt(MainPrefs.PREF_X2_CLICK_30s, 10);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_X2_CLICK_30s, value);
        }
    }

    public int X2Click1m
    {
        get
        {
            return x2Click1m;
        }

        set
        {
            x2Click1m = value;
        }
    }

    public int PrefX2Click1m
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_X2_CLICK_1m, 5);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_X2_CLICK_1m, value);
        }
    }

    public int X2Click1h
    {
        get
        {
            return x2Click1h;
        }

        set
        {
            x2Click1h = value;
        }
    }

    public int PrefX2Click1h
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_X2_CLICK_1h, 2);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_X2_CLICK_1h, value);
        }
    }

    public int X2Click12h
    {
        get
        {
            return x2Click12h;
        }

        set
        {
            x2Click12h = value;
        }
    }

    public int PrefX2Click12h
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_X2_CLICK_12h, 1);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_X2_CLICK_12h, value);
        }
    }

    public void LoadPrefs ()
	{
        // load values
        X2ClickTimerSeconds = PrefX2ClickTimerSeconds;
        X2Click30s = PrefX2Click30s;
        X2Click1m = PrefX2Click1m;
        X2Click1h = PrefX2Click1h;
        X2Click12h = PrefX2Click12h;
    }

    public void SavePrefs ()
	{
        // save values
        PrefX2ClickTimerSeconds = X2ClickTimerSeconds;
        PrefX2Click30s = X2Click30s;
        PrefX2Click1m = X2Click1m;
        PrefX2Click1h = X2Click1h;
        PrefX2Click12h = X2Click12h;
    }

	void Start ()
	{
		main = GetComponent<Main> ();
		// This reads X2ClickTimerSeconds, so LoadPrefs has to fill it before Start. Otherwise it
		// is 0 and the booster looks idle.
		IsBoosterStartedOnAppLaunch ();
	}

	void FixedUpdate ()
	{
		StartTimer ();
	}

	void StartTimer ()
	{
		if (boosterStart) {		
			timer += Time.deltaTime;

			if (timer > 1) {
				timer = 0;
				X2ClickTimerSeconds--;

				// TimeSpan.ToString gives hh:mm:ss, so 3599 seconds shows as 00:59:59.
				textTimer.text = TimeSpan.FromSeconds (X2ClickTimerSeconds).ToString ();

				if (X2ClickTimerSeconds == 0) {

					StopBoosterPower ();

				}
			}
		}
	}

	public void UpdateFormComponents ()
	{
		// Clearing the empty-stock message here is why UseBooster saves and restores it around its
		// refresh.
		textEmptyBooster.text = string.Empty;
		// update all boosters x2 Click
		UpdateX2ClickItem (textX2Click30s, X2Click30s);
		UpdateX2ClickItem (textX2Click1m, X2Click1m);
		UpdateX2ClickItem (textX2Click1h, X2Click1h);
		UpdateX2ClickItem (textX2Click12h, X2Click12h);
	}

	void UpdateX2ClickItem (Text textComponent, int value)
	{
		textComponent.text = value.ToString ();
	}

	public void CloseForm ()
	{
		main.PlayAnimationMainButton (MainPrefs.BUTTON_BOOSTERS_X, MainPrefs.ANIMATION_STATE_PRESSED);
		// play sound
		main.GetAudioSoundFormClose ().Play ();
		// hide form
		main.HideForm (MainPrefs.FORM_BOOSTERS_NAME);
	}

	/// <summary>
	/// Returns the new stock for the caller to store. Example: a stock of 1 drops to 0 and starts
	/// the booster. A stock of 0 drops to -1 and is put back to 0, showing only the empty message,
	/// with no count, form close or countdown.
	/// </summary>
	int DecreaseBooster (int booster, string pref)
	{
		booster--;

		if (booster < 0) {
			booster = 0;
			textEmptyBooster.text = "* Booster is empty, wait to win";
		} else {
			// component leaderboard - increase
			main.GetComponentLeaderboard ().IncreaseUsedBoosters ();
			// close form
			CloseForm ();
			// start power
			StartBoosterPower (pref);
		}

		return booster;
	}

	public void UseBooster (int type)
	{
		// play sound
		main.GetAudioSoundClick ().Play ();

		switch (type) {
		case BOOSTER_X2_CLICK_30s:
			X2Click30s = DecreaseBooster (X2Click30s, MainPrefs.PREF_X2_CLICK_30s);
			break;
		case BOOSTER_X2_CLICK_1m:
			X2Click1m = DecreaseBooster (X2Click1m, MainPrefs.PREF_X2_CLICK_1m);
			break;
		case BOOSTER_X2_CLICK_1h:
			X2Click1h = DecreaseBooster (X2Click1h, MainPrefs.PREF_X2_CLICK_1h);
			break;
		case BOOSTER_X2_CLICK_12h:
			X2Click12h = DecreaseBooster (X2Click12h, MainPrefs.PREF_X2_CLICK_12h);
			break;
		default:
			break;
		}

		// The refresh clears the message, so an empty booster's message is put back after it.
		string emptyBoosterMessage = textEmptyBooster.text;
		UpdateFormComponents ();
		textEmptyBooster.text = emptyBoosterMessage;
	}

    public bool IsBoosterStarted ()
	{
		return boosterStart;
	}

	void IsBoosterStartedOnAppLaunch ()
	{
		// Gives the same visible state as StartBoosterPower without touching the seconds, which
		// already came from prefs.
		if (X2ClickTimerSeconds > 0) {
			timerButton.SetActive (true);
			boosterStart = true;
			imageBackground.sprite = spriteHomeBooster;
		} else {
			timerButton.SetActive (false);
			imageBackground.sprite = spriteHome;
		}
	}

	void StartBoosterPower (string pref)
	{
		// The pref key selects the length. A new booster sets the seconds rather than adding to
		// them, so starting one while another runs replaces the remaining time.
		if (pref.Equals (MainPrefs.PREF_X2_CLICK_30s)) {
			X2ClickTimerSeconds = 30;
		}
		if (pref.Equals (MainPrefs.PREF_X2_CLICK_1m)) {
			X2ClickTimerSeconds = 60;
		}
		if (pref.Equals (MainPrefs.PREF_X2_CLICK_1h)) {
			X2ClickTimerSeconds = 3600;
		}
		if (pref.Equals (MainPrefs.PREF_X2_CLICK_12h)) {
			X2ClickTimerSeconds = 43200;
		}

		timerButton.SetActive (true);

		boosterStart = true;

		imageBackground.sprite = spriteHomeBooster;
	}

	void StopBoosterPower ()
	{
		textTimer.text = "00:00:00";

		timerButton.SetActive (false);

		boosterStart = false;

		imageBackground.sprite = spriteHome;
	}
}
