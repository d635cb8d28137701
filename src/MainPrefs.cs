/*
 * Holds only static readonly string values that name things elsewhere: settings keys, scene
 * objects, animator states, forms, sounds, buttons, shop items and outside pages. There are no
 * methods and no instance state, so nothing depends on call order. Callers read the fields by
 * class name, such as MainPrefs.PREF_CANDIES, and never need an instance. Because the fields are
 * static readonly rather than const, callers read each value at run time instead of having it
 * copied into their own compiled code.
 */
using UnityEngine;

/// <summary>
/// The class derives from MonoBehaviour, so it can be attached to a GameObject, but it declares no
/// Unity callbacks and no serialized fields. Attaching it adds no behaviour.
/// </summary>
public class MainPrefs : MonoBehaviour
{

    // Advertises prefs
    public static readonly string ADS = "Ads";
    /// <summary>
    /// Plain identifiers kept beside the ad key. Their values read like the field names in mixed
    /// case.
    /// </summary>
    public static readonly string LEADERBOARD = "Leaderboard";
    public static readonly string ACHIEVEMENTS = "Achievements";
    public static readonly string URL_FACEBOOK = "https://m.facebook.com/example.page";
    public static readonly string URL_GOOGLE_PLUS = "https://plus.google.com/u/0/000000000000000000000/posts";

    /// <summary>
    /// These store addresses use an app-store scheme instead of http, so opening them only works
    /// where something on the device handles that scheme.
    /// </summary>
    public static readonly string URL_MY_BABY = "market://details?id=com.example.baby";
    /// <summary>
    /// The escaped quotes put literal double-quote characters into the value, so a multi-word
    /// publisher name stays one search term.
    /// </summary>
    public static readonly string URL_MORE_GAMES = "market://search?q=pub:\"Example Studio\"";
    public static readonly string URL_RATE = "market://details?id=com.example.candy.clicker";

    /// <summary>
    /// The numbered badge names pair with the two PREF_BUTTON_BADGE_*_LAST_URL keys below, one key
    /// per badge.
    /// </summary>
    public static readonly string BUTTON_BADGE_1 = "Badge_1";
    public static readonly string BUTTON_BADGE_2 = "Badge_2";

    // Parent objects
    public static readonly string MAIN_CAMERA = "Main Camera";
    /// <summary>
    /// "Main Camera" and "Canvas" match the names Unity gives a new camera and a new UI canvas. A
    /// scene object renamed in the editor no longer matches these values.
    /// </summary>
    public static readonly string MAIN_CANVAS = "Canvas";
    public static readonly string PARENT_SMALL_BACKGROUND_CANDY = "Parent_Small_Background_Candy";
    public static readonly string PARENT_CANDY_CLICK = "Parent_Candy_Click";
    public static readonly string BUTTON_BIG_CANDY = "Big_Candy";
    /// <summary>
    /// Animator state names must match character for character, including case. Editing a value
    /// here without renaming the state breaks the match.
    /// </summary>
    public static readonly string ANIMATION_STATE_ENTER = "Enter";
    public static readonly string ANIMATION_STATE_PRESSED = "Pressed";
    public static readonly string ANIMATION_STATE_FORM_OPEN = "Open";
    public static readonly string ANIMATION_STATE_FORM_CLOSE = "Close";

    // Pref buttons
    public static readonly string PREF_BUTTON_BADGE_1_LAST_URL = "PREF_BUTTON_BADGE_1_LAST_URL";
    /// <summary>
    /// For the keys from here down, the value is usually the field name itself. The string value,
    /// not the field name, is the identifier, so renaming a field is harmless but editing a value
    /// changes the key it names.
    /// </summary>
    public static readonly string PREF_BUTTON_BADGE_2_LAST_URL = "PREF_BUTTON_BADGE_2_LAST_URL";

