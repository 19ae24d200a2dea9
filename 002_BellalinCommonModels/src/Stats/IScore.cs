/*
 * Read-only view of one scoreboard entry: board, player identity and picture, platform, character,
 * rank and value.
 */
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Stats
{
    public interface IScore
    {
        ScoreboardId ScoreboardId { get; }
        int CharacterIndex { get; }
        /// <summary>
        /// Named PlatformType but typed PlatformServicesType.
        /// </summary>
        PlatformServicesType PlatformType { get; }
        IPlayerProfile PlayerProfile { get; }
        string PlayerName { get; }
        IPicture ProfilePicture { get; }
        int Rank { get; }
        int Value { get; }
    }
}
