// Stand-in for the Google Play services Java binding types (Com.Google.Android.Gms.*) that the Play Games plugin uses, written for this project's scripts; not the plugin's code.
// The binding files in src/Com only name these types; nothing calls them, so they carry no members.
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }

    public class GoogleApiClient
    {
    }

    public class PendingResult<R>
    {
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface PlayerStats
    {
    }

    public class Stats_LoadPlayerStatsResultObject
    {
    }
}
