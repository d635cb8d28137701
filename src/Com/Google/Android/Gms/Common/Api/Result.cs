//Auto-generated
using UnityEngine;
using Com.Google.Android.Gms.Common.Api;
using Com.Google.Android.Gms.Games.Stats;

namespace Com.Google.Android.Gms.Common.Api {
/// <summary>
/// Any result type exposes its Status through getStatus. The Stats_LoadPlayerStatsResult type
/// inherits this.
/// </summary>
public interface Result {
	Status getStatus ();
}
}
