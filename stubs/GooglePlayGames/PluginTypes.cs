// Stand-in for the Google Play Games plugin's types (GooglePlayGames, GooglePlayGames.BasicApi.*, GooglePlayGames.Native.PInvoke), written for this project's scripts; not the plugin's code.
// The plugin files in src/GooglePlayGames only name these types, so they carry no members; ResponseStatus alone has the values that CommonTypesUtil reads.
namespace GooglePlayGames
{
    public interface TokenClient
    {
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration
    {
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
    }

    public class PlayerStats
    {
    }

    public enum CommonStatusCodes
    {
    }

    /// <summary>The outcome of a request; CommonTypesUtil.StatusIsSuccess reads a value above zero as success.</summary>
    public enum ResponseStatus
    {
        Success = 1,
        SuccessWithStale = 2,
        InternalError = -2,
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation
    {
    }

    public class TurnBasedMatch
    {
    }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent
    {
    }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public struct EndpointDetails
    {
    }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public interface IConflictResolver
    {
    }

    public interface ISavedGameMetadata
    {
    }
}
