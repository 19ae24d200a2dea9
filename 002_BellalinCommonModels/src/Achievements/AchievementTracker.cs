/*
 * Decides when achievements are earned, then either reports them through the platform services or
 * parks them in static per-player pending lists. SupportsStatBasedAchievements chooses between two
 * paths. TryClearAchievement runs TryCompleteAchievement on the Instance singleton, which checks
 * each unfinished entry of AchievementDefinitions against the player's stats.
 * CompleteAchievementDirect instead handles one id and gates it by achievement category. Both
 * record completions in a per-player bool array on the tracker instance, which lets a scan skip
 * ids already handled. ClearPendingAchievements later replays a player's parked ids against a new
 * entitlement, then awards and removes those now unlocked.
 */
namespace Bellalin.Common.Models.Achievements
{
    using System.Collections.Generic;
    using Common.Models.Entitlements;
    using Common.Models.Players;
    using Common.Models.Players.Profiles;
    using Common.Models.PlatformServices;
    using Common.Models.Stats;
    using Common.Models.Utilities;


    public class AchievementTracker
    {
        /// <summary>
        /// MarkAchievementAsCompletedinTrial fills this per-player list of held-back ids alongside
        /// PendingAchievements. Unlike PendingAchievements, ClearPendingAchievements does not drain
        /// it. It is static, so every tracker instance shares it.
        /// </summary>
        public static readonly List<Tuple<PlayerId, List<AchievementId>>> PendingAlertAchievements = new List<Tuple<PlayerId, List<AchievementId>>>();

        /// <summary>
        /// Ids earned while they couldn't be awarded, with one tuple per player, since a tuple is
        /// added only when ContainsPlayerId finds none. ClearPendingAchievements awards and removes
        /// entries once the entitlement unlocks their category.
        /// </summary>
        public static readonly List<Tuple<PlayerId, List<AchievementId>>> PendingAchievements = new List<Tuple<PlayerId, List<AchievementId>>>();

        /// <summary>
        /// Tracker used by the static entry points; while it is null, TryClearAchievement and
        /// ClearPendingAchievements return without doing anything. The constructor does not assign
        /// it.
        /// </summary>
        public static AchievementTracker Instance
        {
            get; set;
        }

        /// <summary>
        /// When true, TryCompleteAchievement scans stats and CompleteAchievementDirect returns at
        /// once. When false, the scan returns at once and only direct completion reports anything.
        /// </summary>
        public static bool SupportsStatBasedAchievements
        {
            get; set;
        }

        /// <summary>
        /// Keeps the platform services used for every report; Instance must still be set separately
        /// for the static entry points to work.
        /// </summary>
        public AchievementTracker(IPlatformServices platformServices)
        {
            this.platformServices = platformServices;

            foreach (var achievement in AchievementDefinitions)
            {
                IsStatRelatedToAchievement(achievement.Value.One);
            } 
        }

        /// <summary>
        /// Entry point after a stat changes. IsStatRelatedToAchievement filters first, so an
        /// unrelated stat skips the full definition scan. For example, a change to
        /// FurthestStoryLevelCompleted triggers TryCompleteAchievement, while a stat outside that
        /// switch triggers nothing.
        /// </summary>
        public static void TryClearAchievement(IStatTracker stats, StatType stat)
        {
            if (Instance == null)
            {
                return;
            }

            bool relatedToAchievement = AchievementTracker.IsStatRelatedToAchievement(stat);
            if (relatedToAchievement)
            {
                Instance.TryCompleteAchievement(stats);
            }
        }

