/*
 * Holds string constants for the game-services achievement and leaderboard ids and for the app
 * package name. OnButtonClick passes the leaderboard constants to ShowLeaderboard. Changing a
 * value changes which leaderboard or achievement those calls target, while renaming a constant
 * requires updating its callers.
 */
using UnityEngine;

public static class GPGameServicesIds {
	public const string achievement_first_candy = "ACHIEVEMENT_FIRST_CANDY_ID";
	public const string leaderboard_login_time = "LEADERBOARD_LOGIN_TIME_ID";
	public const string package_name = "com.belreno.candy.clicker";
	public const string leaderboard_all_used_boosters = "LEADERBOARD_ALL_USED_BOOSTERS_ID";
	public const string leaderboard_all_candies = "LEADERBOARD_ALL_CANDIES_ID";
	public const string achievement_100_candies = "ACHIEVEMENT_100_CANDIES_ID";
	public const string leaderboard_all_clicks = "LEADERBOARD_ALL_CLICKS_ID";
	public const string achievement_10000_candies = "ACHIEVEMENT_10000_CANDIES_ID";
	public const string achievement_1000000_candies = "ACHIEVEMENT_1000000_CANDIES_ID";
	public const string achievement_1000_candies = "ACHIEVEMENT_1000_CANDIES_ID";
}
