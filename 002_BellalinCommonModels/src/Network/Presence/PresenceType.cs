/*
 * Presence states: on title, inactive, in the overworld, watching a cutscene, and playing, paused
 * or in-lobby states for each mode. The friend-only and public multiplayer kinds have no paused
 * member.
 */
namespace Bellalin.Common.Models.Network.Presence
{
    public enum PresenceType
    {
        OnTitle,
        Inactive,
        PlayingArcade,
        PausedInArcade,
        InLobbyArcade,
        PlayingStory,
        PausedInStory,
        InLobbyStory,
        PlayingPracticePuzzle,
        PausedInPracticePuzzle,
        InLobbyPracticePuzzle,
        InOverworld,
        WatchingCutscene,
        PlayingLocalMultiplayer,
        PausedInLocalMultiplayer,
        InLobbyLocalMultiplayer,
        PlayingFriendOnlyMultiplayer,
        InLobbyFriendOnlyMultiplayer,
        PlayingPublicMultiplayer,
        InLobbyPublicMultiplayer
    }
}
