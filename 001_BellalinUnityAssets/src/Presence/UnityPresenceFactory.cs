/*
 * Builds and caches presence data for players, keyed by each player's network id. The constructor
 * picks a presence strategy from the detail level. CreatePresenceData hands the game values to
 * that strategy, which settles the presence type and status string id. SetPresenceForPlayer
 * records a player's latest data and rebuilds it only when the values differ.
 * GetChangedPresenceDataSinceLastQuery hands each change out once and then clears it, so callers
 * can poll for updates.
 */
using Bellalin.Common.Models.Achievements;
using static Bellalin.Common.Models.Constants;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sessions;
using System.Collections.Generic;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Unity.Assets.Presence
{
    public class UnityPresenceFactory : IPresenceFactory
    {
        private readonly IUnityPresenceStrategy presenceStrategy;

        /// <summary>
        /// Last presence data built for each network id; new values are compared against it to skip
        /// unchanged updates.
        /// </summary>
        private Dictionary<ulong, PresenceData> playerNetworkIdToLatestPresenceDataLookup;
        /// <summary>
        /// Pending change for each network id, or null once GetChangedPresenceDataSinceLastQuery
        /// has read it.
        /// </summary>
        private Dictionary<ulong, PresenceData?> playerNetworkIdToLastQueriedChangedPresenceData;

        /// <summary>
        /// Kept for the IsEqual comparison in SetPresenceForPlayer.
        /// </summary>
        private PresenceDetailLevel presenceDetailLevel;

        public UnityPresenceFactory(PresenceDetailLevel presenceDetailLevel)
        {
            this.presenceDetailLevel = presenceDetailLevel;
            this.playerNetworkIdToLatestPresenceDataLookup = new Dictionary<ulong, PresenceData>();
            this.playerNetworkIdToLastQueriedChangedPresenceData = new Dictionary<ulong, PresenceData?>();


            // ShortNoString and None share the base strategy.
            switch(presenceDetailLevel)
            {
                case PresenceDetailLevel.Long:
                    this.presenceStrategy = new UnityPresenceStrategyLong();
                    break;
                case PresenceDetailLevel.Short:
                    this.presenceStrategy = new UnityPresenceStrategyShort();
                    break;
                case PresenceDetailLevel.ShortScoped:
                    this.presenceStrategy = new UnityPresenceStrategyShortScoped();
                    break;
                case PresenceDetailLevel.ShortNoString:
                case PresenceDetailLevel.None:
                    this.presenceStrategy = new UnityPresenceStrategyBase();
                    break;
            }            
        }


        /// <summary>
        /// Both dictionaries get new data when a player is first seen or when the values are no
        /// longer equal at this detail level. An update with equal values changes nothing, so an
        /// already-read change stays null.
        /// </summary>
        public void SetPresenceForPlayer(PlayerId playerId, Common.Models.Games.Modes.ModeType modeType, int currentScore, SessionState sessionState, GameStateType gameStateType, int levelId, int starRating, SessionPrivacy sessionPrivacy, int numberOfOpenSlots)
        {
            if(this.playerNetworkIdToLatestPresenceDataLookup.ContainsKey(playerId.NetworkId))
            {
                var existingPresenceData = this.playerNetworkIdToLatestPresenceDataLookup[playerId.NetworkId];

                if(!existingPresenceData.IsEqual(this.presenceDetailLevel, modeType, currentScore, sessionState, gameStateType, levelId, starRating, sessionPrivacy, numberOfOpenSlots))
                {
                    var updatedPresenceData = this.CreatePresenceData(playerId, null, modeType, currentScore, sessionState, gameStateType, levelId, starRating, sessionPrivacy, numberOfOpenSlots);

                    this.playerNetworkIdToLatestPresenceDataLookup[playerId.NetworkId] = updatedPresenceData;
                    this.playerNetworkIdToLastQueriedChangedPresenceData[playerId.NetworkId] = updatedPresenceData;
                }
            }
            else
            {
                var createdPresenceData = this.CreatePresenceData(playerId, null, modeType, currentScore, sessionState, gameStateType, levelId, starRating, sessionPrivacy, numberOfOpenSlots);
                this.playerNetworkIdToLatestPresenceDataLookup.Add(playerId.NetworkId, createdPresenceData);
                this.playerNetworkIdToLastQueriedChangedPresenceData.Add(playerId.NetworkId, createdPresenceData);
            }
        }

        /// <summary>
        /// Returns the pending change once and then clears it. For example, after the first
        /// SetPresenceForPlayer a query returns the data and a second query returns null. A repeat
        /// Set with the same values keeps it null, and a changed score makes the next query return
        /// the new data. An unknown player also gives null.
        /// </summary>
        public PresenceData? GetChangedPresenceDataSinceLastQuery(PlayerId playerId)
        {
            if(!this.playerNetworkIdToLastQueriedChangedPresenceData.ContainsKey(playerId.NetworkId))
            {
                return null;
            }

            var returnValue = this.playerNetworkIdToLastQueriedChangedPresenceData[playerId.NetworkId];
            this.playerNetworkIdToLastQueriedChangedPresenceData[playerId.NetworkId] = null;
            return returnValue;
        }


        /// <summary>
        /// The strategy may fill in or change the presence type through ref and supplies the status
        /// string id. SetPresenceForPlayer passes null here, so the strategy must provide a type,
        /// because .Value throws InvalidOperationException on a null nullable.
        /// </summary>
        public PresenceData CreatePresenceData(PlayerId playerId, PresenceType? potentialPresenceType, Common.Models.Games.Modes.ModeType modeType, int currentScore, SessionState sessionState, GameStateType gameStateType, int levelId, int starRating, SessionPrivacy sessionPrivacy, int numberOfOpenSlots)
        {
            string statusStringId;

            this.presenceStrategy.DeterminePresence(modeType, currentScore, sessionState, gameStateType, levelId, starRating, sessionPrivacy, numberOfOpenSlots, ref potentialPresenceType, out statusStringId);

            return new PresenceData(playerId, potentialPresenceType.Value, modeType, currentScore, sessionState, gameStateType, levelId, starRating, sessionPrivacy, numberOfOpenSlots, statusStringId);
        }
    }
}
