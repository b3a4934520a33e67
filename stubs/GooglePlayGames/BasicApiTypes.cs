// Stand-in declarations, empty, for the Play Games types that src/GooglePlayGames/BasicApi.partial.cs names.
namespace GooglePlayGames.BasicApi
{
    public enum ResponseStatus { }
    public interface OnStateLoadedListener { }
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
    public struct EndpointDetails { }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public struct SavedGameMetadataUpdate { }
}
