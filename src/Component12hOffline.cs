/*
 * Credits candies earned while the app was away. On focus loss it stores the current time and
 * saves each component's prefs. On focus return it measures the gap, shows a reward based on the
 * per-second rate and the offline production level, and pays it only when Got12hOfflineCandies is
 * called. Initialize must run first, since it sets main and loads the state the handlers read.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Component12hOffline : MonoBehaviour
{
    /// <summary>
    /// Upper bound in seconds on the offline time counted, so a longer absence pays the same as
    /// this span.
    /// </summary>
    public static readonly int MAX_12H_SECONDS = 86400;

    public Text text12hOfflineCandies;

    private Main main;
    private long totalCandiesWin;

    public void Initialize(Main main)
    {
        this.main = main;
        main.GetPlayer().LoadPrefs();
        main.GetComponentBoosters().LoadPrefs();
        main.GetCandiesProgressBar().LoadPrefs();
        main.GetComponentShop().LoadPrefs();
    }

    void OnApplicationFocus(bool focusStatus)
    {
        // status = true, when the app gets the focus back
        if (focusStatus == true)
        {
            // CHECK IF 12 OFFLINE PRODUCTION IS ACTIVE FOR PLAYER
            DateTime lastTimeQuit;
            // If the stored string is missing or unparsable, TryParse leaves DateTime.MinValue, so
            // the gap is huge and gets capped to MAX_12H_SECONDS.
            DateTime.TryParse(PlayerPrefs.GetString(MainPrefs.PREF_LAST_QUIT_DATE_TIME, string.Empty), out lastTimeQuit);
            TimeSpan timeSpan = DateTime.Now.Subtract(lastTimeQuit);

            int offline12hProd = PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_12H_OFFLINE_PROD);

            if (offline12hProd > 0 && timeSpan.TotalSeconds > 0)
            {
                main.ShowForm(Main.FORM_12h_OFFLINE);

                long offlineSeconds = (long)timeSpan.TotalSeconds;
                if (offlineSeconds > MAX_12H_SECONDS)
                {
                    offlineSeconds = MAX_12H_SECONDS;
                }

                long clickPerSecond = long.Parse(main.GetPlayer().ClickPerSecond);
                // The level is read as a percentage of the live rate. Example: a rate of 200,
                // level 25 and one hour away give 200 * 0.25 * 3600 = 180000, truncated to a whole
                // number.
                double clickPerSecoundReal = clickPerSecond * (offline12hProd * 0.01);

                double candyPerTime = clickPerSecoundReal * offlineSeconds;
                totalCandiesWin = (long)candyPerTime;

                text12hOfflineCandies.text = totalCandiesWin.ToString(CandyClickPerSecond.PATTERN_CANDIES_FORMAT, main.GetComponentCandyClickPerSecond().GetNumberFormatInfo());
            }
        }
        else
        {
            // The time is written only on focus loss. OnApplicationQuit saves prefs but not the
            // time.
            string dateTimeNow = DateTime.Now.ToString();
            // save time to pref - date time now
            PlayerPrefs.SetString(MainPrefs.PREF_LAST_QUIT_DATE_TIME, dateTimeNow);

            // save candies count to pref
            SavePrefsOnFocusExit();
        }
    }

    void SavePrefsOnFocusExit()
    {
        main.GetCandiesProgressBar().SavePrefs();
        main.GetPlayer().SavePrefs();
        main.GetComponentBoosters().SavePrefs();
        main.GetComponentShop().SavePrefs();
        PlayerPrefs.Save();
    }

    void OnApplicationQuit()
    {
        // save candies count to pref
        SavePrefsOnFocusExit();
    }

    public void Got12hOfflineCandies()
    {
        if (main != null)
        {
            main.GetComponentCandyClickPerSecond().IncreaseCandy(totalCandiesWin);
        }
    }
}