    // Pref candies
    public static readonly string PREF_CANDIES = "PREF_CANDIES";
    /// <summary>
    /// Per-second rates get keys separate from the candy total, so each can be stored and read on
    /// its own.
    /// </summary>
    public static readonly string PREF_CLICK_PER_SECOND = "PREF_CLICK_PER_SECOND";
    public static readonly string PREF_TOUCH_PER_SECOND = "PREF_TOUCH_PER_SECOND";

    // Pref hints
    public static readonly string PREF_HINT_BEGINNING = "PREF_HINT_BEGINNING";
    /// <summary>
    /// The hint keys name one entry each. Their values are not tied to any form or button name in
    /// this class.
    /// </summary>
    public static readonly string PREF_HINT_BOOSTERS = "PREF_HINT_BOOSTERS";
    public static readonly string PREF_HINT_HAVE_BOOSTER_X2 = "PREF_HINT_HAVE_BOOSTER_X2";

    // Pref levels
    public static readonly string PREF_LEVEL_12H_OFFLINE_PROD = "PREF_LEVEL_12H_OFFLINE_PROD";
    public static readonly string PREF_LEVEL_POWER_CLICK = "PREF_LEVEL_POWER_CLICK";
    /// <summary>
    /// This value differs from its field name. Code that builds a key from text, instead of reading
    /// the field, has to use the value as written.
    /// </summary>
    public static readonly string PREF_LEVEL_AUTO_CLICK = "PREF_LEVEL_POWER_AUTO_CLICK";
    public static readonly string PREF_LEVEL_APPLE = "PREF_LEVEL_POWER_APPLE";
    public static readonly string PREF_LEVEL_STRAWBERRY = "PREF_LEVEL_STRAWBERRY";
    public static readonly string PREF_LEVEL_TOASTER = "PREF_LEVEL_TOASTER";
    public static readonly string PREF_LEVEL_ICE_CREAM_FAB = "PREF_LEVEL_ICE_CREAM_FAB";
    public static readonly string PREF_LEVEL_BUBBLES_FAB = "PREF_LEVEL_BUBBLES_FAB";
    public static readonly string PREF_LEVEL_CANDY_TREES = "PREF_LEVEL_CANDY_TREES";
    public static readonly string PREF_LEVEL_BAGS_OF_CANDIES = "PREF_LEVEL_BAGS_OF_CANDIES";
    public static readonly string PREF_LEVEL_PUDDING_MOUNTAINS = "PREF_LEVEL_PUDDING_MOUNTAINS";
    public static readonly string PREF_LEVEL_CHOKO_MOUNTAINS = "PREF_LEVEL_CHOKO_MOUNTAINS";
    public static readonly string PREF_LEVEL_CANDY_FLOWERS = "PREF_LEVEL_CANDY_FLOWERS";
    public static readonly string PREF_LEVEL_ALIEN_CANDIES = "PREF_LEVEL_ALIEN_CANDIES";
    public static readonly string PREF_LEVEL_ALIEN_TREES = "PREF_LEVEL_ALIEN_TREES";
    public static readonly string PREF_LEVEL_ALIEN_SPIRALS = "PREF_LEVEL_ALIEN_SPIRALS";
    public static readonly string PREF_LEVEL_ALIEN_MUSHROOMS = "PREF_LEVEL_ALIEN_MUSHROOMS";
    public static readonly string PREF_LEVEL_ALIEN_VIRUS = "PREF_LEVEL_ALIEN_VIRUS";
    public static readonly string PREF_LEVEL_EARTH_CANDIES = "PREF_LEVEL_EARTH_CANDIES";
    public static readonly string PREF_LEVEL_MARS_CANDIES = "PREF_LEVEL_MARS_CANDIES";
    public static readonly string PREF_LEVEL_JUPITER_CANDIES = "PREF_LEVEL_JUPITER_CANDIES";
    public static readonly string PREF_LEVEL_SATURN_CANDIES = "PREF_LEVEL_SATURN_CANDIES";
    public static readonly string PREF_LEVEL_URANUS_CANDIES = "PREF_LEVEL_URANUS_CANDIES";
    public static readonly string PREF_LEVEL_NEPTUNE_CANDIES = "PREF_LEVEL_NEPTUNE_CANDIES";
    /// <summary>
    /// Here too the stored value differs from the field name, and only the value counts as the key.
    /// </summary>
    public static readonly string PREF_LEVEL_PLUTON_CANDIES = "PREF_LEVEL_PUTON_CANDIES";
    public static readonly string PREF_LEVEL_MILKY_WAY = "PREF_LEVEL_MILKY_WAY";
    public static readonly string PREF_LEVEL_ASTEROID_CANDIES = "PREF_LEVEL_ASTEROID_CANDIES";
    public static readonly string PREF_LEVEL_SUN_CANDIES = "PREF_LEVEL_SUN_CANDIES";
    public static readonly string PREF_LEVEL_UNIVERSE_CANDIES = "PREF_LEVEL_UNIVERSE_CANDIES";
    public static readonly string PREF_LEVEL_GOD_CANDIES = "PREF_LEVEL_GOD_CANDIES";

