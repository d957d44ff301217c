// Stand-in for the Android bindings of Google Play services that the plugin files in src/Com name and the
// project does not hold. Not rebuilt here: nothing in the project calls these types, so they are declared
// without members.
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class PendingResult<R> { }
    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class PlayerStats { }
    public class Stats_LoadPlayerStatsResultObject { }
}
