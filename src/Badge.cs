using UnityEngine;

/// <summary>
/// The links that the two badge buttons open.
/// </summary>
public static class Badge {

	public static string url_1 = MainPrefs.URL_MY_BABY;
	public static string url_2 = MainPrefs.URL_MORE_GAMES;
}