    // Pref rating
    public static readonly string PREF_RATING_STAR = "PREF_RATING_STAR";

    // Pref Offline mode
    public static readonly string PREF_LAST_QUIT_DATE_TIME = "PREF_LAST_QUIT_DATE_TIME";

    // Pref ads - All ads should be hidden
    public static readonly string PREF_HIDE_ADS = "PREF_HIDE_ADS";

    // Pref boosters
    public static readonly string PREF_X2_CLICK_TIMER_SECONDS = "PREF_X2_CLICK_TIMER";
    /// <summary>
    /// Four booster keys, for 30 seconds, 1 minute, 1 hour and 12 hours, sit beside a separate
    /// timer key. The timer key's value lacks the "_SECONDS" ending of its field name.
    /// </summary>
    public static readonly string PREF_X2_CLICK_30s = "PREF_X2_CLICK_30s";
    public static readonly string PREF_X2_CLICK_1m = "PREF_X2_CLICK_1m";
    public static readonly string PREF_X2_CLICK_1h = "PREF_X2_CLICK_1h";
    public static readonly string PREF_X2_CLICK_12h = "PREF_X2_CLICK_12h";

    // Pref leaderboard
    public static readonly string PREF_LEADERBOARD_ALL_CLICKS = "PREF_LEADERBOARD_ALL_CLICKS";
    /// <summary>
    /// There are three leaderboard keys, while the leaderboard buttons further down number four.
    /// </summary>
    public static readonly string PREF_LEADERBOARD_LOGIN_TIME = "PREF_LEADERBOARD_LOGIN_TIME";
    public static readonly string PREF_LEADERBOARD_BOOSTERS = "PREF_LEADERBOARD_BOOSTERS";

    // Pref Slider candies
    public static readonly string PREF_SLIDER_CANDIES_PROGRESS = "PREF_SLIDER_CANDIES_PROGRESS";

    // Forms

    public static readonly string FORM_SHOP_NAME = "Form_Shop";
    public static readonly string FORM_MORE_NAME = "Form_More";
    public static readonly string FORM_BOOSTERS_NAME = "Form_Boosters";
    public static readonly string FORM_LEADERBOARDS_NAME = "Form_Leaderboards";
    public static readonly string FORM_RATING_NAME = "Form_Rating";
    public static readonly string FORM_12h_OFFLINE_NAME = "Form_12H_Offline";
    public static readonly string FORM_EXIT_NAME = "Form_Exit";
    /// <summary>
    /// "Scroll View" is the name Unity gives a new UI scroll view, so it matches unless the object
    /// is renamed.
    /// </summary>
    public static readonly string FORM_SCROLL_VIEW = "Scroll View";

    /// <summary>
    /// Sound object names, kept apart from form names even where they share a theme, such as open
    /// and close.
    /// </summary>
    public static readonly string SOUND_CLOSE = "Sound_Form_Close";
    public static readonly string SOUND_OPEN = "Sound_Form_Open";
    public static readonly string SOUND_CLICK = "Sound_Click";
    public static readonly string SOUND_CANDIES_TRANSFORM = "Sound_Candies_Transofrm";

