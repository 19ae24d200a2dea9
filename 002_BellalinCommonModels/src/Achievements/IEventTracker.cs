/*
 * Declares the sink through which gameplay reports achievement-relevant events. Most calls name
 * the player, mode or counts involved, so the tracker can judge progress from the arguments alone.
 */
using System;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using static Bellalin.Common.Models.Games.States.TrialExpired;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Achievements
{
    public interface IEventTracker
    {
        /// <summary>
        /// Called separately from the event methods, so it gives the tracker a player identity to
        /// hold between calls.
        /// </summary>
        void SetPrimaryUser(PlayerId playerId);
        void BoardEmptied(PlayerId playerId, ModeType modeType);
        void MultiplayerMatchEnd(PlayerId playerId, Boolean isWinner, ModeType modeType, int modifiers, int onlinePlayerCount, int nightmareBotCount);
        /// <summary>
        /// The puzzle result arrives as raw moves, difficulty and time, and the tracker decides
        /// what they earn.
        /// </summary>
        void PracticePuzzleCompleted(PlayerId playerId, int levelId, Int32 moves, Int32 difficulty, float timeInSeconds);
        void RankCompleted(PlayerId playerId, int completedRank);
        void QuestCompleted(PlayerId playerId, int completedQuestCount, int totalQuests, int completedLevelCount, int completedWorldsCount);
        void StoryPuzzleCompleted(PlayerId playerId, int levelId, int moves, float timeInSeconds, int completedQuestCount, int totalQuests, int completedLevelCount, int completedWorldsCount);
        void SkuUpgraded(PlayerId playerId, int oldSku, int newSku, UpsellReason upsellReason);
        /// <summary>
        /// These two calls carry no player id, unlike every other event here.
        /// </summary>
        void FriendsKeyGenerated();
        void FriendsKeyCopied();
    }
}
