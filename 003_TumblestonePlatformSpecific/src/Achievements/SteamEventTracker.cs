/*
 * Reports game events for the primary player to Steam as stats and achievements. SetPrimaryUser
 * asks Steam for the current stats. Until OnStatsReceived gets a successful result for this app,
 * hasStats stays false and stat and achievement events are dropped, not queued. Event methods
 * accept only the primary network player and write through UpdateStat, which raises a value only
 * above the local cache and sets uploadNeeded. Update, called with elapsed time, turns
 * uploadNeeded into a StoreStats upload, and uploadPending blocks further uploads until
 * OnStatsStored reports back or a failed start's retry delay runs out.
 */
using System;
using Steamworks;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes;
using static Bellalin.Common.Models.Games.States.TrialExpired;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Tracing;

namespace Tumblestone.PlatformSpecific.Achievements
{
    internal class SteamEventTracker : ISteamEventTracker, IEventTracker
    {
        /// <summary>
        /// Indexed by the zero-based world number worked out in StoryPuzzleCompleted, so index 0 is
        /// world 1. The last entry, CompleteStory, sits at index 11.
        /// </summary>
        private static readonly AchievementId[] AchievementIdForWorldId =
        {
            AchievementId.CompleteWorld1,
            AchievementId.CompleteWorld2,
            AchievementId.CompleteWorld3,
            AchievementId.CompleteWorld4,
            AchievementId.CompleteWorld5,
            AchievementId.CompleteWorld6,
            AchievementId.CompleteWorld7,
            AchievementId.CompleteWorld8,
            AchievementId.CompleteWorld9,
            AchievementId.CompleteWorld10,
            AchievementId.CompleteWorld11,
            AchievementId.CompleteStory
        };

        /// <summary>
        /// Wait before retrying after StoreStats refuses to start, counted down in the same units
        /// as the elapsedTime passed to Update.
        /// </summary>
        private static readonly float UploadDelay = 10f;

        /// <summary>
        /// Stats callbacks whose game ID differs from this value are ignored in OnStatsReceived.
        /// </summary>
        private readonly AppId_t thisAppId;
        private readonly EntitlementManager entitlementManager;

        // stats and achievements
        private Callback<UserAchievementStored_t> callbackAchievementStored;
        /// <summary>
        /// These fields keep the callback registrations referenced for the tracker's lifetime, so
        /// Steam results keep reaching the handlers below.
        /// </summary>
        private Callback<UserStatsReceived_t> callbackStatsReceived;
        private Callback<UserStatsStored_t> callbackStatsStored;

        /// <summary>
        /// Local copy of every stat, indexed by (int)SteamStatType. UpdateStat compares new values
        /// against it, and OnStatsReceived refills it from Steam.
        /// </summary>
        private SteamStatInfo[] cachedStats;
        private PlayerId primaryPlayerId;
        
        /// <summary>
        /// Set whenever a stat or achievement changes locally. Update clears it when it starts an
        /// upload.
        /// </summary>
        private bool uploadNeeded;
        /// <summary>
        /// True while an upload is in flight or while a failed start waits out its retry delay. It
        /// stops Update from starting a second StoreStats.
        /// </summary>
        private bool uploadPending;
        private float uploadDelay;

        /// <summary>
        /// Gate for every stat and achievement write. Once a successful stats result arrives for
        /// this app, it stays true.
        /// </summary>
        private bool hasStats;

        public SteamEventTracker(EntitlementManager entitlementManager)
        {
            thisAppId = SteamUtils.GetAppID();
            this.callbackAchievementStored = new Callback<UserAchievementStored_t>(this.OnAchievementStored);
            this.callbackStatsReceived = new Callback<UserStatsReceived_t>(this.OnStatsReceived);
            this.callbackStatsStored = new Callback<UserStatsStored_t>(this.OnStatsStored);
            this.entitlementManager = entitlementManager;
            // The sentinel _NumberOfStats is used as the count, so the array has one slot for each
            // stat value below it.
            this.cachedStats = new SteamStatInfo[(int)SteamStatType._NumberOfStats];
        }

