/*
 * Keeps the player's counters in memory and mirrors each one to a PlayerPrefs key through a
 * matching Pref property. LoadPrefs copies every Pref value into its in-memory property and
 * SavePrefs writes them back, so the in-memory values stay null or 0 until LoadPrefs runs. Candies
 * and ClickPerSecond are kept as strings for callers to parse; OnButtonClick, for example, parses
 * Candies as a long.
 */
using UnityEngine;

public class Player : MonoBehaviour, ISaveLoadPrefs {

	private string candies;
	private string clickPerSecond;
	private int touchPerClick;
	private int leaderboardAllClicks;
	private int leaderboardLoginTime;
	private int leaderboardAllUsedBoosters;

	/// <summary>
	/// Reads each Pref property once, and missing keys yield the getters' defaults. For example,
	/// with no saved keys, Candies becomes "50", ClickPerSecond "0" and every int counter 0.
	/// </summary>
	public void LoadPrefs(){

		Candies = PrefCandies;
		ClickPerSecond = PrefClickPerSecond;
		TouchPerClick = PrefTouchPerClick;
		LeaderboardAllClicks = PrefLeaderboardAllClicks;
		LeaderboardLoginTime = PrefLeaderboardLoginTime;
		LeaderboardAllUsedBoosters = PrefLeaderboardAllUsedBoosters;
	}
	
	/// <summary>
	/// Only sets PlayerPrefs values and does not call PlayerPrefs.Save itself.
	/// </summary>
	public void SavePrefs(){

		PrefCandies = Candies;
		PrefClickPerSecond = ClickPerSecond;
		PrefTouchPerClick = TouchPerClick;
		PrefLeaderboardAllClicks = LeaderboardAllClicks;
		PrefLeaderboardLoginTime = LeaderboardLoginTime;
		PrefLeaderboardAllUsedBoosters = LeaderboardAllUsedBoosters;
	}
	
	public string Candies{
	
		get { return candies; }
		
		set { candies = value; }
	}
	
	/// <summary>
	/// Every Pref getter reads PlayerPrefs on each access, so it does not reflect changes to
	/// Candies made since the last SavePrefs.
	/// </summary>
	public string PrefCandies{

		get { return PlayerPrefs.GetString (MainPrefs.PREF_CANDIES, "50"); }
		
		set { PlayerPrefs.SetString (MainPrefs.PREF_CANDIES, value); }
	}
	
	public string ClickPerSecond{
		
		get { return clickPerSecond; }
		
		set { clickPerSecond = value; }
	}
	
	public string PrefClickPerSecond{
		
		get { return PlayerPrefs.GetString (MainPrefs.PREF_CLICK_PER_SECOND, "0"); }
		
		set { PlayerPrefs.SetString (MainPrefs.PREF_CLICK_PER_SECOND, value); }
	}

	public int TouchPerClick{
		
		get { return touchPerClick; }
		
		set { touchPerClick = value; }
	}
	
	/// <summary>
	/// The touch-per-click value is stored under MainPrefs.PREF_TOUCH_PER_SECOND.
	/// </summary>
	public int PrefTouchPerClick{
		
		get { return PlayerPrefs.GetInt (MainPrefs.PREF_TOUCH_PER_SECOND, 0); }
		
		set { PlayerPrefs.SetInt (MainPrefs.PREF_TOUCH_PER_SECOND, value); }
	}
	
	public int LeaderboardAllClicks{
		
		get { return leaderboardAllClicks; }
		
		set { leaderboardAllClicks = value; }
	}
	
	public int PrefLeaderboardAllClicks{
		
		get { return PlayerPrefs.GetInt (MainPrefs.PREF_LEADERBOARD_ALL_CLICKS, 0); }
		
		set { PlayerPrefs.SetInt (MainPrefs.PREF_LEADERBOARD_ALL_CLICKS, value); }
	}
	
	public int LeaderboardLoginTime{
		
		get { return leaderboardLoginTime; }
		
		set { leaderboardLoginTime = value; }
	}
	
	public int PrefLeaderboardLoginTime{
		
		get { return PlayerPrefs.GetInt (MainPrefs.PREF_LEADERBOARD_LOGIN_TIME, 0); }
		
		set { PlayerPrefs.SetInt (MainPrefs.PREF_LEADERBOARD_LOGIN_TIME, value); }
	}
	
	public int LeaderboardAllUsedBoosters{
		
		get { return leaderboardAllUsedBoosters; }
		
		set { leaderboardAllUsedBoosters = value; }
	}
	
	public int PrefLeaderboardAllUsedBoosters{
		
		get { return PlayerPrefs.GetInt (MainPrefs.PREF_LEADERBOARD_BOOSTERS, 0); }
		
		set { PlayerPrefs.SetInt (MainPrefs.PREF_LEADERBOARD_BOOSTERS, value); }
	}
}
