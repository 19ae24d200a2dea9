/*
 * Do-nothing IPresenceFactory: it records no presence, never reports a change, and returns
 * PresenceData.Empty for any request. With it, PresenceManager.Update finds nothing to queue, so
 * no presence messages are sent.
 */
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Network.Presence
{

	public class NullPresenceFactory : IPresenceFactory
	{
		public void SetPresenceForPlayer(PlayerId playerId, ModeType modeType, int currentScore, 
			SessionState sessionState, GameStateType gameStateType, int levelId, int starRating,
			SessionPrivacy sessionPrivacy, int numberOfOpenSlots)
		{
		}

		public PresenceData? GetChangedPresenceDataSinceLastQuery(PlayerId playerId)
		{
			return null;
		}

		public PresenceData CreatePresenceData(PlayerId playerId, PresenceType? potentialPresenceType, ModeType modeType, int currentScore,
			SessionState sessionState, GameStateType gameStateType, int levelId,
			int starRating, SessionPrivacy sessionPrivacy, int numberOfOpenSlots)
		{
			// Empty is the default struct, with every field at its default value.
			return PresenceData.Empty;
		}
	}
}