        public void SetPrimaryUser(PlayerId playerId)
        {
            this.primaryPlayerId = playerId;
            // Only the request's returned flag is logged here. The stats arrive later through
            // OnStatsReceived.
            var status = SteamUserStats.RequestCurrentStats();
            Trace.Log(TraceLevel.Info, TraceComponent.Achievements, "Stats: Requesting user stats {0}", status);
        }
        
        public void AchievementComplete(PlayerId playerId, AchievementId achievementId)
        {
            if (this.primaryPlayerId == playerId && playerId.PlayerType == PlayerType.Network)
            {
                // The name is looked up before hasStats is checked, so an id with no case in
                // GetAchievementName throws even when stats are not loaded.
                var achievementName = GetAchievementName(achievementId);
                Trace.Log(TraceLevel.Info, TraceComponent.Achievements, "Achievements: Unlocking achievement {0} {1}", achievementName, this.hasStats);
                if (this.hasStats && SteamUserStats.SetAchievement(achievementName))
                {
                    // An upload is scheduled only when SetAchievement reports success.
                    this.uploadNeeded = true;
                }
            }
        }

        public void BoardEmptied(PlayerId playerId, ModeType modeType)
        {
            if (this.primaryPlayerId == playerId && playerId.PlayerType == PlayerType.Network)
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Achievements, "Stats: Updating BoardEmptied {0} {1}", modeType, this.hasStats);
                if (this.hasStats)
                {
                    this.IncrementStat(SteamStatType.Boards);
                }
            }
        }

        public void MultiplayerMatchEnd(
            PlayerId playerId,
            bool isWinner,
            ModeType modeType,
            int modifiers,
            int onlinePlayerCount,
            int nightmareBotCount)
        {
            if (this.primaryPlayerId == playerId && playerId.PlayerType == PlayerType.Network && this.hasStats)
            {
                // Matches with no online players are not counted.
                if (onlinePlayerCount > 0)
                {
                    // The sentinel means "no stat". Modes other than the four below keep it, and
                    // nothing is incremented.
                    var statType = SteamStatType._NumberOfStats;
                    switch (modeType)
                    {
                        case ModeType.PuzzleRace:
                            statType = isWinner ? SteamStatType.PuzzleRaceWon : SteamStatType.PuzzleRaceLost;
                            break;
                        case ModeType.Freeplay:
                            statType = isWinner ? SteamStatType.FreeplayWon : SteamStatType.FreeplayLost;
                            break;
                        case ModeType.TugOfWar:
                            statType = isWinner ? SteamStatType.TugOfWarWon : SteamStatType.TugOfWarLost;
                            break;
                        case ModeType.Elimination:
                            statType = isWinner ? SteamStatType.EliminationWon : SteamStatType.EliminationLost;
                            break;
                    }

                    if (statType != SteamStatType._NumberOfStats)
                    {
                        this.IncrementStat(statType);
                    }
                }
            }
        }
        
        public void PracticePuzzleCompleted(PlayerId playerId, int levelId, int moves, int difficulty, float timeInSeconds)
        {
            if (this.primaryPlayerId == playerId && playerId.PlayerType == PlayerType.Network && this.hasStats)
            {
                this.IncrementStat(SteamStatType.PracticePuzzleWon);
            }
        }

        public void RankCompleted(PlayerId playerId, int completedRank)
        {
            if (this.primaryPlayerId == playerId && playerId.PlayerType == PlayerType.Network)
            {
                var canAchieve = this.AllowedToGeneralAchievements();
                Trace.Log(TraceLevel.Info, TraceComponent.Achievements, "Achievements: Updating Rank={0}  hasStats={1} canAchieve={2}", completedRank, this.hasStats, canAchieve);
                if (this.hasStats && canAchieve)
                {
                    // The progress popup is shown only when the rank is a new high. For example,
                    // completedRank 10 after a cached 8 shows 10/25, while 10 again shows nothing.
                    if (this.UpdateStat(SteamStatType.Rank, completedRank))
                    {
                        // Progress is shown only below the target, so rank 25 and above update the
                        // stat without a progress notification.
                        if (completedRank < 25)
                        {
                            SteamUserStats.IndicateAchievementProgress(GetAchievementName(AchievementId.Rank25), (uint)completedRank, 25);
                        }
                    }
                }
            }
        }

        public void QuestCompleted(PlayerId playerId, int completedQuestCount, int totalQuests, int completedLevelCount, int completedWorldsCount)
        {
            if (this.primaryPlayerId == playerId && playerId.PlayerType == PlayerType.Network)
            {
                var canAchieve = this.AllowedToGeneralAchievements();
                Trace.Log(TraceLevel.Info, TraceComponent.Achievements, "Achievements: Updating Quest progress {0} hasStats={1} canAchieve={2}", completedQuestCount, this.hasStats, canAchieve);
                if (this.hasStats && canAchieve)
                {
                    // As with rank, the quest count is recorded only when it beats the cached
                    // value, and progress is shown only while it is below 25.
                    if (this.UpdateStat(SteamStatType.Quests, completedQuestCount))
                    {
                        if (completedQuestCount < 25)
                        {
                            SteamUserStats.IndicateAchievementProgress(GetAchievementName(AchievementId.Complete25Challenges), (uint)completedQuestCount, 25);
                        }
                    }
                }
            }
        }

        public void StoryPuzzleCompleted(
            PlayerId playerId,
            int levelId,
            int moves,
            float timeInSeconds,
            int completedQuestCount,
            int totalQuests,
            int completedLevelCount,
            int completedWorldsCount)
        {
            if (this.primaryPlayerId == playerId && playerId.PlayerType == PlayerType.Network)
            {
                // levelId packs the world into the hundreds and the level into the rest. For
                // example, levelId 204 gives subId (204+1)%100 = 5 and worldId 204/100-1 = 1,
                // logged as World 2-5.
                var subId = (levelId + 1) % 100;
                var worldId = (levelId / 100) - 1;
                var canAchieve = this.AllowedToStoryAchievements();
                Trace.Log(TraceLevel.Info, TraceComponent.Achievements, "Achievements: Updating progress to World {0}-{1} hasStats={2} canAchieve={3}", (worldId + 1), (subId), this.hasStats, canAchieve);
                if (this.hasStats)
                {
                    // Without story entitlement, progress is still recorded when worldId is 1 and
                    // subId is below 11. With levelId 204, that is world 1 level 5, which passes.
                    if (canAchieve || (worldId == 1 && subId < 11))
                    {
                        // Thirty slots per world make one rising number across worlds. For
                        // example, worldId 1 and subId 5 give 1*30+5 = 35.
                        var overallProgress = (worldId * 30) + subId;
                        
                        // If the update failed the achievement has either already been awarded or locked
                        var changed = this.UpdateStat(SteamStatType.Story, overallProgress);
                        if (changed)
                        {
                            // For the example above, this shows CompleteWorld2 at 5/30.
                            SteamUserStats.IndicateAchievementProgress(GetAchievementName(AchievementIdForWorldId[worldId]), (uint)subId, 30);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Steam tracking records nothing for this event or the two below.
        /// </summary>
        public void SkuUpgraded(PlayerId playerId, int oldSku, int newSku, UpsellReason upsellReason)
        {
        }

        public void FriendsKeyGenerated()
        {
        }

        public void FriendsKeyCopied()
        {
        }

        public void Update(float elapsedTime)
        {
            // Starts at most one upload per call, and only when no earlier upload is still
            // pending.
            if (this.uploadNeeded && !this.uploadPending)
            {
                this.uploadNeeded = false;
                this.uploadPending = true;
                Trace.Log(TraceLevel.Info, TraceComponent.Achievements, "Stats: Starting Upload");
                // If StoreStats will not start, the request is restored and the retry delay is
                // armed. uploadPending stays true so the countdown branch runs on later calls.
                if (!SteamUserStats.StoreStats())
                {
                    this.uploadNeeded = true;
                    this.uploadDelay = UploadDelay;
                    Trace.Log(TraceLevel.Warning, TraceComponent.Achievements, "Stats: Failed to Start Upload");
                }
            }
            else if (this.uploadDelay > 0)
            {
                // With UploadDelay 10 and elapsedTime 0.5 per call, twenty calls pass before
                // uploadPending clears and the first branch can retry.
                this.uploadDelay -= elapsedTime;
                if (this.uploadDelay <= 0)
                {
                    this.uploadPending = false;
                }
            }
        }
        
        /// <summary>
        /// Maps each AchievementId to the API name given to Steam. Any id without a case throws
        /// ArgumentException.
        /// </summary>
        private static string GetAchievementName(AchievementId achievementId)
        {
            switch (achievementId)
            {
                case AchievementId.CompleteWorld1:
                    return "CompleteWorld1";
                case AchievementId.CompleteWorld2:
                    return "CompleteWorld2";
                case AchievementId.CompleteWorld3:
                    return "CompleteWorld3";
                case AchievementId.CompleteWorld4:
                    return "CompleteWorld4";
                case AchievementId.CompleteWorld5:
                    return "CompleteWorld5";
                case AchievementId.CompleteWorld6:
                    return "CompleteWorld6";
                case AchievementId.CompleteWorld7:
                    return "CompleteWorld7";
                case AchievementId.CompleteWorld8:
                    return "CompleteWorld8";
                case AchievementId.CompleteWorld9:
                    return "CompleteWorld9";
                case AchievementId.CompleteWorld10:
                    return "CompleteWorld10";
                case AchievementId.CompleteWorld11:
                    return "CompleteWorld11";
                case AchievementId.CompleteStory:
                    return "CompleteStory";
                case AchievementId.Complete3StarPuzzle:
                    return "Complete3StarPuzzle";
                case AchievementId.MinimumMovesPuzzle:
                    return "MinimumMovesPuzzle";
                case AchievementId.WinOnlinePuzzleRace:
                    return "WinOnlinePuzzleRace";
                case AchievementId.WinPuzzleRaceWithModifiers:
                    return "WinPuzzleRaceWithModifiers";
                case AchievementId.WinOnlineBattle:
                    return "WinOnlineBattle";
                case AchievementId.WinBattleAgainst3NightmareBots:
                    return "WinBattleAgainst3NightmareBots";
                case AchievementId.WinOnlineTugOfWar:
                    return "WinOnlineTugOfWar";
                case AchievementId.WinTugOfWarAgainst3NightmareBots:
                    return "WinTugOfWarAgainst3NightmareBots";
                case AchievementId.Heartbeat333:
                    return "Heartbeat333";
                case AchievementId.HeartbeatClearBoard:
                    return "HeartbeatClearBoard";
                case AchievementId.Infinipuzzle500:
                    return "Infinipuzzle500";
                case AchievementId.InfinipuzzleModifier333:
                    return "InfinipuzzleModifier333";
                case AchievementId.Marathon1234:
                    return "Marathon1234";
                case AchievementId.MarathonClearBoard:
                    return "MarathonClearBoard";
                case AchievementId.Rank25:
                    return "Rank25";
                case AchievementId.Complete25Challenges:
                    return "Complete25Challenges";
                default:
                    throw new ArgumentException("Unexpected value of AchievementId");
            }
        }
        
        /// <summary>
        /// Maps each SteamStatType to its Steam stat name. UpdateCachedStatsFromServer calls this
        /// for every index below _NumberOfStats, so each of those values needs a case here or the
        /// refresh throws.
        /// </summary>
        private static string GetStatName(SteamStatType statType)
        {
            switch (statType)
            {
                case SteamStatType.Boards:                  return "boards";
                case SteamStatType.EliminationLost:         return "elimlost";
                case SteamStatType.EliminationWon:          return "elimwon";
                case SteamStatType.FreeplayLost:            return "battlelost";
                case SteamStatType.FreeplayWon:             return "battlewon";
                case SteamStatType.HeartbeatPlayed:         return "heartbeat";
                case SteamStatType.InfinipuzzlePlayed:      return "infinipuzzle";
                case SteamStatType.MarathonPlayed:          return "marathon";
                case SteamStatType.PracticePuzzleWon:       return "practicewon";
                case SteamStatType.PuzzleRaceLost:          return "racelost";
                case SteamStatType.PuzzleRaceWon:           return "racewon";
                case SteamStatType.Quests:                  return "quests";
                case SteamStatType.Rank:                    return "rank";
                case SteamStatType.Story:                   return "story";
                case SteamStatType.TugOfWarLost:            return "tuglost";
                case SteamStatType.TugOfWarWon:             return "tugwon";
                default:
                    throw new ArgumentException("Unexpected value of SteamStatType");
            }
        }

        private bool AllowedToGeneralAchievements()
        {
            // General achievements count only when the primary player's entitlement reports
            // Unlocked.
            return this.entitlementManager.GetEntitlementFor(this.primaryPlayerId).CanAwardGeneralAchievements == FeatureAvailability.Unlocked;
        }

        private bool AllowedToStoryAchievements()
        {
            return this.entitlementManager.GetEntitlementFor(this.primaryPlayerId).CanAwardStoryAchievements == FeatureAvailability.Unlocked;
        }

        private void UpdateCachedStatsFromServer()
        {
            // This casts each array index back to SteamStatType, so the stat enum values must run
            // from 0 up to _NumberOfStats - 1.
            for (var i = 0; i < this.cachedStats.Length; ++i)
            {
                var value = 0;
                // If Steam cannot supply a stat, its cached slot keeps its previous value.
                if (SteamUserStats.GetStat(GetStatName((SteamStatType)i), out value))
                {
                    this.cachedStats[i].Value = value;
                }
            }
        }

        private int GetStat(SteamStatType stat)
        {
            return this.cachedStats[(int)stat].Value;
        }

        private void IncrementStat(SteamStatType stat)
        {
            // The increment is based on the cached value, so it counts from whatever was last read
            // from Steam or written here.
            var oldValue = this.GetStat(stat);
            this.UpdateStat(stat, oldValue+1);
        }

        private bool UpdateStat(SteamStatType stat, int value)
        {
            // Stats only ever move upwards, so repeated calls with the same value have no effect
            var changed = false;
            var oldValue = this.GetStat(stat);
            // Equal or lower values return false. Callers rely on this to show progress only for a
            // new best.
            if (oldValue < value)
            {
                var statName = GetStatName(stat);
                // The cache and uploadNeeded are set whatever SetStat returns. The succeeded flag
                // is only logged.
                var succeeded = SteamUserStats.SetStat(statName, value);
                Trace.Log(TraceLevel.Info, TraceComponent.Achievements, "Stats: Updated {0} from {1}->{2} {3}", statName, oldValue, value, succeeded);
                this.cachedStats[(int)stat].Value = value;
                this.uploadNeeded = true;
                changed = true;
            }

            return changed;
        }

        private void OnAchievementStored(UserAchievementStored_t args)
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Achievements, "Achievement: Result for {0} {1}/{2} for {3}", args.m_rgchAchievementName, args.m_nCurProgress, args.m_nMaxProgress, args.m_nGameID);
        }

        private void OnStatsReceived(UserStatsReceived_t args)
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Achievements, "Stats: Received {0} for {1}", args.m_eResult, args.m_nGameID);
            if (this.thisAppId.m_AppId == args.m_nGameID)
            {
                // A later failed result does not clear an earlier success.
                this.hasStats = this.hasStats || args.m_eResult == EResult.k_EResultOK;
                if (args.m_eResult == EResult.k_EResultOK)
                {
                    // The cache is refilled only on a successful result, so after a failure it
                    // keeps its previous contents.
                    this.UpdateCachedStatsFromServer();
                }
            }
        }

        private void OnStatsStored(UserStatsStored_t args)
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Achievements, "Stats: Stored {0} for {1}",  args.m_eResult, args.m_nGameID);
            // Every result, success or not, clears uploadPending. The next upload then starts only
            // when uploadNeeded is set, either by a new change or by a failed StoreStats start.
            switch (args.m_eResult)
            {
                case EResult.k_EResultOK:
                    this.uploadPending = false;
                    break;
                case EResult.k_EResultInvalidParam:
                    // Must have just been an already unlocked achievement on Steam, which is fine
                    this.uploadPending = false;
                    break;
                default:
                    this.uploadPending = false;
                    break;
            }
        }
    }
}
