/*
 * Shows tutorial hints in a speech balloon with a typewriter effect, one character every 0.1 s of
 * fixed-step time, then swaps in a colored version when typing ends. Three hints follow in order,
 * each gated by its own PlayerPrefs flag. First comes the shop hint, then the boosters hint once
 * the shop hint is marked done, then a final hint that closes the boosters hint for good. Show
 * methods load the text and enable the matching arrow images; Hide methods reset the typing state
 * and the overlay.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ComponentHelpMan : MonoBehaviour
{

    public static readonly string HINT_BEGINNING = "Hello, my name is Tonee. I'm your assistant. Click over the shop and buy 'Auto Click'";
    public static readonly string HINT_BEGINNING_COLORED = "Hello, my name is Tonee. I'm your assistant. Click over the shop and buy <color=#00ffffff>'Auto Click'</color>.";

    public static readonly string HINT_BOOSTER_SELECT = "Congratulations! You start earning candies per second. Click over the boosters and use 'X2 Click (1m)'.";
    public static readonly string HINT_BOOSTER_SELECT_COLORED = "Congratulations! You start earning candies per second. Click over the boosters and use <color=#00ffffff>'X2 Click (1m)'</color>.";

    public static readonly string HINT_BOOSTER_HAVE_SELECT_X2 = "ENJOY!\nLater you can check your ranking on the 'Leaderboards'. " +
      "Start clicking X2 over the BIG CANDY. ;)";

    public Image imageHintShop;
    public Image imageHintAutoClick;

    public Image imageHintBoosters;
    public Image imageHintX2Click1m;

    public GameObject helpManOverlay;
    public Text textBallon;

    private bool haveHint;
    private char[] currentTextArray;
    private float timer;
    private int sentetceIndex;
    private string currentTextArrayColored = string.Empty;

    void Start()
    {
        // On a first run the beginning hint shows, and the boosters call only keeps the overlay
        // on. Once the beginning flag is 1, the beginning hint is hidden and the boosters hint
        // shows if its own flag is still 0.
        ShowHintBeginnig(HINT_BEGINNING, HINT_BEGINNING_COLORED);
        ShowHintBoosters(HINT_BOOSTER_SELECT, HINT_BOOSTER_SELECT_COLORED);
    }

    void FixedUpdate()
    {
        if (haveHint)
        {
            timer += Time.deltaTime;
            if (timer > 0.1f)
            {
                timer = 0;
                // Typing ends when every character has been appended, and the colored text then
                // replaces the plain one unless it is empty. Example: a 40-character hint finishes
                // in about 4 seconds.
                if (currentTextArray.Length == sentetceIndex)
                {
                    timer = 0;
                    sentetceIndex = 0;
                    if (!currentTextArrayColored.Equals(string.Empty))
                    {
                        textBallon.text = currentTextArrayColored;
                    }
                    // This check runs after the colored swap, so the three-second auto-hide
                    // happens only when the final balloon text equals this constant exactly.
                    if (textBallon.text.Equals(HINT_BOOSTER_HAVE_SELECT_X2))
                    {
                        StartCoroutine(HideHintHaveBoosterX2());
                    }
                    haveHint = false;
                }
                else
                {
                    textBallon.text += currentTextArray[sentetceIndex];
                    sentetceIndex++;
                }
            }
        }
    }

    public bool HaveHintShowed()
    {
        return haveHint;
    }

    public void ShowHintBeginnig(string text, string textColored)
    {
        int beginning = PlayerPrefs.GetInt(MainPrefs.PREF_HINT_BEGINNING, 0);
        if (beginning == 0)
        {
            helpManOverlay.SetActive(true);
            haveHint = true;
            textBallon.text = string.Empty;
            // sentetceIndex is not reset here. It is 0 after a finished hint or a Hide call, and
            // typing restarts from that index.
            currentTextArray = text.ToCharArray();
            currentTextArrayColored = textColored;

            imageHintShop.enabled = true;
            imageHintAutoClick.enabled = true;

            imageHintBoosters.enabled = false;
            imageHintX2Click1m.enabled = false;
        }
        else
        {
            HideHintBeginnig();
        }
    }

    public void HideHintBeginnig()
    {
        haveHint = false;
        sentetceIndex = 0;
        textBallon.text = string.Empty;
        imageHintShop.enabled = false;
        imageHintAutoClick.enabled = false;
        helpManOverlay.SetActive(false);
        // Marks the beginning hint as done, which is what later lets ShowHintBoosters run.
        PlayerPrefs.SetInt(MainPrefs.PREF_HINT_BEGINNING, 1);
    }

    public void ShowHintBoosters(string text, string textColored)
    {
        // Skips reloading when the boosters hint is already the current text, so it does not
        // restart from scratch.
        if (currentTextArrayColored.Equals(HINT_BOOSTER_SELECT_COLORED))
        {
            return;
        }
        int beginning = PlayerPrefs.GetInt(MainPrefs.PREF_HINT_BEGINNING, 0);
        int booster = PlayerPrefs.GetInt(MainPrefs.PREF_HINT_BOOSTERS, 0);
        if (booster == 0 && beginning == 1)
        {
            helpManOverlay.SetActive(true);
            haveHint = true;
            textBallon.text = string.Empty;
            currentTextArray = text.ToCharArray();
            currentTextArrayColored = textColored;

            imageHintBoosters.enabled = true;
            imageHintX2Click1m.enabled = true;
        }
        else
        {
            HideHintBoosters(false);
        }
    }

    public void HideHintBoosters(bool hideForever)
    {
        int beginning = PlayerPrefs.GetInt(MainPrefs.PREF_HINT_BEGINNING, 0);
        // While the beginning hint is not done, the overlay stays on and the typing state is left
        // alone, because the beginning hint owns the balloon.
        if (beginning == 0)
        {
            helpManOverlay.SetActive(true);
        }
        else
        {
            haveHint = false;
            sentetceIndex = 0;
            textBallon.text = string.Empty;
            imageHintBoosters.enabled = false;
            imageHintX2Click1m.enabled = false;
            helpManOverlay.SetActive(false);
        }
        if (hideForever)
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_HINT_BOOSTERS, 1);
        }
    }

    public void ShowHintHaveBoosterX2(string text, string textColored)
    {
        HideHintBoosters(true);
        int beginning = PlayerPrefs.GetInt(MainPrefs.PREF_HINT_HAVE_BOOSTER_X2, 0);
        if (beginning == 0)
        {
            helpManOverlay.SetActive(true);
            haveHint = true;
            textBallon.text = string.Empty;
            currentTextArray = text.ToCharArray();
            currentTextArrayColored = textColored;

            imageHintShop.enabled = false;
            imageHintAutoClick.enabled = false;
            imageHintBoosters.enabled = false;
            imageHintX2Click1m.enabled = false;
            // The flag is written as soon as the hint starts, so it is never shown again even if
            // typing is cut short.
            PlayerPrefs.SetInt(MainPrefs.PREF_HINT_HAVE_BOOSTER_X2, 1);
        }
    }

    IEnumerator HideHintHaveBoosterX2()
    {
        yield return new WaitForSeconds(3f);
        helpManOverlay.SetActive(false);
    }
}
