/*
 * Routes UI button presses to Main and its components, choosing the action by the pressed object's
 * name. Start looks up the Main component on the object named MainPrefs.MAIN_CAMERA. OnClickEvent
 * then compares the name against MainPrefs button constants in one if/else chain, so the first
 * equal name wins and an unmatched name does nothing. Most branches take one of a few shapes: open
 * a form with the enter animation and open sound, close a form with the pressed animation and
 * close sound, buy a shop item, use a booster, or open a URL or a leaderboard. This class keeps
 * only the cached Main reference; all other state lives in Main, its components and PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnButtonClick : MonoBehaviour {

	/// <summary>
	/// Set in Start and null until then, so a click handled before Start has run would throw at the
	/// first call on main.
	/// </summary>
	private Main main;

	private void Start(){

		// GameObject.Find returns null when no active object has this name, and GetComponent would
		// then throw. The Main script must sit on that named object.
		main = GameObject.Find (MainPrefs.MAIN_CAMERA).GetComponent<Main> ();
	}
	
	/// <summary>
	/// Expects the clicked object itself as the argument. Matching uses pressedObj.name with
	/// string.Equals, which is ordinal and case-sensitive, so renaming an object in the scene makes
	/// its button fall through every branch and do nothing.
	/// </summary>
	public void OnClickEvent(GameObject pressedObj){

		// Presses are dropped while more than three fingers touch the screen. For example, a
		// touchCount of 3 still passes, while 4 returns at once.
		if (Input.touchCount > 3) {

			return;
		}

		// Tapping the big candy plays its own sound and asks the candy-touch component to spawn a
		// click prefab. No animation or form is involved.
		if (pressedObj.name.Equals (MainPrefs.BUTTON_BIG_CANDY)) {

			main.GetAudioBigCandy().Play();
			main.GetCandyTouch().GenerateCandyClickPrefab();

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_EXIT_OK_X) || pressedObj.name.Equals(MainPrefs.BUTTON_EXIT_CANCEL)) {

			// Both the X and Cancel buttons of the exit form share this path: animate, play the
			// close sound, then hide the form by its MainPrefs name string.
			main.PlayAnimationMainButton (pressedObj.name, MainPrefs.ANIMATION_STATE_PRESSED);
			main.GetAudioSoundFormClose().Play();
			main.HideForm (MainPrefs.FORM_EXIT_NAME);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_EXIT_OK)) {

			// The confirm button hides the form before CarotineAppExit runs, and it plays no
			// button animation.
			main.GetAudioSoundFormClose().Play();
			main.HideForm (MainPrefs.FORM_EXIT_NAME);
			main.CarotineAppExit();

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_BADGE_1)) {

			// After the enter animation and open sound, the badge deactivates whatever
			// GameObject.Find returns for its own name. It then stores Badge.url_1 under
			// PREF_BUTTON_BADGE_1_LAST_URL before opening that URL.
			main.PlayAnimationMainButton(pressedObj.name, MainPrefs.ANIMATION_STATE_ENTER);
			main.GetAudioSoundFormOpen().Play();
			GameObject.Find (pressedObj.name).SetActive(false);
			PlayerPrefs.SetString(MainPrefs.PREF_BUTTON_BADGE_1_LAST_URL, Badge.url_1);
			Application.OpenURL (Badge.url_1);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_BADGE_2)) {

			// Same steps as the first badge, using the second badge's URL and pref key. Keep the
			// two branches matching when changing either one.
			main.PlayAnimationMainButton(pressedObj.name, MainPrefs.ANIMATION_STATE_ENTER);
			main.GetAudioSoundFormOpen().Play();
			GameObject.Find (pressedObj.name).SetActive(false);
			PlayerPrefs.SetString(MainPrefs.PREF_BUTTON_BADGE_2_LAST_URL, Badge.url_2);
			Application.OpenURL (Badge.url_2);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_12h_OFFLINE_X) || 
		           pressedObj.name.Equals (MainPrefs.BUTTON_12h_OFFLINE_OK)) {

			// Either button of the 12-hour offline form closes it and then calls
			// Got12hOfflineCandies, so X and OK lead to the same call.
			main.PlayAnimationMainButton (pressedObj.name, MainPrefs.ANIMATION_STATE_PRESSED);
			main.GetAudioSoundFormClose().Play();
			main.HideForm (MainPrefs.FORM_12h_OFFLINE_NAME);
			main.GetComponent12hOffline().Got12hOfflineCandies();

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_RATING_STAR)) {

			// Opening the rating form also tells the rating component to hide the star. ShowForm
			// takes a Main form constant, whereas HideForm takes a MainPrefs form name string.
			main.PlayAnimationMainButton(pressedObj.name, MainPrefs.ANIMATION_STATE_ENTER);
			main.GetAudioSoundFormOpen().Play();
			main.ShowForm (Main.FORM_RATING);
			main.GetComponentRating().HideRatingStar();

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_RATING_STAR_X)) {

			// Closing with X only hides the form. Unlike OK, it does not call
			// HideRatingStarForever and opens no URL.
			main.PlayAnimationMainButton (pressedObj.name, MainPrefs.ANIMATION_STATE_PRESSED);
			main.GetAudioSoundFormClose().Play();
			main.HideForm (MainPrefs.FORM_RATING_NAME);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_RATING_STAR_OK)) {

			// print writes the button name to the Unity log. The form then closes,
			// HideRatingStarForever runs and the rating URL opens, with no button animation on
			// this path.
			print (MainPrefs.BUTTON_RATING_STAR_OK);
			main.GetAudioSoundFormClose().Play();
			main.HideForm (MainPrefs.FORM_RATING_NAME);
			main.GetComponentRating().HideRatingStarForever();
			Application.OpenURL(MainPrefs.URL_RATE);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP)) {

			// The shop opens like the other forms: enter animation, open sound, then ShowForm with
			// a Main constant.
			main.PlayAnimationMainButton(pressedObj.name, MainPrefs.ANIMATION_STATE_ENTER);
			main.GetAudioSoundFormOpen().Play();
			main.ShowForm (Main.FORM_SHOP);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_X)) {

			// After the shop closes, the help component is asked to show the booster-selection
			// hints, passing both the plain and the colored hint constants.
			main.PlayAnimationMainButton(pressedObj.name, MainPrefs.ANIMATION_STATE_PRESSED);
			main.GetAudioSoundFormClose().Play();
			main.HideForm (MainPrefs.FORM_SHOP_NAME);
			main.GetComponentHelpMan().ShowHintBoosters (ComponentHelpMan.HINT_BOOSTER_SELECT,
			                                             ComponentHelpMan.HINT_BOOSTER_SELECT_COLORED);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_12H_OFFLINE_PROD)) {
			
			// The offline product and the power click have their own buy methods. The remaining
			// shop items all go through the shared five-argument Buy call.
			main.GetComponentShop().Buy12HOfflineProd();

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_POWER_CLICK)) {

			main.GetComponentShop().BuyPowerClick();

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_POWER_AUTO_CLICK)) {

			// Each generic item passes its index, its CPS constant, its price constant, and the
			// level and price text fields held on the shop component. Auto click is the only item
			// that also hides the opening hint afterwards.
			main.GetComponentShop().Buy(ComponentShop.INDEX_AUTO_CLICK, ComponentShop.CPS_AUTO_CLICK, ComponentShop.PRICE_AUTO_CLICK,
			                            main.GetComponentShop().textLevelAutoClick, main.GetComponentShop().textPriceAutoClick);

			main.GetComponentHelpMan().HideHintBeginnig();

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_APPLE)) {

			// The argument pattern repeats for each item, with no lookup table. Adding an item
			// means adding a matching branch with its own index, CPS and price constants and text
			// fields.
			main.GetComponentShop().Buy(ComponentShop.INDEX_APPLE, ComponentShop.CPS_APPLE, 
			                            ComponentShop.PRICE_APPLE, main.GetComponentShop().textLevelApple, 
			                            main.GetComponentShop().textPriceApple);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_STRAWBERRY)) {

			main.GetComponentShop().Buy(ComponentShop.INDEX_STRAWBERRY, ComponentShop.CPS_STRAWBERRY, 
			                            ComponentShop.PRICE_STRAWBERRY, main.GetComponentShop().textLevelStrawberry, 
			                            main.GetComponentShop().textPriceStrawberry);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_TOASTER)) {

			main.GetComponentShop().Buy(ComponentShop.INDEX_TOASTER, ComponentShop.CPS_TOASTER, 
			                            ComponentShop.PRICE_TOASTER, main.GetComponentShop().textLevelToaster, 
			                            main.GetComponentShop().textPriceToaster);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_ICE_CREAM_FAB)) {

			main.GetComponentShop().Buy(ComponentShop.INDEX_ICE_CREAM_FAB, ComponentShop.CPS_ICE_CREAM_FAB, 
			                            ComponentShop.PRICE_ICE_CREAM_FAB, main.GetComponentShop().textLevelIceCreamFab, 
			                            main.GetComponentShop().textPriceIceCreamFab);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_BUBBLES_FAB)) {

			// The CPS and price constants read BUBLES while the index and text fields read
			// Bubbles. Copy each spelling as declared when editing.
			main.GetComponentShop().Buy(ComponentShop.INDEX_BUBBLES_FAB, ComponentShop.CPS_BUBLES_FAB, 
			                            ComponentShop.PRICE_BUBLES_FAB, main.GetComponentShop().textLevelBubblesFab, 
			                            main.GetComponentShop().textPriceBubblesFab);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_CANDY_TREES)) {

			main.GetComponentShop().Buy(ComponentShop.INDEX_CANDY_TREES, ComponentShop.CPS_CANDY_TREES, 
			                            ComponentShop.PRICE_CANDY_TREES, main.GetComponentShop().textLevelCandyTrees, 
			                            main.GetComponentShop().textPriceCandyTrees);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_BAGS_OF_CANDIES)) {

			main.GetComponentShop().Buy(ComponentShop.INDEX_BAGS_OF_CANDIES, ComponentShop.CPS_BAGS_OF_CANDIES, 
			                            ComponentShop.PRICE_BAGS_OF_CANDIES, main.GetComponentShop().textLevelBagsOfCandies, 
			                            main.GetComponentShop().textPriceBagsOfCandies);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_PUDDING_MOUNTAINS)) {

			main.GetComponentShop().Buy(ComponentShop.INDEX_PUDDING_MOUNTAINS, ComponentShop.CPS_PUDDING_MOUNTAINS, 
			                            ComponentShop.PRICE_PUDDING_MOUNTAINS, main.GetComponentShop().textLevelPuddingMountains, 
			                            main.GetComponentShop().textPricePuddingMountains);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_CHOCO_MOUNTAINS)) {

			// The index constant and text fields use CHOKO/Choko, while the CPS and price
			// constants use CHOCO.
			main.GetComponentShop().Buy(ComponentShop.INDEX_CHOKO_MOUNTAINS, ComponentShop.CPS_CHOCO_MOUNTAINS, 
			                            ComponentShop.PRICE_CHOCO_MOUNTAINS, main.GetComponentShop().textLevelChokoMountains, 
			                            main.GetComponentShop().textPriceChokoMountains);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_CANDY_FLOWERS)) {
			
			main.GetComponentShop().Buy(ComponentShop.INDEX_CANDY_FLOWERS, ComponentShop.CPS_CANDY_FLOWERS, 
			                            ComponentShop.PRICE_CANDY_FLOWERS, main.GetComponentShop().textLevelCandyFlowers, 
			                            main.GetComponentShop().textPriceCandyFlowers);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_ALIEN_CANDIES)) {
			
			main.GetComponentShop().Buy(ComponentShop.INDEX_ALIEN_CANDIES, ComponentShop.CPS_ALIEN_CANDIES, 
			                            ComponentShop.PRICE_ALIEN_CANDIES, main.GetComponentShop().textLevelAlienCandies, 
			                            main.GetComponentShop().textPriceAlienCandies);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_ALIEN_TREES)) {
			
			main.GetComponentShop().Buy(ComponentShop.INDEX_ALIEN_TREES, ComponentShop.CPS_ALIEN_TREES, 
			                            ComponentShop.PRICE_ALIEN_TREES, main.GetComponentShop().textLevelAlienTrees, 
			                            main.GetComponentShop().textPriceAlienTrees);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_ALIEN_SPIRALS)) {
			
			main.GetComponentShop().Buy(ComponentShop.INDEX_ALIEN_SPIRALS, ComponentShop.CPS_ALIEN_SPIRALS, 
			                            ComponentShop.PRICE_ALIEN_SPIRALS, main.GetComponentShop().textLevelAlienSpirals, 
			                            main.GetComponentShop().textPriceAlienSpirals);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_ALIEN_MUSHROOMS)) {
			
			main.GetComponentShop().Buy(ComponentShop.INDEX_ALIEN_MUSHROOMS, ComponentShop.CPS_ALIEN_MUSHROOMS, 
			                            ComponentShop.PRICE_ALIEN_MUSHROOMS, main.GetComponentShop().textLevelAlienMushrooms, 
			                            main.GetComponentShop().textPriceAlienMushrooms);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_ALIEN_VIRUS)) {
			
			main.GetComponentShop().Buy(ComponentShop.INDEX_ALIEN_VIRUS, ComponentShop.CPS_ALIEN_VIRUS, 
			                            ComponentShop.PRICE_ALIEN_VIRUS, main.GetComponentShop().textLevelAlienVirus, 
			                            main.GetComponentShop().textPriceAlienVirus);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_EARTH_CANDIES)) {
			
			main.GetComponentShop().Buy(ComponentShop.INDEX_EARTH_CANDIES, ComponentShop.CPS_EARTH_CANDIES, 
			                            ComponentShop.PRICE_EARTH_CANDIES, main.GetComponentShop().textLevelEarthCandies, 
			                            main.GetComponentShop().textPriceEarthCandies);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_MARS_CANDIES)) {
			
			main.GetComponentShop().Buy(ComponentShop.INDEX_MARS_CANDIES, ComponentShop.CPS_MARS_CANDIES, 
			                            ComponentShop.PRICE_MARS_CANDIES, main.GetComponentShop().textLevelMarsCandies, 
			                            main.GetComponentShop().textPriceMarsCandies);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_JUPITER_CANDIES)) {
			
			main.GetComponentShop().Buy(ComponentShop.INDEX_JUPITER_CANDIES, ComponentShop.CPS_JUPITER_CANDIES, 
			                            ComponentShop.PRICE_JUPITER_CANDIES, main.GetComponentShop().textLevelJupiterCandies, 
			                            main.GetComponentShop().textPriceJupiterCandies);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_SATURN_CANDIES)) {
			
			main.GetComponentShop().Buy(ComponentShop.INDEX_SATURN_CANDIES, ComponentShop.CPS_SATURN_CANDIES, 
			                            ComponentShop.PRICE_SATURN_CANDIES, main.GetComponentShop().textLevelSaturnCandies, 
			                            main.GetComponentShop().textPriceSaturnCandies);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_URANUS_CANDIES)) {
			
			main.GetComponentShop().Buy(ComponentShop.INDEX_URANUS_CANDIES, ComponentShop.CPS_URANUS_CANDIES, 
			                            ComponentShop.PRICE_URANUS_CANDIES, main.GetComponentShop().textLevelUranusCandies, 
			                            main.GetComponentShop().textPriceUranusCandies);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_NEPTUNE_CANDIES)) {
			
			main.GetComponentShop().Buy(ComponentShop.INDEX_NEPTUNE_CANDIES, ComponentShop.CPS_NEPTUNE_CANDIES, 
			                            ComponentShop.PRICE_NEPTUNE_CANDIES, main.GetComponentShop().textLevelNeptuneCandies, 
			                            main.GetComponentShop().textPriceNeptuneCandies);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_PLUTON_CANDIES)) {
			
			main.GetComponentShop().Buy(ComponentShop.INDEX_PLUTON_CANDIES, ComponentShop.CPS_PLUTON_CANDIES, 
			                            ComponentShop.PRICE_PLUTON_CANDIES, main.GetComponentShop().textLevelPlutonCandies, 
			                            main.GetComponentShop().textPricePlutonCandies);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_MILKY_WAY)) {
			
			main.GetComponentShop().Buy(ComponentShop.INDEX_MILKY_WAY, ComponentShop.CPS_MILKY_WAY, 
			                            ComponentShop.PRICE_MILKY_WAY, main.GetComponentShop().textLevelMilkyWay, 
			                            main.GetComponentShop().textPriceMilkyWay);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_ASTEROID_CANDIES)) {
			
			// The text fields for this item are named textLevelAsteriodCandies and
			// textPriceAsteriodCandies, unlike the ASTEROID constants.
			main.GetComponentShop().Buy(ComponentShop.INDEX_ASTEROID_CANDIES, ComponentShop.CPS_ASTEROID_CANDIES, 
			                            ComponentShop.PRICE_ASTEROID_CANDIES, main.GetComponentShop().textLevelAsteriodCandies, 
			                            main.GetComponentShop().textPriceAsteriodCandies);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_SUN_CANDIES)) {
			
			main.GetComponentShop().Buy(ComponentShop.INDEX_SUN_CANDIES, ComponentShop.CPS_SUN_CANDIES, 
			                            ComponentShop.PRICE_SUN_CANDIES, main.GetComponentShop().textLevelSunCandies, 
			                            main.GetComponentShop().textPriceSunCandies);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_UNIVERSE_CANDIES)) {
			
			main.GetComponentShop().Buy(ComponentShop.INDEX_UNIVERSE_CANDIES, ComponentShop.CPS_UNIVERSE_CANDIES, 
			                            ComponentShop.PRICE_UNIVERSE_CANDIES, main.GetComponentShop().textLevelUniverseCandies, 
			                            main.GetComponentShop().textPriceUniverseCandies);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_SHOP_GOD)) {
			
			// The button constant is BUTTON_SHOP_GOD, but the shop constants end in GOD_CANDIES
			// and the text fields end in God.
			main.GetComponentShop().Buy(ComponentShop.INDEX_GOD_CANDIES, ComponentShop.CPS_GOD_CANDIES, 
			                            ComponentShop.PRICE_GOD_CANDIES, main.GetComponentShop().textLevelGod, 
			                            main.GetComponentShop().textPriceGod);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_MORE)) {

			// The More form opens with the same animation, sound and ShowForm steps as the other
			// forms.
			main.PlayAnimationMainButton(pressedObj.name, MainPrefs.ANIMATION_STATE_ENTER);
			main.GetAudioSoundFormOpen().Play();
			main.ShowForm (Main.FORM_MORE);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_MORE_X)) {

			// Closes the More form with the pressed animation and close sound, hiding it by its
			// MainPrefs name.
			main.PlayAnimationMainButton(pressedObj.name, MainPrefs.ANIMATION_STATE_PRESSED);
			main.GetAudioSoundFormClose().Play();
			main.HideForm (MainPrefs.FORM_MORE_NAME);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_MORE_WATCH_VIDEO)) {
			
            // Plays a click and hands off to GotPrizeVideo on the More component. No form or
            // animation changes happen here.
            main.GetAudioSoundClick().Play();
			main.GetComponentMore().GotPrizeVideo();

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_MORE_SHARE_ON_FB)) {
			
            main.GetAudioSoundClick().Play();
			// Candies is held as a string, so it is parsed to long before formatting. A null value
			// throws ArgumentNullException, an empty or non-numeric value throws FormatException,
			// and a value above long.MaxValue throws OverflowException, each escaping
			// OnClickEvent.
			long prizeCandies = long.Parse (main.GetPlayer().Candies);
			// Formatting uses the pattern constant from CandyClickPerSecond together with the
			// NumberFormatInfo returned by its component.
			string prizeCandiesString = prizeCandies.ToString (CandyClickPerSecond.PATTERN_CANDIES_FORMAT, main.GetComponentCandyClickPerSecond().GetNumberFormatInfo());
			string message = "I make " + prizeCandiesString + ". Can you make more ?";
			// The finished message goes to the share dialog of the Facebook setup object that Main
			// returns.
			main.GetFBSetup ().OpenShareDialog (message);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_REWARD_OK)) {
			
			// Dismissing the reward overlay plays the close sound and leaves the hiding to the
			// More component.
			main.GetAudioSoundFormClose().Play();
			main.GetComponentMore ().HideRewardedOverlay ();

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_MORE_GAMES)) {

			// The three link buttons each play the click sound and open a fixed URL from
			// MainPrefs.
			main.GetAudioSoundClick().Play();
			Application.OpenURL (MainPrefs.URL_MORE_GAMES);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_MORE_FB_PAGE)) {

			main.GetAudioSoundClick().Play();
			Application.OpenURL (MainPrefs.URL_FACEBOOK);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_MORE_GOOGLE_PLUS)) {
			
			main.GetAudioSoundClick().Play();
			Application.OpenURL (MainPrefs.URL_GOOGLE_PLUS);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_MORE_GOOGLE_GAMES)) {
			
			main.GetAudioSoundClick().Play();
			// This button toggles sign-in through LoginOrSignOut instead of opening a form.
			main.GetAchievements().LoginOrSignOut();
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_BOOSTERS)) {

			// Opens the boosters form with the enter animation and open sound.
			main.PlayAnimationMainButton(pressedObj.name, MainPrefs.ANIMATION_STATE_ENTER);
			main.GetAudioSoundFormOpen().Play();
			main.ShowForm (Main.FORM_BOOSTERS);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_BOOSTERS_X)) {

			// Closing boosters is left entirely to CloseForm on the boosters component, with no
			// animation or sound here.
			main.GetComponentBoosters().CloseForm();

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_BOOSTER_X2_30_SEC)) {
			
			// Each booster button maps to one ComponentBoosters constant, and UseBooster handles
			// the rest.
			main.GetComponentBoosters().UseBooster (ComponentBoosters.BOOSTER_X2_CLICK_30s);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_BOOSTER_X2_1_MIN)) {

			main.GetComponentBoosters().UseBooster (ComponentBoosters.BOOSTER_X2_CLICK_1m);
			// Only the one-minute booster also shows the x2 hint, passing string.Empty as the
			// second argument.
			main.GetComponentHelpMan().ShowHintHaveBoosterX2(ComponentHelpMan.HINT_BOOSTER_HAVE_SELECT_X2, string.Empty);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_BOOSTER_X2_1_HOUR)) {

			main.GetComponentBoosters().UseBooster (ComponentBoosters.BOOSTER_X2_CLICK_1h);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_BOOSTER_X2_12_HOURS)) {

			main.GetComponentBoosters().UseBooster (ComponentBoosters.BOOSTER_X2_CLICK_12h);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_LEADERBOARD)) {

			// Opens the leaderboards form with the enter animation and open sound.
			main.PlayAnimationMainButton(pressedObj.name, MainPrefs.ANIMATION_STATE_ENTER);
			main.GetAudioSoundFormOpen().Play();
			main.ShowForm (Main.FORM_LEADERBOARDS);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_LEADERBOARD_X)) {

			// Closes the leaderboards form by its MainPrefs name string.
			main.PlayAnimationMainButton(pressedObj.name, MainPrefs.ANIMATION_STATE_PRESSED);
			main.GetAudioSoundFormClose().Play();
			main.HideForm (MainPrefs.FORM_LEADERBOARDS_NAME);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_LEADERBOARD_ALL_CANDIES)) {

			// Each leaderboard button plays a click and asks the achievements object to show one
			// id from GPGameServicesIds. This branch also prints the button name.
			print (MainPrefs.BUTTON_LEADERBOARD_ALL_CANDIES);
			main.GetAudioSoundClick().Play();
			main.GetAchievements ().ShowLeaderboard (GPGameServicesIds.leaderboard_all_candies);

		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_LEADERBOARD_ALL_CLICKS)) {

			main.GetAudioSoundClick().Play();
			main.GetAchievements().ShowLeaderboard (GPGameServicesIds.leaderboard_all_clicks);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_LEADERBOARD_LOGIN_TIME)) {

			main.GetAudioSoundClick().Play();
			main.GetAchievements()
				.ShowLeaderboard (GPGameServicesIds.leaderboard_login_time);
			
		} else if (pressedObj.name.Equals (MainPrefs.BUTTON_LEADERBOARD_ALL_X2_CLICKS)) {
			
			// The all-x2-clicks button opens the used-boosters leaderboard. This pairing of button
			// name to id is the only link between the two.
			main.GetAudioSoundClick().Play();
			main.GetAchievements()
				.ShowLeaderboard (GPGameServicesIds.leaderboard_all_used_boosters);
			
		}
	}
}