        /// <summary>
        /// Replays a player's parked ids against the given entitlement. Each id maps to the story,
        /// arcade, multiplayer or general category, awarded through CompleteAchievement if that
        /// category is Unlocked, and removed from the list. Ids whose category is still locked stay
        /// pending for a later call. The completed flags are not touched here, because both callers
        /// that park an id have already set its flag.
        /// </summary>
        public static void ClearPendingAchievements(IPlayerProfile profile, Entitlement entitlement)
        {
            if (Instance == null)
            {
                return;
            }

            // No tuple means nothing was ever parked for this player; returning here also avoids
            // the null that GetList would give.
            if (!AchievementTracker.ContainsPlayerId(AchievementTracker.PendingAchievements, profile.PlayerId))
            {
                return;
            }

            // This is the live list from the static lookup, so the RemoveAt below changes shared
            // state directly.
            var pendingAchievements = AchievementTracker.GetList(AchievementTracker.PendingAchievements, profile.PlayerId);
            // We have to iterate this way because we want to remove the items the moment they are encountered.
            for (int i = 0; i < pendingAchievements.Count; i++)
            {
                bool displayAchievement = true;
                var achievement = pendingAchievements[i];
                // The grouping is the same as in CompleteAchievementDirect. Any id not listed,
                // such as Rank25 or Complete25Challenges, is governed by
                // CanAwardGeneralAchievements.
                switch (achievement)
                {
                    case AchievementId.CompleteWorld1:
                    case AchievementId.CompleteWorld4:
                    case AchievementId.CompleteWorld8:
                    case AchievementId.CompleteStory:
                    case AchievementId.Complete3StarPuzzle:
                    case AchievementId.MinimumMovesPuzzle:
                    case AchievementId.CompleteWorld2:
                    case AchievementId.CompleteWorld3:
                    case AchievementId.CompleteWorld5:
                    case AchievementId.CompleteWorld6:
                    case AchievementId.CompleteWorld7:
                    case AchievementId.CompleteWorld9:
                    case AchievementId.CompleteWorld10:
                    case AchievementId.CompleteWorld11:
                        displayAchievement = entitlement.CanAwardStoryAchievements == FeatureAvailability.Unlocked;
                        break;
                    case AchievementId.Heartbeat333:                        
                    case AchievementId.HeartbeatClearBoard:
                    case AchievementId.Infinipuzzle500:
                    case AchievementId.InfinipuzzleModifier333:
                    case AchievementId.Marathon1234:
                    case AchievementId.MarathonClearBoard:
                        displayAchievement = entitlement.CanAwardArcadeAchievements == FeatureAvailability.Unlocked;
                        break;
                    case AchievementId.WinOnlinePuzzleRace:
                    case AchievementId.WinPuzzleRaceWithModifiers:
                    case AchievementId.WinOnlineBattle:
                    case AchievementId.WinBattleAgainst3NightmareBots:
                    case AchievementId.WinOnlineTugOfWar:
                    case AchievementId.WinTugOfWarAgainst3NightmareBots:
                        displayAchievement = entitlement.CanAwardMultiplayerAchievements == FeatureAvailability.Unlocked;
                        break;
                    default:
                        displayAchievement = entitlement.CanAwardGeneralAchievements == FeatureAvailability.Unlocked;
                        break;
                }

                if (displayAchievement)
                {
                    // CompleteAchievement reports with no further checks, so the category test
                    // above is the only gate on this path.
                    Instance.CompleteAchievement(profile, achievement);

                    // Remove it from the pending list
                    pendingAchievements.RemoveAt(i);
                    // For example, with [A, B, C] and A awarded at i = 0, the list becomes [B, C]
                    // and i goes back to 0, so B is still examined.
                    --i; // we removed an item, need to account for it on the next iteration.
                }
            }

            // The ids left are those whose category is still locked. Dropping an empty tuple makes
            // ContainsPlayerId false again, so the next parked id creates a fresh one.
            if (pendingAchievements.Count == 0)
            {
                AchievementTracker.RemovePlayerId(AchievementTracker.PendingAchievements, profile.PlayerId);
            }
        }
        
