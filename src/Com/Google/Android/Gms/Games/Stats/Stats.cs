/*
 * Declares an interface for loading player stats through a GoogleApiClient, which returns a
 * pending result, and a result type that gives the loaded PlayerStats and, through Result, a
 * status.
 */
using Com.Google.Android.Gms.Common.Api;


namespace Com.Google.Android.Gms.Games.Stats
{
	public interface Stats
	{
		// @NonNull PendingResult<Stats.LoadPlayerStatsResult> loadPlayerStats(@NonNull GoogleApiClient arg0, boolean arg1)

		Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject>
		loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);

	}

	public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result
	{
		// PlayerStats getPlayerStats()

		PlayerStats
		getPlayerStats();
	}
}
