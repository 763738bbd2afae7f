/*
 * Declares read-only player statistics, a Stats service whose loadPlayerStats takes a
 * GoogleApiClient and a flag and returns a pending result, and a load result that exposes those
 * statistics alongside its Status.
 */
namespace Com.Google.Android.Gms.Games.Stats
{
public interface PlayerStats
{

float getAverageSessionLength();

float getChurnProbability();

int getDaysSinceLastPlayed();

int getNumberOfPurchases();

int getNumberOfSessions();

float getSessionPercentile();

float getSpendPercentile();

float getSpendProbability();

} // PlayerStats

public interface Stats
{

global::Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(global::Com.Google.Android.Gms.Common.Api.GoogleApiClient arg0, bool arg1);

} // Stats

public interface Stats_LoadPlayerStatsResult : global::Com.Google.Android.Gms.Common.Api.Result
{

global::Com.Google.Android.Gms.Games.Stats.PlayerStats getPlayerStats();

} // Stats_LoadPlayerStatsResult

}
