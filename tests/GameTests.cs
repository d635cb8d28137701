using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// Each StartGame sets these anew; console holds everything the game and the stubs have printed
	/// since that load, which the tests search with Contains.
	/// </summary>
	Main main;
	StringWriter console;

	// Loads the example's scene as the phone starts the game; a new player unless keepPrefs.
	void StartGame (bool keepPrefs = false)
	{
		// DeleteAll swaps in a fresh empty dictionary, so the stub does not read PlayerPrefs.txt
		// again. With keepPrefs, whatever was seeded or saved in memory before this call is what
		// the new load reads.
		if (!keepPrefs) {
			PlayerPrefs.DeleteAll ();
		}
		EngineLoop.Reset ();
		// touchCount is static and outlives Reset; one test sets it to 4, so every load puts it
		// back to 0.
		Input.touchCount = 0;
		console = new StringWriter ();
		Console.SetOut (console);
		// Scene.Load runs one engine step and then gives the focus, so Awake and Start have run
		// and the focus is held when this returns.
		main = Scene.Load ();
	}

	void Tap (string button)
	{
		// Find sees only objects active in hierarchy, so tapping a button on a closed form, or one
		// the game has hidden, fails here just as a player couldn't tap it.
		GameObject pressed = GameObject.Find (button);
		Assert.True (pressed != null, button + " is not visible");
		GameObject.Find (MainPrefs.MAIN_CANVAS).GetComponent<OnButtonClick> ().OnClickEvent (pressed);
	}

	static void Wait (float seconds)
	{
		// Step rounds to whole 0.02 s steps: 0.3 s is 15 steps, 1.1 s is 55.
		EngineLoop.Step (seconds);
	}

	Player Player {
		get { return main.GetPlayer (); }
	}

	ComponentShop Shop {
		get { return main.GetComponentShop (); }
	}

	static bool Visible (string name)
	{
		return GameObject.Find (name) != null;
	}

	// 1. Start
	[Fact]
	public void NewPlayerStartsWithFiftyCandiesAndBoostersAndSavedValuesLoadInstead ()
	{
		StartGame ();
		ComponentBoosters boosters = main.GetComponentBoosters ();
		Assert.Equal ("50", Player.Candies);
		Assert.Equal (new[] { 10, 5, 2, 1 }, new[] { boosters.X2Click30s, boosters.X2Click1m, boosters.X2Click1h, boosters.X2Click12h });
		Assert.Equal ("0 per second", main.GetComponentCandyClickPerSecond ().textClickPerSecond.text);

		// Candies and the rate are stored as strings and booster counts as ints; StartGame(true)
		// keeps them for the next load.
		PlayerPrefs.SetString (MainPrefs.PREF_CANDIES, "1234");
		PlayerPrefs.SetString (MainPrefs.PREF_CLICK_PER_SECOND, "7");
		PlayerPrefs.SetInt (MainPrefs.PREF_X2_CLICK_30s, 3);
		StartGame (true);
		Assert.Equal ("1234", Player.Candies);
		Assert.Equal (3, main.GetComponentBoosters ().X2Click30s);
		Assert.Equal ("7 per second", main.GetComponentCandyClickPerSecond ().textClickPerSecond.text);
	}

	// 2. Tap the big candy
	[Fact]
	public void TapOnBigCandyAddsCandyClickAndBonus ()
	{
		StartGame ();
		Tap (MainPrefs.BUTTON_BIG_CANDY);
		Assert.Equal ("51", Player.Candies);
		Assert.Equal ("51 Candies", main.GetComponentCandyClickPerSecond ().textCandies.text);
		// The "+1" label is a copy of the hidden prefab, found by its "(Clone)" name; the stub's
		// Instantiate places copies at the root, where they are active.
		Assert.Equal ("+1", GameObject.Find ("prefabCandyClick(Clone)").GetComponent<Text> ().text);
		Assert.Equal (1, Player.LeaderboardAllClicks);
		Assert.Equal (0.5f, main.GetCandiesProgressBar ().SliderCandiesProgressValue);
	}

	// 3. Production
	[Fact]
	public void AutoClickProducesItsRateEachSecond ()
	{
		StartGame ();
		Tap (MainPrefs.BUTTON_SHOP);
		Tap (MainPrefs.BUTTON_SHOP_POWER_AUTO_CLICK);
		Assert.Equal ("1 per second", main.GetComponentCandyClickPerSecond ().textClickPerSecond.text);
		// The waits of 0.9 s and 10.2 s are 45 and 510 steps; the candies are read in between, and
		// the second window must hold exactly ten one-second payouts.
		Wait (0.9f);
		long before = long.Parse (Player.Candies);
		Wait (10.2f);
		Assert.Equal (before + 10, long.Parse (Player.Candies));
		Assert.Equal (Player.Candies + " Candies", main.GetComponentCandyClickPerSecond ().textCandies.text);
	}

	// 4. Bonus bar
	[Fact]
	public void FullBonusBarTransformsTheCandyForSevenSecondsAndTapsPayThePrize ()
	{
		PlayerPrefs.DeleteAll ();
		// 98.8 is seeded before the load so that the bar starts just short of full and the first
		// tap fills it.
		PlayerPrefs.SetFloat (MainPrefs.PREF_SLIDER_CANDIES_PROGRESS, 98.8f);
		StartGame (true);
		CandiesProgressBar bar = main.GetCandiesProgressBar ();
		Tap (MainPrefs.BUTTON_BIG_CANDY);
		Assert.Equal (0f, bar.sliderCandiesProgress.value);
		Assert.True (bar.IsCandyTransformed ());
		Assert.Same (bar.spriteCandyTransformed, bar.imageCandy.sprite);
		// While the candy is transformed, a tap is worth more: 54, then 58 on the next tap. After
		// the seven seconds a tap adds 1 again, giving 59.
		Assert.Equal ("54", Player.Candies);
		Tap (MainPrefs.BUTTON_BIG_CANDY);
		Assert.Equal ("58", Player.Candies);

		Wait (7f);
		Assert.False (bar.IsCandyTransformed ());
		Assert.Same (bar.spriteCandyNormal, bar.imageCandy.sprite);
		Tap (MainPrefs.BUTTON_BIG_CANDY);
		Assert.Equal ("59", Player.Candies);
	}

	// 5. Shop
	[Fact]
	public void ShopSellsAnAppleAtItsLabelPriceAndShowsTheNext ()
	{
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetString (MainPrefs.PREF_CANDIES, "500");
		StartGame (true);
		Tap (MainPrefs.BUTTON_SHOP);
		Assert.Equal ("0", Shop.textLevelApple.text);
		// At level 0 the label shows the base price that Scene.Load wrote, and the shop charges
		// that amount: 500 - 100 = 400, after which the label moves to 120.
		Assert.Equal ("100", Shop.textPriceApple.text);

		Tap (MainPrefs.BUTTON_SHOP_APPLE);
		Assert.Equal ("400", Player.Candies);
		Assert.Equal ("1", Shop.textLevelApple.text);
		Assert.Equal ("2 per second", main.GetComponentCandyClickPerSecond ().textClickPerSecond.text);
		Assert.Equal ("120", Shop.textPriceApple.text);

		Tap (MainPrefs.BUTTON_SHOP_X);
		// A form is deactivated only after the 0.3 s close wait, so the test lets that time pass
		// before asking whether it can be found.
		Wait (0.3f);
		Assert.False (Visible (MainPrefs.FORM_SHOP_NAME));
	}

	// 6. Power click and 12h offline
	[Fact]
	public void PowerClickRaisesWhatATapPaysAndOfflineItemRaisesThePercent ()
	{
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetString (MainPrefs.PREF_CANDIES, "100000");
		StartGame (true);
		Tap (MainPrefs.BUTTON_SHOP);
		Tap (MainPrefs.BUTTON_SHOP_POWER_CLICK);
		// 100000 - 1000 = 99000 for the first power click level, after which a tap pays 10
		// (99010); the 12h offline item then costs 25000 (74010) and gives 5%.
		Assert.Equal ("99000", Player.Candies);
		// Prices are grouped by thousands with a space, as the shop price format gives them.
		Assert.Equal ("1 200", Shop.textPricePowerClick.text);
		Tap (MainPrefs.BUTTON_BIG_CANDY);
		Assert.Equal ("99010", Player.Candies);

		Tap (MainPrefs.BUTTON_SHOP_12H_OFFLINE_PROD);
		Assert.Equal ("74010", Player.Candies);
		Assert.Equal (5, Shop.Offline12H);
		Assert.Equal ("5%", Shop.textPercent12HOfflice.text);
	}

	// 7. Boosters
	[Fact]
	public void BoosterDoublesTapsUntilItsTimeRunsOut ()
	{
		StartGame ();
		ComponentBoosters boosters = main.GetComponentBoosters ();
		Tap (MainPrefs.BUTTON_BOOSTERS);
		Assert.Equal ("10", boosters.textX2Click30s.text);
		Assert.Equal ("1", boosters.textX2Click12h.text);

		Tap (MainPrefs.BUTTON_BOOSTER_X2_30_SEC);
		Assert.Equal (9, boosters.X2Click30s);
		Assert.Equal (1, Player.LeaderboardAllUsedBoosters);
		// After 1.1 s the booster form has closed and one of the 30 seconds has gone, so the timer
		// reads 00:00:29; while the booster runs a tap pays 2 (52).
		Wait (1.1f);
		Assert.False (Visible (MainPrefs.FORM_BOOSTERS_NAME));
		Assert.True (boosters.timerButton.activeSelf);
		Assert.Equal ("00:00:29", boosters.textTimer.text);
		Tap (MainPrefs.BUTTON_BIG_CANDY);
		Assert.Equal ("52", Player.Candies);

		// Thirty more seconds take the booster past its end, and the next tap adds only 1 (53).
		Wait (30f);
		Assert.False (boosters.IsBoosterStarted ());
		Assert.False (boosters.timerButton.activeSelf);
		Tap (MainPrefs.BUTTON_BIG_CANDY);
		Assert.Equal ("53", Player.Candies);
	}

	// 8. Leaderboards
	[Fact]
	public void LeaderboardsShowAndReportTheStatsOnceSignedIn ()
	{
		StartGame ();
		// PlayGamesPlatform.Instance is static and EngineLoop.Reset leaves it alone, so the
		// finally signs out to keep a signed-in player from reaching later tests.
		try {
			Tap (MainPrefs.BUTTON_BIG_CANDY);
			Tap (MainPrefs.BUTTON_LEADERBOARD);
			ComponentLeaderboard leaderboard = main.GetComponentLeaderboard ();
			Assert.Equal (new[] { "51", "1", "0 m", "0" }, new[] { leaderboard.textAllCandies.text, leaderboard.textAllClicks.text,
				leaderboard.textLoginTime.text, leaderboard.textAllUsedBoosters.text });
			Tap (MainPrefs.BUTTON_LEADERBOARD_ALL_CLICKS);
			// Achievements shows a leaderboard only while signed in, so nothing is printed before
			// the sign-in through the More form.
			Assert.DoesNotContain ("Leaderboard", console.ToString ());

			Tap (MainPrefs.BUTTON_LEADERBOARD_X);
			Tap (MainPrefs.BUTTON_MORE);
			Tap (MainPrefs.BUTTON_MORE_GOOGLE_GAMES);
			Assert.True (PlayGamesPlatform.Instance.IsAuthenticated ());
			Tap (MainPrefs.BUTTON_MORE_X);
			Wait (0.3f);
			Tap (MainPrefs.BUTTON_LEADERBOARD);
			Tap (MainPrefs.BUTTON_LEADERBOARD_ALL_CLICKS);
			// The stub prints the best score reported to each board, so these lines show that the
			// 1 click and the 51 candies were reported once signed in.
			Assert.Contains ("Leaderboard " + GPGameServicesIds.leaderboard_all_clicks + ": best score 1", console.ToString ());
			Tap (MainPrefs.BUTTON_LEADERBOARD_ALL_CANDIES);
			Assert.Contains ("Leaderboard " + GPGameServicesIds.leaderboard_all_candies + ": best score 51", console.ToString ());
		} finally {
			if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
				PlayGamesPlatform.Instance.SignOut ();
			}
		}
	}

	// 9. More
	[Fact]
	public void MoreFormPaysForAVideoSharesAndOpensLinks ()
	{
		StartGame ();
		ComponentMore more = main.GetComponentMore ();
		Tap (MainPrefs.BUTTON_MORE);
		Assert.Equal ("870", more.textWatchVideo.text);
		Assert.Equal ("100", more.textShareOnFB.text);

		Tap (MainPrefs.BUTTON_MORE_WATCH_VIDEO);
		Assert.Contains ("Video ad shown", console.ToString ());
		Assert.True (Visible (MainPrefs.BUTTON_REWARD_OVERLAY));
		Assert.Equal ("870 Candies", more.textRewardOverlay.text);
		Tap (MainPrefs.BUTTON_REWARD_OK);
		// The overlay is still active after the first OK, so the second tap finds it too; 920 = 50
		// + 870 shows that the prize is paid once.
		Tap (MainPrefs.BUTTON_REWARD_OK);
		Assert.Equal ("920", Player.Candies);
		Wait (0.3f);
		Assert.False (Visible (MainPrefs.BUTTON_REWARD_OVERLAY));

		// The share stub reports a posted share at once, so the prize of 100 follows within the
		// same tap: 920 + 100 = 1020.
		Tap (MainPrefs.BUTTON_MORE_SHARE_ON_FB);
		Assert.Contains ("I make 920 Candies. Can you make more ?", console.ToString ());
		Assert.True (Visible (MainPrefs.BUTTON_REWARD_OVERLAY));
		Assert.Equal ("100 Candies", more.textRewardOverlay.text);
		Tap (MainPrefs.BUTTON_REWARD_OK);
		Assert.Equal ("1020", Player.Candies);
		Tap (MainPrefs.BUTTON_MORE_GAMES);
		Tap (MainPrefs.BUTTON_MORE_FB_PAGE);
		Tap (MainPrefs.BUTTON_MORE_GOOGLE_PLUS);
		foreach (string url in new[] { MainPrefs.URL_MORE_GAMES, MainPrefs.URL_FACEBOOK, MainPrefs.URL_GOOGLE_PLUS }) {
			Assert.Contains ("Open URL: " + url, console.ToString ());
		}
	}

	// 10. Rating star
	[Fact]
	public void RatingStarOpensTheStoreAndHidesForGoodOnlyAfterOk ()
	{
		StartGame ();
		Tap (MainPrefs.BUTTON_RATING_STAR);
		Assert.True (Visible (MainPrefs.FORM_RATING_NAME));
		Assert.False (Visible (MainPrefs.BUTTON_RATING_STAR));
		Tap (MainPrefs.BUTTON_RATING_STAR_X);
		// After X and a reload with the prefs kept, the star shows again; only OK followed by a
		// reload hides it.
		StartGame (true);
		Assert.True (Visible (MainPrefs.BUTTON_RATING_STAR));

		Tap (MainPrefs.BUTTON_RATING_STAR);
		Tap (MainPrefs.BUTTON_RATING_STAR_OK);
		Assert.Contains ("Open URL: " + MainPrefs.URL_RATE, console.ToString ());
		StartGame (true);
		Assert.False (Visible (MainPrefs.BUTTON_RATING_STAR));
	}

	// 11. Offline production
	[Fact]
	public void OfflineEarningsAreShownOnReturnAndCreditedOnOk ()
	{
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt (MainPrefs.PREF_LEVEL_12H_OFFLINE_PROD, 10);
		PlayerPrefs.SetString (MainPrefs.PREF_CLICK_PER_SECOND, "100");
		// One hour back, at level 10 and 100 per second: 10% of 100 is 10 per second, and 3600 s
		// of that gives 36000. The range allows for the seconds that pass before the load reads
		// the time.
		PlayerPrefs.SetString (MainPrefs.PREF_LAST_QUIT_DATE_TIME, DateTime.Now.AddHours (-1).ToString ());
		StartGame (true);
		Assert.True (Visible (MainPrefs.FORM_12h_OFFLINE_NAME));
		string shown = main.GetComponent12hOffline ().text12hOfflineCandies.text;
		// The label groups thousands with spaces and ends in " Candies"; both are removed before
		// parsing.
		long earned = long.Parse (shown.Replace (" Candies", string.Empty).Replace (" ", string.Empty));
		Assert.InRange (earned, 36000, 36010);

		Tap (MainPrefs.BUTTON_12h_OFFLINE_OK);
		Assert.Equal ((50 + earned).ToString (), Player.Candies);
		Wait (0.3f);
		Assert.False (Visible (MainPrefs.FORM_12h_OFFLINE_NAME));

		// Losing the focus must store the quit time, within two seconds of now, and the current
		// candies.
		EngineLoop.Focus (false);
		DateTime saved = DateTime.Parse (PlayerPrefs.GetString (MainPrefs.PREF_LAST_QUIT_DATE_TIME));
		Assert.InRange ((DateTime.Now - saved).TotalSeconds, 0, 2);
		Assert.Equal (Player.Candies, PlayerPrefs.GetString (MainPrefs.PREF_CANDIES));
	}

	// 12. Hints
	[Fact]
	public void HintsLeadFromTheShopToTheBoosters ()
	{
		StartGame ();
		ComponentHelpMan helpMan = main.GetComponentHelpMan ();
		Wait (11f);
		Assert.Equal (ComponentHelpMan.HINT_BEGINNING_COLORED, helpMan.textBallon.text);
		Tap (MainPrefs.BUTTON_SHOP);
		Tap (MainPrefs.BUTTON_SHOP_POWER_AUTO_CLICK);
		Assert.False (helpMan.helpManOverlay.activeSelf);

		Tap (MainPrefs.BUTTON_SHOP_X);
		Assert.True (helpMan.helpManOverlay.activeSelf);
		Assert.True (helpMan.imageHintBoosters.enabled);
		Wait (15f);
		Assert.Equal (ComponentHelpMan.HINT_BOOSTER_SELECT_COLORED, helpMan.textBallon.text);

		Tap (MainPrefs.BUTTON_BOOSTERS);
		Tap (MainPrefs.BUTTON_BOOSTER_X2_1_MIN);
		// The loop steps 0.02 s at a time while the hint is showing, so the next checks start
		// right after it ends.
		while (helpMan.HaveHintShowed ()) {
			Wait (EngineLoop.STEP);
		}
		Assert.Equal (ComponentHelpMan.HINT_BOOSTER_HAVE_SELECT_X2, helpMan.textBallon.text);
		// At 2.9 s the overlay is still up and 0.2 s later it is gone, which pins its closing
		// between the two waits.
		Wait (2.9f);
		Assert.True (helpMan.helpManOverlay.activeSelf);
		Wait (0.2f);
		Assert.False (helpMan.helpManOverlay.activeSelf);
	}

	// 13. Exit
	[Fact]
	public void BackKeyAsksToExitAndOkQuitsAndSaves ()
	{
		StartGame ();
		// PressKey marks the back key for the next step only, so one step is enough for
		// Main.Update to see it and open the exit form.
		EngineLoop.PressKey (KeyCode.Escape);
		Wait (EngineLoop.STEP);
		Assert.True (Visible (MainPrefs.FORM_EXIT_NAME));
		Tap (MainPrefs.BUTTON_EXIT_CANCEL);
		Wait (0.3f);
		Assert.False (Visible (MainPrefs.FORM_EXIT_NAME));
		Assert.False (EngineLoop.HasQuit);

		Tap (MainPrefs.BUTTON_BIG_CANDY);
		EngineLoop.PressKey (KeyCode.Escape);
		Wait (EngineLoop.STEP);
		Tap (MainPrefs.BUTTON_EXIT_OK);
		Wait (0.3f);
		// By the time the app has quit, the stub has sent the focus loss and OnApplicationQuit,
		// and the prefs must hold the 51 candies.
		Assert.True (EngineLoop.HasQuit);
		Assert.Equal ("51", PlayerPrefs.GetString (MainPrefs.PREF_CANDIES));
	}

	// 14. Badges
	[Fact]
	public void BadgeOpensItsLinkAndHides ()
	{
		StartGame ();
		Tap (MainPrefs.BUTTON_BADGE_1);
		Assert.Contains ("Open URL: " + MainPrefs.URL_MY_BABY, console.ToString ());
		// The badge keeps the link it opened in the prefs and hides itself.
		Assert.Equal (MainPrefs.URL_MY_BABY, PlayerPrefs.GetString (MainPrefs.PREF_BUTTON_BADGE_1_LAST_URL));
		Assert.False (Visible (MainPrefs.BUTTON_BADGE_1));
	}

	// 15. Background candies
	[Fact]
	public void SmallCandiesAppearInTheBackground ()
	{
		StartGame ();
		Wait (1f);
		// Only images under the small candy parent count, and the check accepts 4 or 5 of them.
		Image[] candies = Array.FindAll (UnityEngine.Object.FindObjectsOfType<Image> (),
			image => image.transform.parent == main.GetParentSmallCandy ());
		Assert.InRange (candies.Length, 4, 5);
	}

	// 16. Saved progress
	[Fact]
	public void ProgressSurvivesAQuitAndANewStart ()
	{
		StartGame ();
		Tap (MainPrefs.BUTTON_SHOP);
		Tap (MainPrefs.BUTTON_SHOP_POWER_AUTO_CLICK);
		Tap (MainPrefs.BUTTON_BIG_CANDY);
		// Quitting sends the focus loss and OnApplicationQuit, which leave the progress in the
		// in-memory prefs that StartGame(true) reads back.
		Application.Quit ();

		StartGame (true);
		// 21 is what is left of 50 once the auto click is paid for and one tap is added.
		Assert.Equal ("21", Player.Candies);
		Assert.Equal (1, Shop.AutoClick);
		Assert.Equal ("1 per second", main.GetComponentCandyClickPerSecond ().textClickPerSecond.text);
		Assert.False (main.GetComponentHelpMan ().imageHintShop.enabled);
	}

	// Rules and error paths

	[Fact]
	public void ShopChargesNothingWithoutEnoughCandiesOrAtMax ()
	{
		StartGame ();
		Tap (MainPrefs.BUTTON_SHOP);
		Tap (MainPrefs.BUTTON_SHOP_APPLE);
		// 50 candies are short of the apple's base price of 100, so the error label is filled in
		// and nothing else changes.
		Assert.Equal (ComponentShop.SHOP_MESSAGE_NOT_ENOUGH_CANDIES, Shop.textShopErrorMessage.text);
		Assert.Equal ("50", Player.Candies);
		Assert.Equal (0, Shop.Apple);

		PlayerPrefs.SetString (MainPrefs.PREF_CANDIES, "1000000000000000");
		// At max level both items refuse the purchase even with 10^15 candies, and their labels
		// read MAX.
		PlayerPrefs.SetInt (MainPrefs.PREF_LEVEL_POWER_CLICK, ComponentShop.MAX_LEVEL_POWER_CLICK);
		PlayerPrefs.SetInt (MainPrefs.PREF_LEVEL_12H_OFFLINE_PROD, ComponentShop.MAX_PERCENT_12H_OFFLINE);
		StartGame (true);
		Tap (MainPrefs.BUTTON_SHOP);
		Assert.Equal ("MAX", Shop.textLevelPowerClick.text);
		Tap (MainPrefs.BUTTON_SHOP_POWER_CLICK);
		Tap (MainPrefs.BUTTON_SHOP_12H_OFFLINE_PROD);
		Assert.Equal ("1000000000000000", Player.Candies);
		Assert.Equal ("MAX", Shop.textPercent12HOfflice.text);
	}

	[Fact]
	public void OfflinePriceLabelKeepsItsValueWhenTheShopReopens ()
	{
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetString (MainPrefs.PREF_CANDIES, "100000");
		StartGame (true);
		Tap (MainPrefs.BUTTON_SHOP);
		Tap (MainPrefs.BUTTON_SHOP_12H_OFFLINE_PROD);
		// Buying the offline item moves its price label to 150 000, and reopening the shop must
		// keep that value rather than the base price.
		Assert.Equal ("150 000", Shop.textPrice12HOfflice.text);
		Tap (MainPrefs.BUTTON_SHOP_X);
		Wait (0.3f);
		Tap (MainPrefs.BUTTON_SHOP);
		Assert.Equal ("150 000", Shop.textPrice12HOfflice.text);
	}

	[Fact]
	public void EmptyBoosterShowsItsMessageAndStartsNothing ()
	{
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt (MainPrefs.PREF_X2_CLICK_12h, 0);
		StartGame (true);
		ComponentBoosters boosters = main.GetComponentBoosters ();
		Tap (MainPrefs.BUTTON_BOOSTERS);
		Tap (MainPrefs.BUTTON_BOOSTER_X2_12_HOURS);
		Assert.Equal ("* Booster is empty, wait to win", boosters.textEmptyBooster.text);
		Assert.False (boosters.IsBoosterStarted ());
		Assert.Equal (0, boosters.X2Click12h);
		Assert.True (Visible (MainPrefs.FORM_BOOSTERS_NAME));
	}

	[Fact]
	public void ProductionHoldsAtTheLargestNumberInsteadOfWrapping ()
	{
		PlayerPrefs.DeleteAll ();
		// long.MaxValue - 1 plus 5 per second would pass long.MaxValue; after 1.1 s the candies
		// must stop at long.MaxValue.
		PlayerPrefs.SetString (MainPrefs.PREF_CANDIES, (long.MaxValue - 1).ToString ());
		PlayerPrefs.SetString (MainPrefs.PREF_CLICK_PER_SECOND, "5");
		StartGame (true);
		Wait (1.1f);
		Assert.Equal (long.MaxValue.ToString (), Player.Candies);
	}

	[Fact]
	public void MoreThanThreeTouchesCancelATap ()
	{
		StartGame ();
		// Four touches are more than a tap allows, so the big candy pays nothing and the click is
		// not counted.
		Input.touchCount = 4;
		Tap (MainPrefs.BUTTON_BIG_CANDY);
		Assert.Equal ("50", Player.Candies);
		Assert.Equal (0, Player.LeaderboardAllClicks);
	}

	[Fact]
	public void OfflineEarningsStopAtADayAndAreTheLevelsPercentOfTheRate ()
	{
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt (MainPrefs.PREF_LEVEL_12H_OFFLINE_PROD, 10);
		PlayerPrefs.SetString (MainPrefs.PREF_CLICK_PER_SECOND, "100");
		// Two days back, production counts for at most one day: 86400 s at 10 per second (10% of
		// 100) gives 864000.
		PlayerPrefs.SetString (MainPrefs.PREF_LAST_QUIT_DATE_TIME, DateTime.Now.AddDays (-2).ToString ());
		StartGame (true);
		Assert.Equal ("864 000 Candies", main.GetComponent12hOffline ().text12hOfflineCandies.text);
	}

	[Fact]
	public void WatchVideoWithoutAnAdReadyShowsTheErrorAndNoPrize ()
	{
		StartGame ();
		Tap (MainPrefs.BUTTON_MORE);
		// The flag is cleared after the load, once VideoAds.Start has initialized the service, so
		// no ad is ready for the tap.
		Advertisement.isInitialized = false;
		Tap (MainPrefs.BUTTON_MORE_WATCH_VIDEO);
		Assert.Equal ("* No offer available. Try again", main.GetComponentMore ().textMoreError.text);
		Assert.False (Visible (MainPrefs.BUTTON_REWARD_OVERLAY));
	}
}
