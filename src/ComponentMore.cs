/*
 * Works out and pays rewards for the extra offers. Each prize is the player's per-second rate
 * times a fixed multiplier, falling back to the bare multiplier when the rate is 0. GotPrize
 * computes a prize and shows it on an animated overlay, and HideRewardedOverlay credits it and
 * closes the overlay. GenerateRewardForCandyTransform computes the same kind of prize for the tap
 * logic, with no UI.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ComponentMore : MonoBehaviour
{

    /// <summary>
    /// These are multipliers on the per-second rate, not flat amounts.
    /// </summary>
    public static readonly int PRIZE_VIDEO = 870;
    public static readonly int PRIZE_SHARE = 100;
    public static readonly int PRIZE_CANDIES_TRANSFORM = 4;

    public Text textWatchVideo;
    public Text textShareOnFB;

    public GameObject objRewardOverlay;
    public Text textRewardOverlay;
    private long prizeSum;

    public Text textMoreError;

    private Main main;

    void Start()
    {
        main = GetComponent<Main>();
    }

    public void UpdateFormComponents()
    {
        textMoreError.text = string.Empty;
        // update all more items
        UpdateTextPrize(textWatchVideo, PRIZE_VIDEO);
        UpdateTextPrize(textShareOnFB, PRIZE_SHARE);
    }

    public void GotPrizeVideo()
    {
        // The prize is computed only when ShowVideoAd returns true. Otherwise an error line is
        // shown and nothing is stored.
        if (main.GetVideoAds().ShowVideoAd())
        {
            GotPrize(PRIZE_VIDEO);
        }
        else
        {
            textMoreError.text = "* No offer available. Try again";
        }
    }

    public void GotPrize(int prizeMAX)
    {
        textMoreError.text = string.Empty;
        // calculate prize based on cc/second multiply with max prize value & generate reward
        long clickPerSecond = long.Parse(main.GetPlayer().ClickPerSecond);
        // Example: a rate of 12 with the video multiplier gives 12 * 870 = 10440, and a rate of 0
        // gives 870.
        prizeSum = clickPerSecond * prizeMAX;
        if (prizeSum == 0)
        {
            prizeSum = prizeMAX;
        }
        objRewardOverlay.SetActive(true);
        Animator rewardOverlayAnimator = GameObject.Find(MainPrefs.BUTTON_REWARD_OVERLAY).GetComponent<Animator>();
        rewardOverlayAnimator.Play(MainPrefs.ANIMATION_STATE_FORM_OPEN);
        string prizeSumFormated = prizeSum.ToString(CandyClickPerSecond.PATTERN_CANDIES_FORMAT, main.GetComponentCandyClickPerSecond().GetNumberFormatInfo());
        textRewardOverlay.text = prizeSumFormated;
    }

    public void HideRewardedOverlay()
    {
        // Candies are credited only when the overlay is dismissed, using the last computed
        // prizeSum; it is then cleared, so a second tap before the overlay closes pays nothing.
        main.GetComponentCandyClickPerSecond().IncreaseCandy(prizeSum);
        prizeSum = 0;
        Animator rewardOverlayAnimator = GameObject.Find(MainPrefs.BUTTON_REWARD_OVERLAY).GetComponent<Animator>();
        rewardOverlayAnimator.Play(MainPrefs.ANIMATION_STATE_FORM_CLOSE);
        StartCoroutine(DeactivatedRewardedOverlay());
    }

    IEnumerator DeactivatedRewardedOverlay()
    {
        // Waits 0.3 s after the close animation starts, then resets the text and hides the
        // overlay.
        yield return new WaitForSeconds(0.3f);
        textRewardOverlay.text = "0 Candies";
        objRewardOverlay.SetActive(false);
    }

    public long GenerateRewardForCandyTransform(int prizeMAX)
    {
        // calculate prize based on cc/second multiply with max prize value & generate reward
        long clickPerSecond = long.Parse(main.GetPlayer().ClickPerSecond);
        long prizeSumTransform = clickPerSecond * prizeMAX;
        if (prizeSumTransform == 0)
        {
            prizeSumTransform = prizeMAX;
        }

        return prizeSumTransform;
    }

    void UpdateTextPrize(Text textComponent, int prizeMAX)
    {
        long clickPerSecond = long.Parse(main.GetPlayer().ClickPerSecond);
        long prize = clickPerSecond * prizeMAX;
        string prizeFormated = prize.ToString(CandyClickPerSecond.PATTERN_SHOP_PRICE_FORMAT, main.GetComponentCandyClickPerSecond().GetNumberFormatInfo());
        // A zero rate shows the bare multiplier unformatted. Otherwise the shop price pattern is
        // used, unlike the candies pattern on the overlay.
        if (prize == 0)
        {
            prizeFormated = prizeMAX.ToString();
        }
        textComponent.text = prizeFormated;
    }
}
