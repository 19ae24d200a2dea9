using System.Collections.Generic;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Games.Modes;
using static Bellalin.Common.Models.Games.States.TrialExpired;
using Bellalin.Common.Models.Players;

namespace Tumblestone.PlatformSpecific.Achievements
{
    /// <summary>
    /// Fans each tracker call out to every added tracker, in the order they were added. An
    /// exception from one tracker stops the rest from receiving that call.
    /// </summary>
    internal class MultipleEventTracker : ISteamEventTracker
    {
        readonly List<ISteamEventTracker> eventTrackers;
        /// <summary>
        /// Creates an instance of the <see cref="MultipleEventTracker"/> class.
        /// </summary>
        public MultipleEventTracker()
        {
            this.eventTrackers = new List<ISteamEventTracker>();
        }

        /// <summary>
        /// This can be used to combine multiple event trackers.
        /// </summary>
        /// <param name="eventTracker">The event tracker to add.</param>
        public void AddEventTracker(ISteamEventTracker eventTracker)
        {
            // Trackers are never removed, and the same tracker added twice receives every call
            // twice.
            this.eventTrackers.Add(eventTracker);
        }


        /// <summary>
        /// Sets the primary (current single device) user of the game.
        /// </summary>
        /// <param name="playerId">The player identifier for the primary user of the game.</param>
        public void SetPrimaryUser(PlayerId playerId)
        {
            foreach (var eventTracker in eventTrackers)
            {
                eventTracker.SetPrimaryUser(playerId);
            }
        }

        /// <summary>
        /// Called when an achievement has been unlocked.
        /// </summary>
        /// <param name="playerId">The player identifier.</param>
        /// <param name="achievementId">The achievement identifier.</param>
        public void AchievementComplete(PlayerId playerId, AchievementId achievementId)
        {
            foreach (var eventTracker in eventTrackers)
            {
                eventTracker.AchievementComplete(playerId, achievementId);
            }
        }

        /// <summary>
        /// Called when the user empties the board.
        /// </summary>
        /// <param name="playerId">The player identifier.</param>
        /// <param name="modeType">The mode type.</param>
        public void BoardEmptied(PlayerId playerId, ModeType modeType)
        {
            foreach (var eventTracker in eventTrackers)
            {
                eventTracker.BoardEmptied(playerId, modeType);
            }
        }

        /// <summary>
        /// Called when the player completes a match in multiplayer.
        /// </summary>
        /// <param name="playerId">The player identifier.</param>
        /// <param name="isWinner">An indication of whether or not the player won the match.</param>
        /// <param name="modeType">The mode type.</param>
        /// <param name="modifiers">The count of modifiers used in the match.</param>
        /// <param name="onlinePlayerCount">The count of online players in the match.</param>
        /// <param name="nightmareBotCount">The count of nightmare bots in the match.</param>
        public void MultiplayerMatchEnd(PlayerId playerId, bool isWinner, ModeType modeType, int modifiers, int onlinePlayerCount, int nightmareBotCount)
        {
            foreach (var eventTracker in eventTrackers)
            {
                eventTracker.MultiplayerMatchEnd(playerId, isWinner, modeType, modifiers, onlinePlayerCount, nightmareBotCount);
            }
        }

        /// <summary>
        /// Called any time the user completes a practice puzzle.
        /// </summary>
        /// <param name="playerId">The player identifier.</param>
        /// <param name="levelId">The official level id.</param>
        /// <param name="moves">The count of moves made.</param>
        /// <param name="difficulty">The perceived difficulty of the puzzle.</param>
        /// <param name="timeInSeconds">The time in seconds.</param>
        public void PracticePuzzleCompleted(PlayerId playerId, int levelId, int moves, int difficulty, float timeInSeconds)
        {
            foreach (var eventTracker in eventTrackers)
            {
                eventTracker.PracticePuzzleCompleted(playerId, levelId, moves, difficulty, timeInSeconds);
            }
        }

        /// <summary>
        /// Called any time the user completes a rank map.
        /// </summary>
        /// <param name="playerId">The player identifier.</param>
        /// <param name="completedRank">The rank that was completed.</param>
        public void RankCompleted(PlayerId playerId, int completedRank)
        {
            foreach (var eventTracker in eventTrackers)
            {
                eventTracker.RankCompleted(playerId, completedRank);
            }
        }

        /// <summary>
        /// Called any time the user completes an objective.
        /// </summary>
        /// <param name="playerId">The player identifier.</param>
        /// <param name="completedQuestCount">The count of quests that have been completed.</param>
        /// <param name="totalQuests">The count of total quests across the entire game.</param>
        /// <param name="completedLevelCount">The count of completed levels.</param>
        /// <param name="completedWorldsCount">The count of completed worlds.</param>
        public void QuestCompleted(PlayerId playerId, int completedQuestCount, int totalQuests, int completedLevelCount, int completedWorldsCount)
        {
            foreach (var eventTracker in eventTrackers)
            {
                eventTracker.QuestCompleted(playerId, completedQuestCount, totalQuests, completedLevelCount, completedWorldsCount);
            }
        }

        /// <summary>
        /// Called any time the user completes a story puzzle.
        /// </summary>
        /// <param name="playerId">The player identifier.</param>
        /// <param name="levelId">The official level id.</param>
        /// <param name="moves">The count of moves made to complete the puzzle.</param>
        /// <param name="timeInSeconds">The time in seconds required to solve the puzzle.</param>
        /// <param name="completedQuestCount">The count of quests that have been completed.</param>
        /// <param name="totalQuests">The count of total quests across the entire game.</param>
        /// <param name="completedLevelCount">The count of completed levels.</param>
        /// <param name="completedWorldsCount">The count of completed worlds.</param>
        public void StoryPuzzleCompleted(PlayerId playerId, int levelId, int moves, float timeInSeconds, int completedQuestCount, int totalQuests, int completedLevelCount, int completedWorldsCount)
        {
            foreach (var eventTracker in eventTrackers)
            {
                eventTracker.StoryPuzzleCompleted(playerId, levelId, moves, timeInSeconds, completedQuestCount, totalQuests, completedLevelCount, completedWorldsCount);
            }
        }

        /// <summary>
        /// Called any time the player upgrades the game.
        /// </summary>
        /// <param name="playerId">The player identifier.</param>
        /// <param name="oldSku">The SKU the user upgraded from.</param>
        /// <param name="newSku">The SKU the user upgraded to.</param>
        /// <param name="upsellReason">The upsell reason.</param>
        public void SkuUpgraded(PlayerId playerId, int oldSku, int newSku, UpsellReason upsellReason)
        {
            foreach (var eventTracker in eventTrackers)
            {
                eventTracker.SkuUpgraded(playerId, oldSku, newSku, upsellReason);
            }
        }

        /// <summary>
        /// Called anytime a new friendship offer is made
        /// </summary>
        public void FriendsKeyGenerated()
        {
            foreach (var eventTracker in eventTrackers)
            {
                eventTracker.FriendsKeyGenerated();
            }
        }

        /// <summary>
        /// Called anytime a new friendship offer is copied to the clipboard
        /// </summary>
        public void FriendsKeyCopied()
        {
            foreach (var eventTracker in eventTrackers)
            {
                eventTracker.FriendsKeyCopied();
            }
        }

        /// <summary>
        /// The update call.
        /// </summary>
        /// <param name="elapsedTime">The elapsed time since the last update call.</param>
        public void Update(float elapsedTime)
        {
            foreach (var eventTracker in this.eventTrackers)
            {
                eventTracker.Update(elapsedTime);
            }
        }
    }
}
