/*
 * Names the lobby views: quests, stats and leaderboards.
 */
namespace Bellalin.Common.Models.Lobby
{
    public enum LobbyState
    {
        Quests,
        Stats,
        Leaderboards
    }
}
