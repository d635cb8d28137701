/*
 * Keeps the player's leaderboard counters, shows them on the leaderboard form and submits them as
 * scores. Clicks and used boosters grow through the public Increase methods called by other
 * components. Login time grows by one every 60 s of fixed-step time, so its unit is minutes.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComponentLeaderboard : MonoBehaviour
{

    public Text textAllCandies;
    public Text textAllClicks;
    public Text textLoginTime;
    public Text textAllUsedBoosters;

    private Main main;
    private float timer;

    void Start()
    {
        main = GetComponent<Main>();
    }

    void FixedUpdate()
    {
        timer += Time.deltaTime;

        if (timer > 60)
        {
            timer = 0;
            IncreaseLoginTime();
        }
    }

    public void UpdateFormComponents()
    {
        UpdateAllClicks();
        UpdateLeaderboard(textAllClicks, main.GetPlayer().LeaderboardAllClicks);
        UpdateLoginTime();
        UpdateLeaderboard(textAllUsedBoosters, main.GetPlayer().LeaderboardAllUsedBoosters);

        // Scores are submitted on every form refresh, after the texts are written.
        ReportScoreForLeaderboards();
    }

    /// <summary>
    /// Candies are stored as a string and go through long.Parse, so the value must be a plain
    /// integer or this throws.
    /// </summary>
    void ReportScoreForLeaderboards()
    {
        // achievements - report
       main.GetAchievements().ReportScore(long.Parse(main.GetPlayer().Candies), GPGameServicesIds.leaderboard_all_candies);
       main.GetAchievements().ReportScore(main.GetPlayer().LeaderboardAllClicks, GPGameServicesIds.leaderboard_all_clicks);
       main.GetAchievements().ReportScore(main.GetPlayer().LeaderboardLoginTime, GPGameServicesIds.leaderboard_login_time);
       main.GetAchievements().ReportScore(main.GetPlayer().LeaderboardAllUsedBoosters, GPGameServicesIds.leaderboard_all_used_boosters);
    }

    /// <summary>
    /// Writes the player's candy string unformatted to the all-candies text.
    /// </summary>
    void UpdateAllClicks()
    {
        textAllCandies.text = main.GetPlayer().Candies;
    }

    void UpdateLoginTime()
    {
        textLoginTime.text = main.GetPlayer().LeaderboardLoginTime.ToString() + " m";
    }

    void UpdateLeaderboard(Text textComponent, int value)
    {
        textComponent.text = value.ToString();
    }

    public void IncreaseAllClicks()
    {
        // Each counter is a read-modify-write of an int through the player's property, with no
        // cap.
        int allCLicks = main.GetPlayer().LeaderboardAllClicks;
        allCLicks++;
        main.GetPlayer().LeaderboardAllClicks = allCLicks;
    }

    void IncreaseLoginTime()
    {
        int loginTime = main.GetPlayer().LeaderboardLoginTime;
        loginTime++;
        main.GetPlayer().LeaderboardLoginTime = loginTime;
    }

    public void IncreaseUsedBoosters()
    {
        int usedBoosters = main.GetPlayer().LeaderboardAllUsedBoosters;
        usedBoosters++;
        main.GetPlayer().LeaderboardAllUsedBoosters = usedBoosters;
    }
}
