/*
 * Runs the candy shop: it keeps a level for each of thirty purchasable items, loads and saves
 * those levels through PlayerPrefs, and keeps the shop's UI Texts in step with them. A purchase
 * goes through Buy12HOfflineProd, BuyPowerClick or the index-based Buy. Each one first charges the
 * player in CheckForEnoughCandiesAndBuy, which parses the price straight from the price Text on
 * screen and subtracts it from the player's candy string. A successful buy raises the level and
 * rewrites the level and price Texts, and Buy also adds to the player's candies-per-second. The
 * next price is the base price times level squared times 1.2, and the offline item also divides by
 * 5. Start must cache the Main component before anything reaches main; LoadPrefs fills the level
 * fields and UpdateFormComponents then redraws every item from them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Must sit on a GameObject that also carries a Main component, because Start finds it with
/// GetComponent rather than through an Inspector reference.
/// </summary>
public class ComponentShop : MonoBehaviour, ISaveLoadPrefs
{

    /// <summary>
    /// Base prices per item. The price shown for the next purchase grows with the square of the
    /// current level as base × level × 1.2 × level, so an apple at level 3 shows 100 × 3 × 1.2 × 3
    /// = 1080.
    /// </summary>
    public static readonly int PRICE_12H_OFFLINE = 25000;
    /// <summary>
    /// Power click uses the same squared rule as the other items; at level 2 the next price is 1000
    /// × 2 × 1.2 × 2 = 4800.
    /// </summary>
    public static readonly int PRICE_POWER_CLICK = 1000;
    public static readonly int PRICE_AUTO_CLICK = 30;
    public static readonly int PRICE_APPLE = 100;
    public static readonly int PRICE_STRAWBERRY = 1000;
    public static readonly int PRICE_TOASTER = 10000;
    public static readonly int PRICE_ICE_CREAM_FAB = 50000;
    public static readonly int PRICE_BUBLES_FAB = 200000;
    public static readonly int PRICE_CANDY_TREES = 500000;
    public static readonly int PRICE_BAGS_OF_CANDIES = 1000000;
    public static readonly int PRICE_PUDDING_MOUNTAINS = 5000000;
    public static readonly int PRICE_CHOCO_MOUNTAINS = 30000000;
    public static readonly int PRICE_CANDY_FLOWERS = 70000000;
    public static readonly int PRICE_ALIEN_CANDIES = 200000000;
    public static readonly int PRICE_ALIEN_TREES = 400000000;
    public static readonly int PRICE_ALIEN_SPIRALS = 600000000;
    /// <summary>
    /// This and the following prices are long because several of them, starting at 3000000000, are
    /// above int.MaxValue (2147483647); UpdateShopItemText takes a long so that int and long bases
    /// both pass in.
    /// </summary>
    public static readonly long PRICE_ALIEN_MUSHROOMS = 1000000000L;
    public static readonly long PRICE_ALIEN_VIRUS = 3000000000L;
    public static readonly long PRICE_EARTH_CANDIES = 5000000000L;
    public static readonly long PRICE_MARS_CANDIES = 10000000000L;
    public static readonly long PRICE_JUPITER_CANDIES = 50000000000L;
    public static readonly long PRICE_SATURN_CANDIES = 100000000000L;
    public static readonly long PRICE_URANUS_CANDIES = 200000000000L;
    public static readonly long PRICE_NEPTUNE_CANDIES = 400000000000L;
    public static readonly long PRICE_PLUTON_CANDIES = 800000000000L;
    public static readonly long PRICE_MILKY_WAY = 1600000000000L;
    public static readonly long PRICE_ASTEROID_CANDIES = 2500000000000L;
    public static readonly long PRICE_SUN_CANDIES = 4000000000000L;
    public static readonly long PRICE_UNIVERSE_CANDIES = 8000000000000L;
    public static readonly long PRICE_GOD_CANDIES = 900000000000000L;

    /// <summary>
    /// Candies-per-second gained by one purchase of each item. This class does not look them up
    /// itself: Buy adds whatever cps value its caller passes in.
    /// </summary>
    public static readonly int CPS_AUTO_CLICK = 1;
    public static readonly int CPS_APPLE = 2;
    public static readonly int CPS_STRAWBERRY = 3;
    public static readonly int CPS_TOASTER = 4;
    public static readonly int CPS_ICE_CREAM_FAB = 8;
    public static readonly int CPS_BUBLES_FAB = 20;
    public static readonly int CPS_CANDY_TREES = 40;
    public static readonly int CPS_BAGS_OF_CANDIES = 70;
    public static readonly int CPS_PUDDING_MOUNTAINS = 300;
    public static readonly int CPS_CHOCO_MOUNTAINS = 1500;
    public static readonly int CPS_CANDY_FLOWERS = 3000;
    public static readonly int CPS_ALIEN_CANDIES = 8000;
    public static readonly int CPS_ALIEN_TREES = 15000;
    public static readonly int CPS_ALIEN_SPIRALS = 20000;
    public static readonly int CPS_ALIEN_MUSHROOMS = 30000;
    public static readonly int CPS_ALIEN_VIRUS = 80000;
    public static readonly int CPS_EARTH_CANDIES = 200000;
    public static readonly int CPS_MARS_CANDIES = 350000;
    public static readonly int CPS_JUPITER_CANDIES = 600000;
    public static readonly int CPS_SATURN_CANDIES = 1000000;
    public static readonly int CPS_URANUS_CANDIES = 15000000;
    public static readonly int CPS_NEPTUNE_CANDIES = 25000000;
    public static readonly int CPS_PLUTON_CANDIES = 40000000;
    public static readonly int CPS_MILKY_WAY = 70000000;
    public static readonly int CPS_ASTEROID_CANDIES = 100000000;
    public static readonly int CPS_SUN_CANDIES = 150000000;
    public static readonly int CPS_UNIVERSE_CANDIES = 250000000;
    /// <summary>
    /// Unlike the later prices, every rate fits in an int; the largest is 400000000.
    /// </summary>
    public static readonly int CPS_GOD_CANDIES = 400000000;

    /// <summary>
    /// Shown in textShopErrorMessage when CheckForEnoughCandiesAndBuy refuses a purchase; it is
    /// cleared at the start of each check and by UpdateFormComponents.
    /// </summary>
    public static readonly String SHOP_MESSAGE_NOT_ENOUGH_CANDIES = "* Not enough candies";
    /// <summary>
    /// Written only into a level or percent Text once an item reaches its cap, never into a price
    /// Text, so the price parse in CheckForEnoughCandiesAndBuy does not meet it.
    /// </summary>
    public static readonly String TEXT_MAX = "MAX";

    /// <summary>
    /// The offline item rises in steps of 5 from 0, so ten purchases land exactly on 50; the
    /// equality checks against this cap depend on that stepping.
    /// </summary>
    public static readonly int MAX_PERCENT_12H_OFFLINE = 50;
    /// <summary>
    /// Cap for power click, which rises by one level per purchase; BuyPowerClick and
    /// UpdateTextPowerClick compare against it with equality.
    /// </summary>
    public static readonly int MAX_LEVEL_POWER_CLICK = 10000;

    /// <summary>
    /// UI Texts assigned in the Inspector, mostly as level and price pairs per item. Each price
    /// Text is also read back as the amount to charge, so whatever it shows is what the next
    /// purchase costs.
    /// </summary>
    public Text textShopErrorMessage;

    /// <summary>
    /// The offline item shows a percentage followed by "%" instead of a level number.
    /// </summary>
    public Text textPercent12HOfflice;
    public Text textPrice12HOfflice;

    public Text textLevelPowerClick;
    public Text textPricePowerClick;

    public Text textLevelAutoClick;
    public Text textPriceAutoClick;

    public Text textLevelApple;
    public Text textPriceApple;

    public Text textLevelStrawberry;
    public Text textPriceStrawberry;

    public Text textLevelToaster;
    public Text textPriceToaster;

    public Text textLevelIceCreamFab;
    public Text textPriceIceCreamFab;

    public Text textLevelBubblesFab;
    public Text textPriceBubblesFab;

    public Text textLevelCandyTrees;
    public Text textPriceCandyTrees;

    public Text textLevelBagsOfCandies;
    public Text textPriceBagsOfCandies;

    public Text textLevelPuddingMountains;
    public Text textPricePuddingMountains;

    public Text textLevelChokoMountains;
    public Text textPriceChokoMountains;

    public Text textLevelCandyFlowers;
    public Text textPriceCandyFlowers;

    public Text textLevelAlienCandies;
    public Text textPriceAlienCandies;
    public Text textCpsAlienCandies;

    public Text textLevelAlienTrees;
    public Text textPriceAlienTrees;

    public Text textLevelAlienSpirals;
    public Text textPriceAlienSpirals;

    public Text textLevelAlienMushrooms;
    public Text textPriceAlienMushrooms;

    public Text textLevelAlienVirus;
    public Text textPriceAlienVirus;

    public Text textLevelEarthCandies;
    public Text textPriceEarthCandies;

    public Text textLevelMarsCandies;
    public Text textPriceMarsCandies;

    public Text textLevelJupiterCandies;
    public Text textPriceJupiterCandies;

    public Text textLevelSaturnCandies;
    public Text textPriceSaturnCandies;

    public Text textLevelUranusCandies;
    public Text textPriceUranusCandies;

    public Text textLevelNeptuneCandies;
    public Text textPriceNeptuneCandies;

    public Text textLevelPlutonCandies;
    public Text textPricePlutonCandies;

    public Text textLevelMilkyWay;
    public Text textPriceMilkyWay;

    public Text textLevelAsteriodCandies;
    public Text textPriceAsteriodCandies;

    public Text textLevelSunCandies;
    public Text textPriceSunCandies;

    public Text textLevelUniverseCandies;
    public Text textPriceUniverseCandies;

    public Text textLevelGod;
    public Text textPriceGod;

    /// <summary>
    /// Item indices 0 to 29, one for each level field below and in the same order. Buy switches
    /// only on 2 to 29; the offline item (0) and power click (1) have their own buy methods with
    /// caps.
    /// </summary>
    public const int INDEX_12H_OFFLINE = 0;

    public const int INDEX_POWER_CLICK = 1;

    public const int INDEX_AUTO_CLICK = 2;
    public const int INDEX_APPLE = 3;
    public const int INDEX_STRAWBERRY = 4;
    public const int INDEX_TOASTER = 5;
    public const int INDEX_ICE_CREAM_FAB = 6;
    public const int INDEX_BUBBLES_FAB = 7;
    public const int INDEX_CANDY_TREES = 8;
    public const int INDEX_BAGS_OF_CANDIES = 9;
    public const int INDEX_PUDDING_MOUNTAINS = 10;
    public const int INDEX_CHOKO_MOUNTAINS = 11;
    public const int INDEX_CANDY_FLOWERS = 12;
    public const int INDEX_ALIEN_CANDIES = 13;
    public const int INDEX_ALIEN_TREES = 14;
    public const int INDEX_ALIEN_SPIRALS = 15;
    public const int INDEX_ALIEN_MUSHROOMS = 16;
    public const int INDEX_ALIEN_VIRUS = 17;
    public const int INDEX_EARTH_CANDIES = 18;
    public const int INDEX_MARS_CANDIES = 19;
    public const int INDEX_JUPITER_CANDIES = 20;
    public const int INDEX_SATURN_CANDIES = 21;
    public const int INDEX_URANUS_CANDIES = 22;
    public const int INDEX_NEPTUNE_CANDIES = 23;
    public const int INDEX_PLUTON_CANDIES = 24;
    public const int INDEX_MILKY_WAY = 25;
    public const int INDEX_ASTEROID_CANDIES = 26;
    public const int INDEX_SUN_CANDIES = 27;
    public const int INDEX_UNIVERSE_CANDIES = 28;
    public const int INDEX_GOD_CANDIES = 29;

    /// <summary>
    /// Set in Start and null until then. Buying, and computing any non-zero price, goes through
    /// main, so these calls need Start to have run first.
    /// </summary>
    private Main main;

    /// <summary>
    /// In-memory level of each item. LoadPrefs fills these from PlayerPrefs and SavePrefs writes
    /// them back; buying changes only these fields. offline12H holds a percentage in steps of 5
    /// rather than a level.
    /// </summary>
    private int offline12H;
    private int powerClick;
    private int autoClick;
    private int apple;
    private int strawberry;
    private int toaster;
    private int iceCreamFab;
    private int bubblesFab;
    private int candyTrees;
    private int bagsOfCandies;
    private int puddingMountains;
    private int chokoMountains;
    private int candyFlowers;
    private int alienCandies;
    private int alienTrees;
    private int alienSpirals;
    private int alienMushrooms;
    private int alienVirus;
    private int earthCandies;
    private int marsCandies;
    private int jupiterCandies;
    private int saturnCandies;
    private int uranusCandies;
    private int neptuneCandies;
    private int plutonCandies;
    private int milkyWayCandies;
    private int asteroidCandies;
    private int sunCandies;
    private int universeCandies;
    private int godCandies;

    /// <summary>
    /// Plain accessors over the level fields with no range checks; caps are enforced only by the
    /// buy methods.
    /// </summary>
    public int Offline12H
    {
        get
        {
            return offline12H;
        }
        set
        {
            offline12H = value;
        }
    }

    /// <summary>
    /// Each Pref property maps one item to one PlayerPrefs int key from MainPrefs. The getter
    /// returns 0 when the key has never been written, so an item with no saved value loads at level
    /// 0.
    /// </summary>
    public int PrefOffline12H
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_12H_OFFLINE_PROD, 0);
        }

        // PlayerPrefs.SetInt updates Unity's preference store; Unity writes that store to disk on
        // PlayerPrefs.Save or on a normal application quit.
        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_12H_OFFLINE_PROD, value);
        }
    }

    /// <summary>
    /// Power click level, kept between 0 and MAX_LEVEL_POWER_CLICK by BuyPowerClick.
    /// </summary>
    public int PowerClick
    {
        get
        {
            return powerClick;
        }

        set
        {
            powerClick = value;
        }
    }

    public int PrefPowerClick
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_POWER_CLICK, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_POWER_CLICK, value);
        }
    }

    /// <summary>
    /// Auto click is the cheapest item at a base of 30 and is bought through Buy with
    /// INDEX_AUTO_CLICK.
    /// </summary>
    public int AutoClick
    {
        get
        {
            return autoClick;
        }

        set
        {
            autoClick = value;
        }
    }

    public int PrefAutoClick
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_AUTO_CLICK, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_AUTO_CLICK, value);
        }
    }

    public int Apple
    {
        get
        {
            return apple;
        }

        set
        {
            apple = value;
        }
    }

    public int PrefApple
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_APPLE, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_APPLE, value);
        }
    }

    public int Strawberry
    {
        get
        {
            return strawberry;
        }

        set
        {
            strawberry = value;
        }
    }

    public int PrefStrawberry
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_STRAWBERRY, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_STRAWBERRY, value);
        }
    }

    public int Toaster
    {
        get
        {
            return toaster;
        }

        set
        {
            toaster = value;
        }
    }

    public int PrefToaster
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_TOASTER, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_TOASTER, value);
        }
    }

    public int IceCreamFab
    {
        get
        {
            return iceCreamFab;
        }

        set
        {
            iceCreamFab = value;
        }
    }

    public int PrefIceCreamFab
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_ICE_CREAM_FAB, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_ICE_CREAM_FAB, value);
        }
    }

    public int BubblesFab
    {
        get
        {
            return bubblesFab;
        }

        set
        {
            bubblesFab = value;
        }
    }

    public int PrefBubblesFab
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_BUBBLES_FAB, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_BUBBLES_FAB, value);
        }
    }

    public int CandyTrees
    {
        get
        {
            return candyTrees;
        }

        set
        {
            candyTrees = value;
        }
    }

    public int PrefCandyTrees
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_CANDY_TREES, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_CANDY_TREES, value);
        }
    }

    public int BagsOfCandies
    {
        get
        {
            return bagsOfCandies;
        }

        set
        {
            bagsOfCandies = value;
        }
    }

    public int PrefBagsOfCandies
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_BAGS_OF_CANDIES, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_BAGS_OF_CANDIES, value);
        }
    }

    public int PuddingMountains
    {
        get
        {
            return puddingMountains;
        }

        set
        {
            puddingMountains = value;
        }
    }

    public int PrefPuddingMountains
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_PUDDING_MOUNTAINS, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_PUDDING_MOUNTAINS, value);
        }
    }

    public int ChokoMountains
    {
        get
        {
            return chokoMountains;
        }

        set
        {
            chokoMountains = value;
        }
    }

    public int PrefChokoMountains
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_CHOKO_MOUNTAINS, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_CHOKO_MOUNTAINS, value);
        }
    }

    public int CandyFlowers
    {
        get
        {
            return candyFlowers;
        }

        set
        {
            candyFlowers = value;
        }
    }

    public int PrefCandyFlowers
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_CANDY_FLOWERS, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_CANDY_FLOWERS, value);
        }
    }

    public int AlienCandies
    {
        get
        {
            return alienCandies;
        }

        set
        {
            alienCandies = value;
        }
    }

    public int PrefAlienCandies
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_ALIEN_CANDIES, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_ALIEN_CANDIES, value);
        }
    }

    public int AlienTrees
    {
        get
        {
            return alienTrees;
        }

        set
        {
            alienTrees = value;
        }
    }

    public int PrefAlienTrees
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_ALIEN_TREES, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_ALIEN_TREES, value);
        }
    }

    public int AlienSpirals
    {
        get
        {
            return alienSpirals;
        }

        set
        {
            alienSpirals = value;
        }
    }

    public int PrefAlienSpirals
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_ALIEN_SPIRALS, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_ALIEN_SPIRALS, value);
        }
    }

    public int AlienMushrooms
    {
        get
        {
            return alienMushrooms;
        }

        set
        {
            alienMushrooms = value;
        }
    }

    public int PrefAlienMushrooms
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_ALIEN_MUSHROOMS, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_ALIEN_MUSHROOMS, value);
        }
    }

    public int AlienVirus
    {
        get
        {
            return alienVirus;
        }

        set
        {
            alienVirus = value;
        }
    }

    public int PrefAlienVirus
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_ALIEN_VIRUS, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_ALIEN_VIRUS, value);
        }
    }

    public int EarthCandies
    {
        get
        {
            return earthCandies;
        }

        set
        {
            earthCandies = value;
        }
    }

    public int PrefEarthCandies
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_EARTH_CANDIES, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_EARTH_CANDIES, value);
        }
    }

    public int MarsCandies
    {
        get
        {
            return marsCandies;
        }

        set
        {
            marsCandies = value;
        }
    }

    public int PrefMarsCandies
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_MARS_CANDIES, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_MARS_CANDIES, value);
        }
    }

    public int JupiterCandies
    {
        get
        {
            return jupiterCandies;
        }

        set
        {
            jupiterCandies = value;
        }
    }

    public int PrefJupiterCandies
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_JUPITER_CANDIES, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_JUPITER_CANDIES, value);
        }
    }

    public int SaturnCandies
    {
        get
        {
            return saturnCandies;
        }

        set
        {
            saturnCandies = value;
        }
    }

    public int PrefSaturnCandies
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_SATURN_CANDIES, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_SATURN_CANDIES, value);
        }
    }

    public int UranusCandies
    {
        get
        {
            return uranusCandies;
        }

        set
        {
            uranusCandies = value;
        }
    }

    public int PrefUranusCandies
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_URANUS_CANDIES, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_URANUS_CANDIES, value);
        }
    }

    public int NeptuneCandies
    {
        get
        {
            return neptuneCandies;
        }

        set
        {
            neptuneCandies = value;
        }
    }

    public int PrefNeptuneCandies
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_NEPTUNE_CANDIES, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_NEPTUNE_CANDIES, value);
        }
    }

    public int PlutonCandies
    {
        get
        {
            return plutonCandies;
        }

        set
        {
            plutonCandies = value;
        }
    }

    public int PrefPlutonCandies
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_PLUTON_CANDIES, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_PLUTON_CANDIES, value);
        }
    }

    public int MilkyWayCandies
    {
        get
        {
            return milkyWayCandies;
        }

        set
        {
            milkyWayCandies = value;
        }
    }

    public int PrefMilkyWayCandies
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_MILKY_WAY, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_MILKY_WAY, value);
        }
    }

    public int AsteroidCandies
    {
        get
        {
            return asteroidCandies;
        }

        set
        {
            asteroidCandies = value;
        }
    }

    public int PrefAsteroidCandies
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_ASTEROID_CANDIES, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_ASTEROID_CANDIES, value);
        }
    }

    public int SunCandies
    {
        get
        {
            return sunCandies;
        }

        set
        {
            sunCandies = value;
        }
    }

    public int PrefSunCandies
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_SUN_CANDIES, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_SUN_CANDIES, value);
        }
    }

    public int UniverseCandies
    {
        get
        {
            return universeCandies;
        }

        set
        {
            universeCandies = value;
        }
    }

    public int PrefUniverseCandies
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_UNIVERSE_CANDIES, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_UNIVERSE_CANDIES, value);
        }
    }

    /// <summary>
    /// Last of the 30 item pairs. An item added here also needs an index constant, a line in
    /// LoadPrefs and in SavePrefs, a case in Buy and a line in UpdateFormComponents, or it will not
    /// be saved, bought or drawn.
    /// </summary>
    public int GodCandies
    {
        get
        {
            return godCandies;
        }

        set
        {
            godCandies = value;
        }
    }

    public int PrefGodCandies
    {
        get
        {
            return PlayerPrefs.GetInt(MainPrefs.PREF_LEVEL_GOD_CANDIES, 0);
        }

        set
        {
            PlayerPrefs.SetInt(MainPrefs.PREF_LEVEL_GOD_CANDIES, value);
        }
    }

    /// <summary>
    /// Copies every saved level into the in-memory fields, 30 reads in the same order as the index
    /// constants. It sets fields only, so the UI keeps its old texts until UpdateFormComponents
    /// runs.
    /// </summary>
    public void LoadPrefs()
    {
        Offline12H = PrefOffline12H;
        PowerClick = PrefPowerClick;
        AutoClick = PrefAutoClick;
        Apple = PrefApple;
        Strawberry = PrefStrawberry;
        Toaster = PrefToaster;
        IceCreamFab = PrefIceCreamFab;
        BubblesFab = PrefBubblesFab;
        CandyTrees = PrefCandyTrees;
        BagsOfCandies = PrefBagsOfCandies;
        PuddingMountains = PrefPuddingMountains;
        ChokoMountains = PrefChokoMountains;
        CandyFlowers = PrefCandyFlowers;
        AlienCandies = PrefAlienCandies;
        AlienTrees = PrefAlienTrees;
        AlienSpirals = PrefAlienSpirals;
        AlienMushrooms = PrefAlienMushrooms;
        AlienVirus = PrefAlienVirus;
        EarthCandies = PrefEarthCandies;
        MarsCandies = PrefMarsCandies;
        JupiterCandies = PrefJupiterCandies;
        SaturnCandies = PrefSaturnCandies;
        UranusCandies = PrefUranusCandies;
        NeptuneCandies = PrefNeptuneCandies;
        PlutonCandies = PrefPlutonCandies;
        MilkyWayCandies = PrefMilkyWayCandies;
        AsteroidCandies = PrefAsteroidCandies;
        SunCandies = PrefSunCandies;
        UniverseCandies = PrefUniverseCandies;
        GodCandies = PrefGodCandies;
    }

    /// <summary>
    /// Mirror of LoadPrefs that writes every in-memory level to its PlayerPrefs key. Purchases
    /// change only the fields, so PlayerPrefs hold the older levels until this runs.
    /// </summary>
    public void SavePrefs()
    {
        PrefOffline12H = Offline12H;
        PrefPowerClick = PowerClick;
        PrefAutoClick = AutoClick;
        PrefApple = Apple;
        PrefStrawberry = Strawberry;
        PrefToaster = Toaster;
        PrefIceCreamFab = IceCreamFab;
        PrefBubblesFab = BubblesFab;
        PrefCandyTrees = CandyTrees;
        PrefBagsOfCandies = BagsOfCandies;
        PrefPuddingMountains = PuddingMountains;
        PrefChokoMountains = ChokoMountains;
        PrefCandyFlowers = CandyFlowers;
        PrefAlienCandies = AlienCandies;
        PrefAlienTrees = AlienTrees;
        PrefAlienSpirals = AlienSpirals;
        PrefAlienMushrooms = AlienMushrooms;
        PrefAlienVirus = AlienVirus;
        PrefEarthCandies = EarthCandies;
        PrefMarsCandies = MarsCandies;
        PrefJupiterCandies = JupiterCandies;
        PrefSaturnCandies = SaturnCandies;
        PrefUranusCandies = UranusCandies;
        PrefNeptuneCandies = NeptuneCandies;
        PrefPlutonCandies = PlutonCandies;
        PrefMilkyWayCandies = MilkyWayCandies;
        PrefAsteroidCandies = AsteroidCandies;
        PrefSunCandies = SunCandies;
        PrefUniverseCandies = UniverseCandies;
        PrefGodCandies = GodCandies;
    }

    // Use this for initialization
    void Start()
    {
        // GetComponent returns null when this GameObject has no Main, and every later call through
        // main would then fail.
        main = this.GetComponent<Main>();
    }

    /// <summary>
    /// Redraws every shop entry from the current level fields. When any level is above 0, the price
    /// formatting goes through main, so Start must have run first.
    /// </summary>
    public void UpdateFormComponents()
    {
        // Clears any earlier not-enough-candies message so it does not outlive the redraw.
        textShopErrorMessage.text = string.Empty;

        // 12 hour offline production
        UpdateTextShopItem12HOfflineProd();

        // Power click is drawn as a normal item first so that UpdateTextPowerClick can then
        // replace the level number with MAX at the cap; swapping the two calls would leave the
        // number showing.
        UpdateShopItemText(textLevelPowerClick, PowerClick, textPricePowerClick, PRICE_POWER_CLICK);
        UpdateTextPowerClick();

        // auto_click
        UpdateShopItemText(textLevelAutoClick, AutoClick, textPriceAutoClick, PRICE_AUTO_CLICK);

        // apple
        UpdateShopItemText(textLevelApple, Apple, textPriceApple, PRICE_APPLE);

        // strawberry
        UpdateShopItemText(textLevelStrawberry, Strawberry, textPriceStrawberry, PRICE_STRAWBERRY);

        // Toaster
        UpdateShopItemText(textLevelToaster, Toaster, textPriceToaster, PRICE_TOASTER);

        // IceCreamFab
        UpdateShopItemText(textLevelIceCreamFab, IceCreamFab, textPriceIceCreamFab, PRICE_ICE_CREAM_FAB);

        // BubblesFab
        UpdateShopItemText(textLevelBubblesFab, BubblesFab, textPriceBubblesFab, PRICE_BUBLES_FAB);

        // CandyTrees
        UpdateShopItemText(textLevelCandyTrees, CandyTrees, textPriceCandyTrees, PRICE_CANDY_TREES);

        // BagsOfCandies
        UpdateShopItemText(textLevelBagsOfCandies, BagsOfCandies, textPriceBagsOfCandies, PRICE_BAGS_OF_CANDIES);

        // PuddingMountains
        UpdateShopItemText(textLevelPuddingMountains, PuddingMountains, textPricePuddingMountains, PRICE_PUDDING_MOUNTAINS);

        // ChokoMountains
        UpdateShopItemText(textLevelChokoMountains, ChokoMountains, textPriceChokoMountains, PRICE_CHOCO_MOUNTAINS);

        // CandyFlowers
        UpdateShopItemText(textLevelCandyFlowers, CandyFlowers, textPriceCandyFlowers, PRICE_CANDY_FLOWERS);

        // AlienCandies
        UpdateShopItemText(textLevelAlienCandies, AlienCandies, textPriceAlienCandies, PRICE_ALIEN_CANDIES);

        // AlienTrees
        UpdateShopItemText(textLevelAlienTrees, AlienTrees, textPriceAlienTrees, PRICE_ALIEN_TREES);

        // AlienSpirals
        UpdateShopItemText(textLevelAlienSpirals, AlienSpirals, textPriceAlienSpirals, PRICE_ALIEN_SPIRALS);

        // AlienMushrooms
        UpdateShopItemText(textLevelAlienMushrooms, AlienMushrooms, textPriceAlienMushrooms, PRICE_ALIEN_MUSHROOMS);

        // AlienVirus
        UpdateShopItemText(textLevelAlienVirus, AlienVirus, textPriceAlienVirus, PRICE_ALIEN_VIRUS);

        // EarthCandies
        UpdateShopItemText(textLevelEarthCandies, EarthCandies, textPriceEarthCandies, PRICE_EARTH_CANDIES);

        // MarsCandies
        UpdateShopItemText(textLevelMarsCandies, MarsCandies, textPriceMarsCandies, PRICE_MARS_CANDIES);

        // JupiterCandies
        UpdateShopItemText(textLevelJupiterCandies, JupiterCandies, textPriceJupiterCandies, PRICE_JUPITER_CANDIES);

        // SaturnCandies
        UpdateShopItemText(textLevelSaturnCandies, SaturnCandies, textPriceSaturnCandies, PRICE_SATURN_CANDIES);

        // UranusCandies
        UpdateShopItemText(textLevelUranusCandies, UranusCandies, textPriceUranusCandies, PRICE_URANUS_CANDIES);

        // NeptuneCandies
        UpdateShopItemText(textLevelNeptuneCandies, NeptuneCandies, textPriceNeptuneCandies, PRICE_NEPTUNE_CANDIES);

        // PlutonCandies
        UpdateShopItemText(textLevelPlutonCandies, PlutonCandies, textPricePlutonCandies, PRICE_PLUTON_CANDIES);

        // MilkyWayCandies
        UpdateShopItemText(textLevelMilkyWay, MilkyWayCandies, textPriceMilkyWay, PRICE_MILKY_WAY);

        // AsteroidCandies
        UpdateShopItemText(textLevelAsteriodCandies, AsteroidCandies, textPriceAsteriodCandies, PRICE_ASTEROID_CANDIES);

        // SunCandies
        UpdateShopItemText(textLevelSunCandies, SunCandies, textPriceSunCandies, PRICE_SUN_CANDIES);

        // UniverseCandies
        UpdateShopItemText(textLevelUniverseCandies, UniverseCandies, textPriceUniverseCandies, PRICE_UNIVERSE_CANDIES);

        // GodCandies
        UpdateShopItemText(textLevelGod, GodCandies, textPriceGod, PRICE_GOD_CANDIES);

    }

    /// <summary>
    /// Writes an item's level and, for levels above 0, the price of its next purchase. At level 0
    /// the price Text is left untouched, so it keeps whatever it showed before, and that is the
    /// text the first purchase is charged.
    /// </summary>
    private void UpdateShopItemText(Text levelComponent, int level, Text priceComponent, long price)
    {
        levelComponent.text = "" + level;

        if (level > 0)
        {
            // price × level is done in long arithmetic and the rest in double; a toaster at level
            // 2 gives 10000 × 2 = 20000, then × 1.2 = 24000, then × 2 = 48000.
            double doublePrice = price * level * 1.2 * level;
            // The cast drops any fractional part, so the shown price is a whole number.
            long printPrice = (long)doublePrice;
            // Formatted with the shop pattern and the number format supplied by the
            // CandyClickPerSecond component. CheckForEnoughCandiesAndBuy removes only spaces
            // before parsing, so this output must be digits and spaces for the next purchase to
            // parse.
            String textPrice = printPrice.ToString(CandyClickPerSecond.PATTERN_SHOP_PRICE_FORMAT, main.
                GetComponentCandyClickPerSecond().GetNumberFormatInfo());
            priceComponent.text = textPrice;
        }
    }

    /// <summary>
    /// Adds cps to the player's rate, which Player keeps as a decimal string: it parses the string
    /// to long, adds cps, stores it back as text and redraws the rate display. For example, "120"
    /// plus 4 becomes "124".
    /// </summary>
    private void UpdateTextCps(int cps)
    {
        // long.Parse throws if the stored rate is not a plain integer string.
        long lCandyClickPerSecond = long.Parse(main.GetPlayer().ClickPerSecond);
        lCandyClickPerSecond += cps;
        main.GetPlayer().ClickPerSecond = "" + lCandyClickPerSecond;
        main.GetComponentCandyClickPerSecond().UpdateTextClickPerSecond();
    }

    /// <summary>
    /// Only ever writes MAX. Below the cap it leaves the number set by UpdateShopItemText, so it
    /// has to be called after that method.
    /// </summary>
    public void UpdateTextPowerClick()
    {
        if (PowerClick == MAX_LEVEL_POWER_CLICK)
        {
            textLevelPowerClick.text = TEXT_MAX;
        }
    }

    /// <summary>
    /// Draws the offline item. At the cap it shows MAX and returns before the price, so the last
    /// computed price text stays. At 0 it shows "0%" and also leaves the price Text as it was.
    /// </summary>
    private void UpdateTextShopItem12HOfflineProd()
    {
        if (Offline12H == MAX_PERCENT_12H_OFFLINE)
        {
            textPercent12HOfflice.text = TEXT_MAX;
            return;
        }

        textPercent12HOfflice.text = Offline12H + "%";

        if (Offline12H > 0)
        {
            // The first product is int * int, which is at most 25000 * 50 = 1250000 and so safe.
            // For example, at 10 percent: 25000 * 10 * 1.2 * 10 / 5 = 600000.
            double doublePrice = PRICE_12H_OFFLINE * Offline12H * 1.2 * Offline12H / 5;
            String textPrice = ((long)doublePrice).ToString(CandyClickPerSecond.PATTERN_SHOP_PRICE_FORMAT, main.
                GetComponentCandyClickPerSecond().GetNumberFormatInfo());
            textPrice12HOfflice.text = textPrice;
        }
    }

    /// <summary>
    /// Buys one 5-percent step of offline production. The click sound plays first, even when the
    /// item is already capped or cannot be afforded.
    /// </summary>
    public void Buy12HOfflineProd()
    {
        main.GetAudioSoundClick().Play();

        // Checked before charging, so a click at the cap costs nothing and only restores the MAX
        // text.
        if (Offline12H == MAX_PERCENT_12H_OFFLINE)
        {
            textPercent12HOfflice.text = TEXT_MAX;
            return;
        }

        // Charges the amount shown on the price Text. On failure the not-enough message is already
        // shown and the percentage stays the same.
        if (!CheckForEnoughCandiesAndBuy(textPrice12HOfflice.text))
        {
            return;
        }

        // From 0, ten of these steps reach the 50-percent cap.
        Offline12H += 5;
        textPercent12HOfflice.text = Offline12H + "%";

        if (Offline12H > 0)
        {
            // Same price rule as UpdateTextShopItem12HOfflineProd. After the first purchase the
            // next step costs 25000 × 5 × 1.2 × 5 / 5 = 150000.
            double doublePrice = PRICE_12H_OFFLINE * Offline12H * 1.2 * Offline12H / 5;
            String textPrice = ((long)doublePrice).ToString(CandyClickPerSecond.PATTERN_SHOP_PRICE_FORMAT, main.
                GetComponentCandyClickPerSecond().GetNumberFormatInfo());
            textPrice12HOfflice.text = textPrice;

            // The purchase that lands on 50 replaces the percent with MAX. The price just written
            // stays on screen, but the next click returns at the cap check before anything is
            // charged.
            if (Offline12H == MAX_PERCENT_12H_OFFLINE)
            {
                textPercent12HOfflice.text = TEXT_MAX;
                return;
            }
        }
    }

    /// <summary>
    /// Raises power click by one level, in the same order as the other buys: sound, cap check,
    /// charge from the displayed price, then increment and redraw.
    /// </summary>
    public void BuyPowerClick()
    {
        main.GetAudioSoundClick().Play();

        // A click at the cap charges nothing and only restores the MAX text.
        if (PowerClick == MAX_LEVEL_POWER_CLICK)
        {
            textLevelPowerClick.text = TEXT_MAX;
            return;
        }

        // Reads the price Text. At level 0 this is whatever the Text held before any redraw,
        // because UpdateShopItemText writes prices only from level 1 up.
        if (!CheckForEnoughCandiesAndBuy(textPricePowerClick.text))
        {
            return;
        }

        // The level rises only after the charge has succeeded.
        PowerClick++;
        // Redraws the level and the next price; at level 2 that is 1000 × 2 × 1.2 × 2 = 4800.
        UpdateShopItemText(textLevelPowerClick, PowerClick, textPricePowerClick, PRICE_POWER_CLICK);

        // At the cap, the number just written is replaced by MAX.
        if (PowerClick == MAX_LEVEL_POWER_CLICK)
        {
            textLevelPowerClick.text = TEXT_MAX;
        }
    }

    /// <summary>
    /// Buys one level of any item with index 2 to 29. The caller supplies the item's cps gain, base
    /// price and its two Texts. The price Text is read as the amount to charge and then overwritten
    /// with the next price. Example: an apple at level 2 shows 480; buying it charges 480, raises
    /// the level to 3, adds the cps and shows 1080.
    /// </summary>
    public void Buy(int index, int cps, long price, Text textLevel, Text textPrice)
    {
        main.GetAudioSoundClick().Play();

        if (!CheckForEnoughCandiesAndBuy(textPrice.text))
        {
            return;
        }

        // Receives the new level from the matching case below and feeds it to the redraw.
        int itemLevel = 0;

        // Each case raises one level field through its property and copies the new value out.
        switch (index)
        {
            case INDEX_AUTO_CLICK:
                AutoClick = AutoClick + 1;
                itemLevel = AutoClick;
                break;

            case INDEX_APPLE:
                Apple = Apple + 1;
                itemLevel = Apple;
                break;

            case INDEX_STRAWBERRY:
                Strawberry = Strawberry + 1;
                itemLevel = Strawberry;
                break;

            case INDEX_TOASTER:
                Toaster = Toaster + 1;
                itemLevel = Toaster;
                break;

            case INDEX_ICE_CREAM_FAB:
                IceCreamFab = IceCreamFab + 1;
                itemLevel = IceCreamFab;
                break;

            case INDEX_BUBBLES_FAB:
                BubblesFab = BubblesFab + 1;
                itemLevel = BubblesFab;
                break;

            case INDEX_CANDY_TREES:
                CandyTrees = CandyTrees + 1;
                itemLevel = CandyTrees;
                break;

            case INDEX_BAGS_OF_CANDIES:
                BagsOfCandies = BagsOfCandies + 1;
                itemLevel = BagsOfCandies;
                break;

            case INDEX_PUDDING_MOUNTAINS:
                PuddingMountains = PuddingMountains + 1;
                itemLevel = PuddingMountains;
                break;

            case INDEX_CHOKO_MOUNTAINS:
                ChokoMountains = ChokoMountains + 1;
                itemLevel = ChokoMountains;
                break;

            case INDEX_CANDY_FLOWERS:
                CandyFlowers = CandyFlowers + 1;
                itemLevel = CandyFlowers;
                break;

            case INDEX_ALIEN_CANDIES:
                AlienCandies = AlienCandies + 1;
                itemLevel = AlienCandies;
                break;

            case INDEX_ALIEN_TREES:
                AlienTrees = AlienTrees + 1;
                itemLevel = AlienTrees;
                break;

            case INDEX_ALIEN_SPIRALS:
                AlienSpirals = AlienSpirals + 1;
                itemLevel = AlienSpirals;
                break;

            case INDEX_ALIEN_MUSHROOMS:
                AlienMushrooms = AlienMushrooms + 1;
                itemLevel = AlienMushrooms;
                break;

            case INDEX_ALIEN_VIRUS:
                AlienVirus = AlienVirus + 1;
                itemLevel = AlienVirus;
                break;

            case INDEX_EARTH_CANDIES:
                EarthCandies = EarthCandies + 1;
                itemLevel = EarthCandies;
                break;

            case INDEX_MARS_CANDIES:
                MarsCandies = MarsCandies + 1;
                itemLevel = MarsCandies;
                break;

            case INDEX_JUPITER_CANDIES:
                JupiterCandies = JupiterCandies + 1;
                itemLevel = JupiterCandies;
                break;

            case INDEX_SATURN_CANDIES:
                SaturnCandies = SaturnCandies + 1;
                itemLevel = SaturnCandies;
                break;

            case INDEX_URANUS_CANDIES:
                UranusCandies = UranusCandies + 1;
                itemLevel = UranusCandies;
                break;

            case INDEX_NEPTUNE_CANDIES:
                NeptuneCandies = NeptuneCandies + 1;
                itemLevel = NeptuneCandies;
                break;

            case INDEX_PLUTON_CANDIES:
                PlutonCandies = PlutonCandies + 1;
                itemLevel = PlutonCandies;
                break;

            case INDEX_MILKY_WAY:
                MilkyWayCandies = MilkyWayCandies + 1;
                itemLevel = MilkyWayCandies;
                break;

            case INDEX_ASTEROID_CANDIES:
                AsteroidCandies = AsteroidCandies + 1;
                itemLevel = AsteroidCandies;
                break;

            case INDEX_SUN_CANDIES:
                SunCandies = SunCandies + 1;
                itemLevel = SunCandies;
                break;

            case INDEX_UNIVERSE_CANDIES:
                UniverseCandies = UniverseCandies + 1;
                itemLevel = UniverseCandies;
                break;

            case INDEX_GOD_CANDIES:
                GodCandies = GodCandies + 1;
                itemLevel = GodCandies;
                break;

            default:
                break;
        }

        // Adds the passed rate once per purchase, whatever the new level is.
        UpdateTextCps(cps);
        // Recomputes the price from the new level, so the next click is charged the higher amount.
        UpdateShopItemText(textLevel, itemLevel, textPrice, price);
    }

    /// <summary>
    /// Charges a purchase. It parses the displayed price and the player's candy string; if the
    /// price does not exceed the candies it stores the difference and returns true, otherwise it
    /// shows the error message and returns false with candies unchanged. A price equal to the
    /// candies is allowed and leaves 0. Example: "1 080" against 5000 candies parses to 1080 and
    /// leaves "3920".
    /// </summary>
    private bool CheckForEnoughCandiesAndBuy(String price)
    {
        // Cleared first so that an earlier failure message does not stay on screen after a
        // successful buy.
        textShopErrorMessage.text = string.Empty;

        // Spaces are removed so that a price shown with space-grouped digits parses; any other
        // separator would make long.Parse throw a FormatException.
        long lPrice = long.Parse(price.Replace(" ", string.Empty));
        // Player keeps candies as a decimal string, so they are parsed the same way as the price.
        long lCandies = long.Parse(main.GetPlayer().Candies);

        if (lPrice > lCandies)
        {
            textShopErrorMessage.text = SHOP_MESSAGE_NOT_ENOUGH_CANDIES;
            return false;
        }
        else
        {
            // In this branch lPrice is at most lCandies, so with a non-negative price the
            // remainder lies between 0 and lCandies.
            long remainingCandies = lCandies - lPrice;
            main.GetPlayer().Candies = remainingCandies + "";
            return true;
        }
    }
}
