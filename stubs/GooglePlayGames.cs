// Stand-in for the types of Google's Play Games plugin that the plugin files in src/ name and the project
// does not hold. The plugin is a sign-in and game service, not rebuilt here: nothing in the project calls
// these types, so they are declared without members.
namespace GooglePlayGames.BasicApi
{
    public enum ResponseStatus { }
    public enum CommonStatusCodes { }
    public class PlayerStats { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
    public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public class EndpointDetails { }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SavedGameRequestStatus { }
    public enum SelectUIStatus { }
    public class SavedGameMetadataUpdate { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace GooglePlayGames.BasicApi.Video { }
namespace GooglePlayGames.Native.Cwrapper { }
namespace GooglePlayGames.Native.Events { }
namespace GooglePlayGames.OurUtils { }
