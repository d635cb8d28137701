/*
 * Grows the player's candy total once per second by the per-second rate, and lets other code add
 * candies directly. Both paths parse the player's string-stored counts, add, clamp, store the
 * result back as a string and refresh the on-screen text. Start must run first, since it builds
 * the number format and fetches the Main component that every other method uses.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class CandyClickPerSecond : MonoBehaviour {
    public static readonly string PATTERN_SHOP_PRICE_FORMAT = "#,0";
    public static readonly string PATTERN_CLICK_FORMAT = "+#,0";
    public static readonly string PATTERN_CANDIES_FORMAT = "#,0 Candies";
    public static readonly string PATTERN_CPS_FORMAT = "#,0 per second";

    private Main main;

    private float timer;
    private float speed = 1f;

    public Text textCandies;
    public Text textClickPerSecond;

    private NumberFormatInfo numberFormat;

    // Use this for initialization 
    private void Start() {
        // The invariant format is cloned so its group separator can be changed to a space. For
        // example, 1234567 with the candies pattern shows as "1 234 567 Candies".
        numberFormat = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
        numberFormat.NumberGroupSeparator = " ";

        main = this.GetComponent<Main>();

        UpdateTextClickPerSecond();
    }

    public NumberFormatInfo GetNumberFormatInfo(){
        return numberFormat;
    }

    public void UpdateTextClickPerSecond() {
        var cps = long.Parse(main.GetPlayer().ClickPerSecond);
        var sCPS = cps.ToString(PATTERN_CPS_FORMAT, numberFormat);
        textClickPerSecond.text = sCPS;
    }

    public void IncreaseCandy(long value) {
        var candies = long.Parse(main.GetPlayer().Candies);
        candies += value;
        // In an unchecked context a sum past long.MaxValue wraps negative, so a negative result is
        // pinned at the maximum.
        if (candies >= long.MaxValue || candies < 0) {
            candies = long.MaxValue;
        }
        main.GetPlayer().Candies = candies.ToString();
        var sCandies = candies.ToString(PATTERN_CANDIES_FORMAT, numberFormat);
        textCandies.text = sCandies;
    }

    private void FixedUpdate() {
        timer += Time.deltaTime;
        if (timer > speed) {
            // Resetting to zero drops any time accumulated beyond speed, so the ticks can drift
            // slightly later than one per second.
            timer = 0;
            var candies = long.Parse(main.GetPlayer().Candies);
            var cps = long.Parse(main.GetPlayer().ClickPerSecond);

            candies += cps;
            if (candies >= long.MaxValue || candies < 0) {
                candies = long.MaxValue;
            }
            var sCandies = candies.ToString(PATTERN_CANDIES_FORMAT, numberFormat);
            main.GetPlayer().Candies = candies.ToString();

            textCandies.text = sCandies;
        }
    }
}