    // Buttons
    public static readonly string BUTTON_SHOP = "Button_Shop";
    /// <summary>
    /// Most close-button names are the form name plus "_X", for example "Form_Shop" becomes
    /// "Form_Shop_X".
    /// </summary>
    public static readonly string BUTTON_SHOP_X = "Form_Shop_X";

    public static readonly string BUTTON_MORE = "Button_More";
    public static readonly string BUTTON_MORE_X = "Form_More_X";

    public static readonly string BUTTON_BOOSTERS = "Button_Boosters";
    public static readonly string BUTTON_BOOSTERS_X = "Form_Boosters_X";

    public static readonly string BUTTON_LEADERBOARD = "Button_Leaderboard";
    public static readonly string BUTTON_LEADERBOARD_X = "Form_Leaderboards_X";

    public static readonly string BUTTON_RATING_STAR = "Button_Star_Icon";
    public static readonly string BUTTON_RATING_STAR_X = "Form_Rating_X";

    /// <summary>
    /// This close-button name differs in letter case from FORM_12h_OFFLINE_NAME ("12h" against
    /// "12H"). Joining that form name with "_X" gives a different string.
    /// </summary>
    public static readonly string BUTTON_12h_OFFLINE_X = "Form_12h_Offline_X";

    public static readonly string BUTTON_EXIT_OK_X = "Form_Exit_X";

    /// <summary>
    /// Confirm and cancel buttons use a "Button_" prefix, not the "Form_..._X" pattern used for
    /// close buttons.
    /// </summary>
    public static readonly string BUTTON_EXIT_OK = "Button_Exit_OK";

    public static readonly string BUTTON_EXIT_CANCEL = "Button_Exit_Cancel";

    public static readonly string BUTTON_12h_OFFLINE_OK = "Button_12H_Offline_OK";

    public static readonly string BUTTON_RATING_STAR_OK = "Button_Rating_OK";

    /// <summary>
    /// The 30 shop item names run in the same order as the 30 PREF_LEVEL_* keys. The first item
    /// pairs with PREF_LEVEL_12H_OFFLINE_PROD and the last with PREF_LEVEL_GOD_CANDIES. Adding or
    /// reordering an item on one side breaks the pairing unless the other side changes too.
    /// </summary>
    public static readonly string BUTTON_SHOP_12H_OFFLINE_PROD = "Item_12H_Offline";
    public static readonly string BUTTON_SHOP_POWER_CLICK = "Item_Power_Click";
    public static readonly string BUTTON_SHOP_POWER_AUTO_CLICK = "Item_Auto_Click";
    public static readonly string BUTTON_SHOP_APPLE = "Item_Apple";
    public static readonly string BUTTON_SHOP_STRAWBERRY = "Item_Strawberry";
    public static readonly string BUTTON_SHOP_TOASTER = "Item_Toaster";
    public static readonly string BUTTON_SHOP_ICE_CREAM_FAB = "Item_Ice_Cream_Fab";
    public static readonly string BUTTON_SHOP_BUBBLES_FAB = "Item_Bubbles_Fab";
    public static readonly string BUTTON_SHOP_CANDY_TREES = "Item_Candy_Trees";
    public static readonly string BUTTON_SHOP_BAGS_OF_CANDIES = "Item_Bags_Of_Candies";
    public static readonly string BUTTON_SHOP_PUDDING_MOUNTAINS = "Item_Pudding_Mountains";
    public static readonly string BUTTON_SHOP_CHOCO_MOUNTAINS = "Item_Choco_Mountains";
    public static readonly string BUTTON_SHOP_CANDY_FLOWERS = "Item_Candy_Flowers";
    public static readonly string BUTTON_SHOP_ALIEN_CANDIES = "Item_Alien_Candies";
    public static readonly string BUTTON_SHOP_ALIEN_TREES = "Item_Alien_Trees";
    public static readonly string BUTTON_SHOP_ALIEN_SPIRALS = "Item_Alien_Spirals";
    public static readonly string BUTTON_SHOP_ALIEN_MUSHROOMS = "Item_Alien_Mushrooms";
    public static readonly string BUTTON_SHOP_ALIEN_VIRUS = "Item_Alien_Virus";
    public static readonly string BUTTON_SHOP_EARTH_CANDIES = "Item_Earth_Candies";
    public static readonly string BUTTON_SHOP_MARS_CANDIES = "Item_Mars_Candies";
    public static readonly string BUTTON_SHOP_JUPITER_CANDIES = "Item_Jupiter_Candies";
    public static readonly string BUTTON_SHOP_SATURN_CANDIES = "Item_Saturn_Candies";
    public static readonly string BUTTON_SHOP_URANUS_CANDIES = "Item_Uranus_Candies";
    public static readonly string BUTTON_SHOP_NEPTUNE_CANDIES = "Item_Neptune_Candies";
    public static readonly string BUTTON_SHOP_PLUTON_CANDIES = "Item_Pluton_Candies";
    public static readonly string BUTTON_SHOP_MILKY_WAY = "Item_Milky_Way";
    public static readonly string BUTTON_SHOP_ASTEROID_CANDIES = "Item_Asteroid_Candies";
    public static readonly string BUTTON_SHOP_SUN_CANDIES = "Item_Sun_Candies";
    public static readonly string BUTTON_SHOP_UNIVERSE_CANDIES = "Item_Unverse_Candies";
    public static readonly string BUTTON_SHOP_GOD = "Item_God_Candies";