        /// <summary>
        /// Linear scan comparing each tuple's PlayerId with ==; the cost grows with the number of
        /// players holding pending ids.
        /// </summary>
        public static bool ContainsPlayerId(List<Tuple<PlayerId, List<AchievementId>>> lookup, PlayerId playerId)
        {
            foreach(var list in lookup)
            {
                if (list.One == playerId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Removes only the first matching tuple and stops. A player with no tuple leaves the list
        /// unchanged.
        /// </summary>
        public static void RemovePlayerId(List<Tuple<PlayerId, List<AchievementId>>> lookup, PlayerId playerId)
        {
            for(int i = 0; i < lookup.Count; i++)
            {
                var list = lookup[i];
                if (list.One == playerId)
                {
                    lookup.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Returns the list stored in the tuple itself, so callers' Add and RemoveAt change the
        /// static lookup. Returns null when the player has no tuple, which callers avoid by
        /// checking ContainsPlayerId first.
        /// </summary>
        public static List<AchievementId> GetList(List<Tuple<PlayerId, List<AchievementId>>> lookup, PlayerId playerId)
        {
            foreach (var list in lookup)
            {
                if (list.One == playerId)
                {
                    return list.Two;
                }
            }

            return null;
        }

        /// <summary>
        /// Scans every unfinished definition against current stats. Completion is remembered per
        /// player on this tracker instance.
        /// </summary>
        public void TryCompleteAchievement(IStatTracker stats)
        {
            // With stat-based tracking off, completions come only through
            // CompleteAchievementDirect.
            if (SupportsStatBasedAchievements == false)
            {
                return;
            }

            // Flags are indexed by (int)AchievementId in an array sized to
            // AchievementDefinitions.Count. Each id's integer value must therefore be below the
            // number of definitions.
            var completed = this.GetCompletedAchievements(stats.Profile.PlayerId);
            foreach (var achievement in AchievementDefinitions)
            {
                // Ids already done here are skipped, so each is reported at most once per player.
                if (completed[(int)achievement.Key] == true)
                {
                    continue;
                }

                var stat = achievement.Value.One;
                var needed = achievement.Value.Two;
                var current = stats.Get(achievement.Value.One);

                // Most definitions complete when the stat climbs to its threshold.
                // FurthestStoryLevelCompleted at 229 meets CompleteWorld2's 229 and also
                // CompleteWorld1's 129, so one scan can complete several ids. MinMoves28 is the
                // one stat where lower is better and uses the second branch: with threshold 44, a
                // value of 44 or less completes MinimumMovesPuzzle.
                if (stat != StatType.MinMoves28 && current >= needed)
                {
                    // The gate here is whether the profile is persisted, not the category
                    // entitlements. Unpersisted profiles get the id parked so
                    // ClearPendingAchievements can award it later.
                    if (stats.Profile.Entitlement.ShouldPersistedProfile == FeatureAvailability.Unlocked)
                    {
                        this.platformServices.MarkAchievementAsComplete(stats.Profile.PlayerId, achievement.Key);
                    }
                    else
                    {
                        MarkAchievementAsCompletedinTrial(stats.Profile.PlayerId, achievement.Key);
                    }

                    // Set on both branches, so a parked id is not parked again on the next scan.
                    completed[(int)achievement.Key] = true;
                }
                else if (stat == StatType.MinMoves28 && current <= needed)
                {
                    if (stats.Profile.Entitlement.ShouldPersistedProfile == FeatureAvailability.Unlocked)
                    {
                        this.platformServices.MarkAchievementAsComplete(stats.Profile.PlayerId, achievement.Key);
                    }
                    else
                    {
                        MarkAchievementAsCompletedinTrial(stats.Profile.PlayerId, achievement.Key);
                    }
                    completed[(int)achievement.Key] = true;
                }
            }
        }

        /// <summary>
        /// Reports straight to the platform with no entitlement check and without marking the
        /// achievement completed for the player.
        /// </summary>
        public void CompleteAchievement(IPlayerProfile profile, AchievementId achievement)
        {
            this.platformServices.MarkAchievementAsComplete(profile.PlayerId, achievement);
        }

        /// <summary>
        /// Only Rank25 and Complete25Challenges are handled; any other id is ignored. Rank25
        /// reports the new rank to the event tracker and, at 25 or above, completes through
        /// CompleteAchievementDirect, which applies its own gates. Complete25Challenges only
        /// reports progress here and completes nothing.
        /// </summary>
        public void UpdateAchievementProgress(IPlayerProfile profile, AchievementId achievement, int newValue)
        {
            if (AchievementId.Rank25 == achievement)
            {
                if (platformServices.EventTracker != null)
                {
                    platformServices.EventTracker.RankCompleted(profile.PlayerId, newValue);
                }

                if (newValue >= 25)
                {
                    CompleteAchievementDirect(profile, AchievementId.Rank25);
                }
            }
            else if (AchievementId.Complete25Challenges == achievement)
            {
                if (platformServices.EventTracker != null)
                {
                    // The fourth argument divides PercentStoryModeComplete by 1000, multiplies by
                    // 360 and truncates, so 500 gives 180. The fifth is
                    // FurthestStoryLevelCompleted / 100, plus one when the remainder is 29, the
                    // ending used by each CompleteWorld threshold; so 429 gives 5 and 428 gives 4.
                    platformServices.EventTracker.QuestCompleted(profile.PlayerId,
                        profile.Stats.Get(StatType.ChallengesCompleted), newValue,
                        (int)(profile.Stats.Get(StatType.PercentStoryModeComplete) / 1000f * 360),
                        profile.Stats.Get(StatType.FurthestStoryLevelCompleted) / 100 +
                        (profile.Stats.Get(StatType.FurthestStoryLevelCompleted) % 100 == 29 ? 1 : 0));
                }
            }
        }
        
        /// <summary>
        /// Handles a single id when stat-based tracking is off, and only for a local profile that
        /// has a network profile. The id is reported if its category entitlement is Unlocked and
        /// parked otherwise. In both cases its completed flag is set.
        /// </summary>
        public void CompleteAchievementDirect(IPlayerProfile profile, AchievementId achievement)
        {
            if (SupportsStatBasedAchievements || !profile.IsLocal || !profile.HasNetworkProfile)
            {
                return;
            }

            // Disable in the trial the achievements that where unlocked directly for no valid reason.
            var entitlement = profile.Entitlement;
            bool displayAchievement = true;
            // This mirrors the grouping in ClearPendingAchievements, which later awards whatever
            // this method parks.
            switch (achievement)
            {
                case AchievementId.CompleteWorld1:
                case AchievementId.CompleteWorld4:
                case AchievementId.CompleteWorld8:
                case AchievementId.CompleteStory:
                case AchievementId.Complete3StarPuzzle:
                case AchievementId.MinimumMovesPuzzle:
                case AchievementId.CompleteWorld2:
                case AchievementId.CompleteWorld3:
                case AchievementId.CompleteWorld5:
                case AchievementId.CompleteWorld6:
                case AchievementId.CompleteWorld7:
                case AchievementId.CompleteWorld9:
                case AchievementId.CompleteWorld10:
                case AchievementId.CompleteWorld11:
                    displayAchievement = entitlement.CanAwardStoryAchievements == FeatureAvailability.Unlocked;
                    break;
                case AchievementId.Heartbeat333:                
                case AchievementId.HeartbeatClearBoard:
                case AchievementId.Infinipuzzle500:
                case AchievementId.InfinipuzzleModifier333:
                case AchievementId.Marathon1234:
                case AchievementId.MarathonClearBoard:
                    displayAchievement = entitlement.CanAwardArcadeAchievements == FeatureAvailability.Unlocked;
                    break;
                case AchievementId.WinOnlinePuzzleRace:
                case AchievementId.WinPuzzleRaceWithModifiers:
                case AchievementId.WinOnlineBattle:
                case AchievementId.WinBattleAgainst3NightmareBots:
                case AchievementId.WinOnlineTugOfWar:
                case AchievementId.WinTugOfWarAgainst3NightmareBots:
                    displayAchievement = entitlement.CanAwardMultiplayerAchievements == FeatureAvailability.Unlocked;
                    break;
                default:
                    displayAchievement = entitlement.CanAwardGeneralAchievements == FeatureAvailability.Unlocked;
                    break;
            }

            if (displayAchievement)
            {
                this.platformServices.MarkAchievementAsComplete(profile.PlayerId, achievement);
            }
            else
            {
                MarkAchievementAsCompletedinTrial(profile.PlayerId, achievement);
            }

            // Marks the id done for this player on this tracker, whether it was reported or
            // parked.
            this.GetCompletedAchievements(profile.PlayerId)[(int)achievement] = true;
        }

        /// <summary>
        /// Covers the stat of each entry in AchievementDefinitions, plus further stats. A
        /// definition whose stat is missing here would never be checked through
        /// TryClearAchievement.
        /// </summary>
        private static bool IsStatRelatedToAchievement(StatType stat)
        {
            bool relatedToAchievement = false;
            switch (stat)
            {
                case StatType.MaxPracticePuzzleVictories3Star:
                case StatType.MaxWinsPuzzleRaceRoundPlaysUsingModifiers:
                case StatType.MaxInfinipuzzleScoreInRoundUsingModifiers:
                case StatType.BestHeartbeatScoreInRound:
                case StatType.BestHeartbeatAllBlocksCleared:
                case StatType.BestMarathonScoreInRound:
                case StatType.BestMarathonAllBlocksCleared:
                case StatType.BestInfinipuzzleScoreInRound:
                case StatType.FurthestStoryLevelCompleted:
                case StatType.BestInfinipuzzleRoundUsingNoModifier:
                case StatType.BestInfinipuzzleRoundUsingWildcards:
                case StatType.BestInfinipuzzleRoundUsingShotBlockers:
                case StatType.BestInfinipuzzleRoundUsingFloatingBlockers:
                case StatType.BestInfinipuzzleRoundUsingDoubleShot:
                case StatType.BestInfinipuzzleRoundUsingRepeatedColorLock:
                case StatType.BestInfinipuzzleRoundUsingSprouts:
                case StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock:
                case StatType.BestInfinipuzzleRoundUsingColumnFlip:
                case StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough:
                case StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3:
                case StatType.BestInfinipuzzleRoundUsingRowShift:
                case StatType.MinMoves28:
                case StatType.ChallengesCompleted:
                case StatType.TotalWinsPuzzleRaceRoundPlaysUsingWildcards:
                case StatType.TotalWinsPuzzleRaceRoundPlaysUsingShotBlockers:
                case StatType.TotalWinsPuzzleRaceRoundPlaysUsingFloatingBlockers:
                case StatType.TotalWinsPuzzleRaceRoundPlaysUsingDoubleShot:
                case StatType.TotalWinsPuzzleRaceRoundPlaysUsingRepeatedColorLock:
                case StatType.TotalWinsPuzzleRaceRoundPlaysUsingSprouts:
                case StatType.TotalWinsPuzzleRaceRoundPlaysUsingStaggeredBlockLock:
                case StatType.TotalWinsPuzzleRaceRoundPlaysUsingColumnFlip:
                case StatType.TotalWinsPuzzleRaceRoundPlaysUsingSecondShotPassThrough:
                case StatType.TotalWinsPuzzleRaceRoundPlaysUsingNoRepeatedColumns3:
                case StatType.TotalWinsPuzzleRaceRoundPlaysUsingRowShift:
                case StatType.TotalMatchVictoriesOverNetworkHumanPuzzleRace:
                case StatType.TotalMatchVictoriesOverNetworkHumanTugOfWar:
                case StatType.TotalMatchVictoriesOverNetworkHumanBattle:
                case StatType.Experience:
                case StatType.TotalMatchVictoriesOverThreeNightmareBotsTugOfWar:
                case StatType.TotalMatchVictoriesOverThreeNightmareBotsBattle:
                    relatedToAchievement = true;
                    break;
            }

            return relatedToAchievement;
        }

        /// <summary>
        /// Creates the player's tuple in each static list on first use, then appends the id to
        /// both. Nothing is deduplicated here, so each call adds one more entry.
        /// </summary>
        private void MarkAchievementAsCompletedinTrial(PlayerId playerId, AchievementId achievement)
        {
            if (!AchievementTracker.ContainsPlayerId(AchievementTracker.PendingAchievements, playerId))
            {
                AchievementTracker.PendingAchievements.Add(new Tuple<PlayerId, List<AchievementId>>(playerId, new List<AchievementId>()));
            }

            if (!AchievementTracker.ContainsPlayerId(AchievementTracker.PendingAlertAchievements, playerId))
            {
                AchievementTracker.PendingAlertAchievements.Add(new Tuple<PlayerId, List<AchievementId>>(playerId, new List<AchievementId>()));
            }

            var pendingAchievements = AchievementTracker.GetList(AchievementTracker.PendingAchievements, playerId);
            pendingAchievements.Add(achievement);

            var pendingAlertAchievements = AchievementTracker.GetList(AchievementTracker.PendingAlertAchievements, playerId);
            pendingAlertAchievements.Add(achievement);
        }

        /// <summary>
        /// Creates a player's flags on first request, all false and sized to the definition count.
        /// The stored array itself is returned, so callers' writes update the tracker's state.
        /// </summary>
        private bool[] GetCompletedAchievements(PlayerId playerId)
        {
            bool[] completed;
            if (!this.completedAchievementsByPlayer.TryGetValue(playerId, out completed))
            {
                completed = new bool[AchievementDefinitions.Count];
                this.completedAchievementsByPlayer.Add(playerId, completed);
            }

            return completed;
        }

        private readonly IPlatformServices platformServices;

        /// <summary>
        /// Per-instance and in memory only, so a new tracker starts with every flag false for every
        /// player. Keys are compared through PlayerComparer.Instance.
        /// </summary>
        private readonly Dictionary<PlayerId, bool[]> completedAchievementsByPlayer = new Dictionary<PlayerId, bool[]>(PlayerComparer.Instance);

        /// <summary>
        /// Maps each stat-driven id to the stat it reads and the threshold to reach: at or above
        /// it, or at or below it for MinMoves28. CompleteWorldN uses N*100+29, such as 129 or 1129,
        /// and CompleteStory uses 1229. The Rank25 threshold is computed once, when the type
        /// initializes, from CalculateExperienceNeededForLevel(25). The entry count also sizes
        /// every completed-flag array.
        /// </summary>
        private static readonly Dictionary<AchievementId, Tuple<StatType, int>> AchievementDefinitions = new Dictionary<AchievementId, Tuple<StatType, int>>(AchievementIdComparer.Instance)
        {
            { AchievementId.CompleteWorld1, new Tuple<StatType, int>(StatType.FurthestStoryLevelCompleted, 129) },

            { AchievementId.CompleteWorld2, new Tuple<StatType, int>(StatType.FurthestStoryLevelCompleted, 229) },

            { AchievementId.CompleteWorld3, new Tuple<StatType, int>(StatType.FurthestStoryLevelCompleted, 329) },

            { AchievementId.CompleteWorld4, new Tuple<StatType, int>(StatType.FurthestStoryLevelCompleted, 429) },

            { AchievementId.CompleteWorld5, new Tuple<StatType, int>(StatType.FurthestStoryLevelCompleted, 529) },

            { AchievementId.CompleteWorld6, new Tuple<StatType, int>(StatType.FurthestStoryLevelCompleted, 629) },

            { AchievementId.CompleteWorld7, new Tuple<StatType, int>(StatType.FurthestStoryLevelCompleted, 729) },

            { AchievementId.CompleteWorld8, new Tuple<StatType, int>(StatType.FurthestStoryLevelCompleted, 829) },
            
            { AchievementId.CompleteWorld9, new Tuple<StatType, int>(StatType.FurthestStoryLevelCompleted, 929) },

            { AchievementId.CompleteWorld10, new Tuple<StatType, int>(StatType.FurthestStoryLevelCompleted, 1029) },

            { AchievementId.CompleteWorld11, new Tuple<StatType, int>(StatType.FurthestStoryLevelCompleted, 1129) },

            { AchievementId.CompleteStory, new Tuple<StatType, int>(StatType.FurthestStoryLevelCompleted, 1229) },

            { AchievementId.Complete3StarPuzzle, new Tuple<StatType, int>(StatType.MaxPracticePuzzleVictories3Star, 1) },

            { AchievementId.MinimumMovesPuzzle, new Tuple<StatType, int>(StatType.MinMoves28, 44) },
            
            { AchievementId.WinOnlinePuzzleRace, new Tuple<StatType, int>(StatType.TotalMatchVictoriesOverNetworkHumanPuzzleRace, 1) },

            { AchievementId.WinPuzzleRaceWithModifiers, new Tuple<StatType, int>(StatType.MaxWinsPuzzleRaceRoundPlaysUsingModifiers, 1) },

            { AchievementId.WinOnlineBattle, new Tuple<StatType, int>(StatType.TotalMatchVictoriesOverNetworkHumanBattle, 1) },

            { AchievementId.WinBattleAgainst3NightmareBots, new Tuple<StatType, int>(StatType.TotalMatchVictoriesOverThreeNightmareBotsBattle, 1) },

            { AchievementId.WinOnlineTugOfWar, new Tuple<StatType, int>(StatType.TotalMatchVictoriesOverNetworkHumanTugOfWar, 1) },

            { AchievementId.WinTugOfWarAgainst3NightmareBots, new Tuple<StatType, int>(StatType.TotalMatchVictoriesOverThreeNightmareBotsTugOfWar, 1) },

            { AchievementId.Heartbeat333, new Tuple<StatType, int>(StatType.BestHeartbeatScoreInRound, 333) },

            { AchievementId.HeartbeatClearBoard, new Tuple<StatType, int>(StatType.BestHeartbeatAllBlocksCleared, 1) },

            { AchievementId.Infinipuzzle500, new Tuple<StatType, int>(StatType.BestInfinipuzzleScoreInRound, 500) },

            { AchievementId.InfinipuzzleModifier333, new Tuple<StatType, int>(StatType.MaxInfinipuzzleScoreInRoundUsingModifiers, 333) },

            { AchievementId.Marathon1234, new Tuple<StatType, int>(StatType.BestMarathonScoreInRound, 1234) },

            { AchievementId.MarathonClearBoard, new Tuple<StatType, int>(StatType.BestMarathonAllBlocksCleared, 1) },

            { AchievementId.Rank25, new Tuple<StatType, int>(StatType.Experience, Bellalin.Common.Models.Challenges.Progress.CalculateExperienceNeededForLevel(25)) },
            
            { AchievementId.Complete25Challenges, new Tuple<StatType, int>(StatType.ChallengesCompleted, 25) }
        };
    }
}
