//Auto-generated
using UnityEngine;
using Com.Google.Android.Gms.Common.Api;
using Com.Google.Android.Gms.Games.Stats;

namespace Com.Google.Android.Gms.Games.Stats {
/// <summary>
/// Load result that carries both the inherited Status and the PlayerStats that were loaded.
/// </summary>
public interface Stats_LoadPlayerStatsResult : Result {
	PlayerStats getPlayerStats ();
}
}