    /// <summary>
    /// Entries shown in the "More" form, named with the "Item_" prefix like the shop entries.
    /// </summary>
    public static readonly string BUTTON_MORE_WATCH_VIDEO = "Item_Watch_Video";
    public static readonly string BUTTON_MORE_SHARE_ON_FB = "Item_Share_On_FB";
    public static readonly string BUTTON_MORE_GAMES = "Item_More_Games";
    public static readonly string BUTTON_MORE_FB_PAGE = "Item_Facebook_Page";
    public static readonly string BUTTON_MORE_GOOGLE_PLUS = "Item_Google_Plus";

    public static readonly string BUTTON_MORE_GOOGLE_GAMES = "Item_Google_Games";

    /// <summary>
    /// The reward confirm button and the reward overlay get separate names.
    /// </summary>
    public static readonly string  BUTTON_REWARD_OK = "Button_Reward_OK";
    public static readonly string BUTTON_REWARD_OVERLAY = "Reward_Overlay";

    /// <summary>
    /// The four booster items follow the same order as the four PREF_X2_CLICK_* duration keys: 30
    /// seconds, 1 minute, 1 hour and 12 hours.
    /// </summary>
    public static readonly string BUTTON_BOOSTER_X2_30_SEC = "Item_X2_30_Sec";
    public static readonly string BUTTON_BOOSTER_X2_1_MIN = "Item_X2_1_Min";
    public static readonly string BUTTON_BOOSTER_X2_1_HOUR = "Item_X2_1_Hour";
    public static readonly string BUTTON_BOOSTER_X2_12_HOURS = "Item_X2_12_Hours";

    /// <summary>
    /// Of these four leaderboard items, only the clicks, login-time and x2-click entries line up
    /// with the three PREF_LEADERBOARD_* keys. The all-candies item has no leaderboard key of its
    /// own.
    /// </summary>
    public static readonly string BUTTON_LEADERBOARD_ALL_CANDIES = "Item_All_Candies";
    public static readonly string BUTTON_LEADERBOARD_ALL_CLICKS = "Item_All_Clicks";
    public static readonly string BUTTON_LEADERBOARD_LOGIN_TIME = "Item_Login_Time";
    public static readonly string BUTTON_LEADERBOARD_ALL_X2_CLICKS = "Item_All_X2_Clicks";
}
