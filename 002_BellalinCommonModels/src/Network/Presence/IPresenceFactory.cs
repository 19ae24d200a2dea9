/*
 * Presence contract. One call records a player's mode, score, session and game state, level, star
 * rating, privacy and open slots. Another returns a nullable PresenceData for that player. A third
 * builds presence data directly from the same fields.
 */
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Network.Presence
{
    public interface IPresenceFactory
    {
        void SetPresenceForPlayer(PlayerId playerId, ModeType modeType, int currentScore, SessionState sessionState, GameStateType gameStateType, int levelId, int starRating, SessionPrivacy sessionPrivacy, int numberOfOpenSlots);

        PresenceData? GetChangedPresenceDataSinceLastQuery(PlayerId playerId);

        /// <summary>
        /// potentialPresenceType is nullable, so a caller can leave the presence type unspecified.
        /// </summary>
        PresenceData CreatePresenceData(
            PlayerId playerId,
            PresenceType? potentialPresenceType,
            ModeType modeType,
            int currentScore,
            SessionState sessionState,
            GameStateType gameStateType,
            int levelId,
            int starRating,
            SessionPrivacy sessionPrivacy,
            int numberOfOpenSlots);
    }
}
