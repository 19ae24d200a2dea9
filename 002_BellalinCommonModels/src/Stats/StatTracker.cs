/*
 * Holds one player profile's statistics in a flat int array indexed by StatType value, with a
 * parallel array of baselines so that each stat's change since its last Set, merge or MarkAsLatest
 * can be read as a delta. Writes go through Set, Add, Increment, TrySetMin and TrySetMax, which
 * call AchievementTracker.TryClearAchievement and raise StatIncremented unless IsMerging is true;
 * Set also refreshes any active challenge keyed to the stat. Reads go through Get, which sends
 * stats on the computed path to GetComplexStat and falls back to the stored slot when that returns
 * -1. The static Merge folds another tracker's persisted stats into this one, reapplying a delta
 * on top of the remote value for additive stats and keeping the better of the two values for the
 * rest. ResetRoundStats and ResetMatchStats clear the per-round and per-session stats, and round
 * bests are recorded before the round values are zeroed.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Stats
{
	/// <summary>
	/// This class aggregates information on match play stats.
	/// </summary>
	public  class StatTracker : IStatTracker
	{
		#region Data Members
	
	    /// <summary>
	    /// Per-session stats. ResetMatchStats resets each of them and CopyMatchStats copies each of
	    /// them between trackers, so adding a stat here puts it into both operations. A stat listed
	    /// only here is not carried by Merge, which walks PersistedStats and PersistedStats2 alone.
	    /// </summary>
	    public static readonly StatType[] MatchStats =
		{
		    StatType.PointsInSession,
		    StatType.WinsInSession,
		    StatType.ScoreGreaterThanLowestScore,
		    StatType.FastestTimeToCompletePuzzleInSession,
		    StatType.AccuracyInSession,
		    StatType.DeathsInSession,
		    StatType.BlocksSmashedInSession,
		    StatType.MatchesInSession,
		    StatType.MissilesFiredInSession,
		    StatType.PlaceInSession,
		    StatType.FlawlessRoundInSession,
		    StatType.BestWinningStreakInSession,
		    StatType.CurrentWinningStreakInSession,
		    StatType.FirstRoundWonInSession,
		    StatType.LastRoundWonInSession,
		    StatType.LongestTimeToBeDefeated,
		    StatType.PointsBehindLeader,
		    StatType.RoundsPlayedWithRubberBandingAddedInSession,
		    StatType.WinsWithRubberBandingAddedInSession,
		    StatType.LossesInSession,
		    StatType.ConsecutiveMatchesInSession,
		    StatType.CurrentConsecutiveMatchesInSession,
		    StatType.BoardEmptiedInSession,
		    StatType.MismatchesInSession,
		    StatType.DecisecondsElapsedSinceFirstBlockShotInSession,
			StatType.BlocksRemovedBeforeRemovingFromCenter,
			StatType.BlocksReachedBottomPlayableRow,
			StatType.StoryLevelResetsInSession,
			StatType.StoryInfinipuzzleResetsInSession,
			StatType.StoryPracticePuzzleResetsInSession,
			StatType.PuzzleRaceResetsInSession, 			
		    StatType.TugOfWarResetsInSession,
		};

	    /// <summary>
	    /// Per-round stats that ResetRoundStats resets after RecordBestInRound has captured their
	    /// bests. RecordBestInRound and Increment both find a stat's best slot by adding this
	    /// array's length to the stat's enum value. The order and length of this array and the
	    /// layout of the StatType enum therefore have to agree, or each stat is compared against
	    /// the wrong best slot.
	    /// </summary>
	    public static readonly StatType[] RoundStats =
		{
		    StatType.BlocksInRound,
		    StatType.DeathsInRound,
		    StatType.HeartbeatScoreInRound,
		    StatType.HeartbeatScoreBeforeMismatch,
		    StatType.HeartbeatTripletStreak,
		    StatType.HeartbeatTripletStreakBeforeMismatch,
		    StatType.HeartbeatAllBlocksCleared,
		    StatType.HeartbeatAllBlocksClearedBeforeMismatch,
		    StatType.HeartbeatWildcardTriplets,
		    StatType.HeartbeatWildcardTripletsBeforeMismatch,
		    StatType.MarathonScoreInRound,
		    StatType.MarathonScoreBeforeMismatch,
		    StatType.MarathonTripletStreak,
		    StatType.MarathonTripletStreakBeforeMismatch,
		    StatType.MarathonGlassRaised,
		    StatType.MarathonGlassRaisedBeforeMismatch,
		    StatType.MarathonAllBlocksCleared,
		    StatType.MarathonAllBlocksClearedBeforeMismatch,
		    StatType.MarathonWildcardTriplets,
		    StatType.MarathonWildcardTripletsBeforeMismatch,
		    StatType.InfinipuzzleScoreInRound,
		    StatType.InfinipuzzleAllBlocksCleared,
		    StatType.InfinipuzzleSegmentsCleared,
		    StatType.TugOfWarSegmentsCleared,
		    StatType.PuzzleRaceResetsInRound,
		    StatType.TugOfWarResetsInRound,
		    StatType.ConsecutiveMatchesInRound,
		    StatType.MatchesInRound,
		    StatType.PointsInRound,
		    StatType.RowsInRound,
		    StatType.MismatchesInRound,
		    StatType.SegmentsClearedInRound,
		    StatType.HorizontalMovementsInRound,
		    StatType.FreeplayTripletStreak,
		    StatType.EliminationTripletStreak
		};

        /// <summary>
        /// Enum values from 18 through 136 inclusive are routed through GetComplexStat before the
        /// array is read.
        /// </summary>
        private const int FirstComplexStat = 18;
        private const int LastComplexStat = 136;

        /// <summary>
        /// Current value of every stat, indexed by (int)StatType. Increment, Add, TrySetMin and
        /// TrySetMax write only this array and leave startingValues alone, so the changes they make
        /// show up as delta.
        /// </summary>
        private readonly int[] stats;
        /// <summary>
        /// Baseline for deltas: GetDelta returns Get(stat) minus this slot. Set, Reset, ResetAll
        /// and MarkAsLatest move the baseline to the current value, which makes the delta zero.
        /// SetDelta and RestoreDeltas place it below the current value by a given amount. Example:
        /// a value of 15 over a baseline of 12 is a delta of 3.
        /// </summary>
        private readonly int[] startingValues;
        /// <summary>
        /// One event object is reused for every StatIncremented raise. OnStatIncremented overwrites
        /// its Stat before each call, so a handler that keeps a reference to it sees Stat change on
        /// the next raise.
        /// </summary>
        private StatEvent statEvent = new StatEvent();

		/// <summary>
		/// Stats that Merge carries from one tracker to another, walked in this order.
		/// IsAdditiveStat's enum range decides how each entry is merged: an additive stat takes the
		/// remote value plus a delta, and any other stat keeps the better of the local and remote
		/// values, judged by LowerIsBetterStats. Entries that appear as values in LinkedStats are
		/// skipped by Merge and only change when their key wins.
		/// </summary>
		public static readonly StatType[] PersistedStats =
		{
			// Relates to all modes
            StatType.ConsecutiveMatchesInSession,
            StatType.CurrentConsecutiveMatchesInSession,
			StatType.ConsecutiveRoundPlaysUsingNoModifier,
			StatType.ConsecutiveRoundPlaysUsingWildcards,
			StatType.ConsecutiveRoundPlaysUsingShotBlockers,
			StatType.ConsecutiveRoundPlaysUsingFloatingBlockers,
			StatType.ConsecutiveRoundPlaysUsingDoubleShot,
			StatType.ConsecutiveRoundPlaysUsingRepeatedColorLock,
			StatType.ConsecutiveRoundPlaysUsingSprouts,
			StatType.ConsecutiveRoundPlaysUsingStaggeredBlockLock,
			StatType.ConsecutiveRoundPlaysUsingColumnFlip,
			StatType.ConsecutiveRoundPlaysUsingSecondShotPassThrough,
			StatType.ConsecutiveRoundPlaysUsingNoRepeatedColumns3,
			StatType.ConsecutiveRoundPlaysUsingRowShift,
			StatType.ConsecutiveMatchPlaysUsingNoModifier,
			StatType.ConsecutiveMatchPlaysUsingWildcards,
			StatType.ConsecutiveMatchPlaysUsingShotBlockers,
			StatType.ConsecutiveMatchPlaysUsingFloatingBlockers,
			StatType.ConsecutiveMatchPlaysUsingDoubleShot,
			StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock,
			StatType.ConsecutiveMatchPlaysUsingSprouts,
			StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock,
			StatType.ConsecutiveMatchPlaysUsingColumnFlip,
			StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
			StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3,
			StatType.ConsecutiveMatchPlaysUsingRowShift,
			StatType.ConsecutiveRoundPlaysUsing1OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing2OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing3OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing4OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing5OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing6OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing7OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing8OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing9OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing10OrMoreRandomModifiers,
			StatType.ConsecutiveRoundPlaysUsing11RandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing1OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers,
			StatType.ConsecutiveMatchPlaysUsing11RandomModifiers,
			StatType.ConsecutiveRoundPlaysUsingHandicapLevel1,
			StatType.ConsecutiveRoundPlaysUsingHandicapLevel2,
			StatType.ConsecutiveRoundPlaysUsingHandicapLevel3,
			StatType.ConsecutiveMatchPlaysUsingHandicapLevel1,
			StatType.ConsecutiveMatchPlaysUsingHandicapLevel2,
			StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
			StatType.ConsecutiveRoundPlaysWithRubberBandingEnabled,
			StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
			StatType.BestBlocksInRound,
			StatType.BestDeathsInRound,
			StatType.BestHeartbeatScoreInRound,
			StatType.BestHeartbeatScoreBeforeMismatch,
			StatType.BestHeartbeatTripletStreak,
			StatType.BestHeartbeatTripletStreakBeforeMismatch,
			StatType.BestHeartbeatAllBlocksCleared,
			StatType.BestHeartbeatAllBlocksClearedBeforeMismatch,
			StatType.BestHeartbeatWildcardTriplets,
			StatType.BestHeartbeatWildcardTripletsBeforeMismatch,
			StatType.BestMarathonScoreInRound,
			StatType.BestMarathonScoreBeforeMismatch,
			StatType.BestMarathonTripletStreak,
			StatType.BestMarathonTripletStreakBeforeMismatch,
			StatType.BestMarathonGlassRaised,
			StatType.BestMarathonGlassRaisedBeforeMismatch,
			StatType.BestMarathonAllBlocksCleared,
			StatType.BestMarathonAllBlocksClearedBeforeMismatch,
			StatType.BestMarathonWildcardTriplets,
			StatType.BestMarathonWildcardTripletsBeforeMismatch,
			StatType.BestInfinipuzzleScoreInRound,
			StatType.BestInfinipuzzleAllBlocksCleared,
			StatType.BestInfinipuzzleSegmentsCleared,
			StatType.BestTugOfWarSegmentsCleared,
			StatType.BestPuzzleRaceResetsInRound,
			StatType.BestTugOfWarResetsInRound,
			StatType.BestConsecutiveMatchesInRound,
			StatType.BestMatchesInRound,
			StatType.BestPointsInRound,
			StatType.BestRowsInRound,
			StatType.BestMismatchesInRound,
			StatType.BestSegmentsClearedInRound,
			StatType.BestHorizontalMovementsInRound,
			StatType.BestFreeplayTripletStreak,
			StatType.BestEliminationTripletStreak,

			// Relates to Story Mode
			//========================================================================
			StatType.TotalMatchVictoriesStoryLevel,	
			StatType.TotalResetsStoryLevel,
			StatType.TotalMatchVictoriesStoryInfinipuzzle,
			StatType.TotalResetsStoryInfinipuzzle,
			StatType.TotalMatchVictoriesStoryPracticePuzzles,
			StatType.TotalResetsStoryPracticePuzzles,
			StatType.TotalPracticePuzzleWorld1Victories1Star,
			StatType.TotalPracticePuzzleWorld1Victories2Star,
			StatType.TotalPracticePuzzleWorld1Victories3Star,
			StatType.TotalPracticePuzzleWorld2Victories1Star,
			StatType.TotalPracticePuzzleWorld2Victories2Star,
			StatType.TotalPracticePuzzleWorld2Victories3Star,
			StatType.TotalPracticePuzzleWorld3Victories1Star,
			StatType.TotalPracticePuzzleWorld3Victories2Star,
			StatType.TotalPracticePuzzleWorld3Victories3Star,
			StatType.TotalPracticePuzzleWorld4Victories1Star,
			StatType.TotalPracticePuzzleWorld4Victories2Star,
			StatType.TotalPracticePuzzleWorld4Victories3Star,
			StatType.TotalPracticePuzzleWorld5Victories1Star,
			StatType.TotalPracticePuzzleWorld5Victories2Star,
			StatType.TotalPracticePuzzleWorld5Victories3Star,
			StatType.TotalPracticePuzzleWorld6Victories1Star,
			StatType.TotalPracticePuzzleWorld6Victories2Star,
			StatType.TotalPracticePuzzleWorld6Victories3Star,
			StatType.TotalPracticePuzzleWorld7Victories1Star,
			StatType.TotalPracticePuzzleWorld7Victories2Star,
			StatType.TotalPracticePuzzleWorld7Victories3Star,
			StatType.TotalPracticePuzzleWorld8Victories1Star,
			StatType.TotalPracticePuzzleWorld8Victories2Star,
			StatType.TotalPracticePuzzleWorld8Victories3Star,
			StatType.TotalPracticePuzzleWorld9Victories1Star,
			StatType.TotalPracticePuzzleWorld9Victories2Star,
			StatType.TotalPracticePuzzleWorld9Victories3Star,
			StatType.TotalPracticePuzzleWorld10Victories1Star,
			StatType.TotalPracticePuzzleWorld10Victories2Star,
			StatType.TotalPracticePuzzleWorld10Victories3Star,
			StatType.TotalPracticePuzzleWorld11Victories1Star,
			StatType.TotalPracticePuzzleWorld11Victories2Star,
			StatType.TotalPracticePuzzleWorld11Victories3Star,
			StatType.TotalPracticePuzzleWorld12Victories1Star,
			StatType.TotalPracticePuzzleWorld12Victories2Star,
			StatType.TotalPracticePuzzleWorld12Victories3Star,

			// Relates to Marathon
			//========================================================================
			StatType.TotalMatchLossesHeartbeat,
			StatType.TotalMatchLossesMarathon,
			StatType.TotalMatchLossesInfinipuzzle,

			// Relates to Puzzle Race
			//========================================================================
			StatType.TotalRoundVictoriesPuzzleRace,			
			StatType.TotalRoundVictoriesConsecutivePuzzleRace,
			StatType.TotalRoundVictoriesConsecutiveBestPuzzleRace,
			StatType.TotalRoundLossesPuzzleRace,
			StatType.TotalMatchVictoriesPuzzleRace,		
			StatType.TotalMatchVictoriesConsecutivePuzzleRace,
			StatType.TotalMatchVictoriesConsecutiveBestPuzzleRace,
			StatType.TotalMatchLossesPuzzleRace,
			StatType.TotalRoundVictoriesOverBeginnerBotPuzzleRace,	
			StatType.TotalRoundVictoriesOverBeginnerBotConsecutivePuzzleRace,
			StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveBestPuzzleRace,
			StatType.TotalRoundLossesToBeginnerBotPuzzleRace,
			StatType.TotalMatchVictoriesOverBeginnerBotPuzzleRace,		
			StatType.TotalMatchVictoriesOverBeginnerBotConsecutivePuzzleRace,
			StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveBestPuzzleRace,
			StatType.TotalMatchDrawsWithBeginnerBotPuzzleRace,
			StatType.TotalMatchLossesToBeginnerBotPuzzleRace,
			StatType.TotalRoundVictoriesOverEasyBotPuzzleRace,
			StatType.TotalRoundVictoriesOverEasyBotConsecutivePuzzleRace,
			StatType.TotalRoundVictoriesOverEasyBotConsecutiveBestPuzzleRace,
			StatType.TotalRoundLossesToEasyBotPuzzleRace,
			StatType.TotalMatchVictoriesOverEasyBotPuzzleRace,		
			StatType.TotalMatchVictoriesOverEasyBotConsecutivePuzzleRace,
			StatType.TotalMatchVictoriesOverEasyBotConsecutiveBestPuzzleRace,
			StatType.TotalMatchDrawsWithEasyBotPuzzleRace,
			StatType.TotalMatchLossesToEasyBotPuzzleRace,
			StatType.TotalRoundVictoriesOverMediumBotPuzzleRace,	
			StatType.TotalRoundVictoriesOverMediumBotConsecutivePuzzleRace,
			StatType.TotalRoundVictoriesOverMediumBotConsecutiveBestPuzzleRace,
			StatType.TotalRoundLossesToMediumBotPuzzleRace,
			StatType.TotalMatchVictoriesOverMediumBotPuzzleRace,		
			StatType.TotalMatchVictoriesOverMediumBotConsecutivePuzzleRace,
			StatType.TotalMatchVictoriesOverMediumBotConsecutiveBestPuzzleRace,
			StatType.TotalMatchDrawsWithMediumBotPuzzleRace,
			StatType.TotalMatchLossesToMediumBotPuzzleRace,
			StatType.TotalRoundVictoriesOverHardBotPuzzleRace,	
			StatType.TotalRoundVictoriesOverHardBotConsecutivePuzzleRace,
			StatType.TotalRoundVictoriesOverHardBotConsecutiveBestPuzzleRace,
			StatType.TotalRoundLossesToHardBotPuzzleRace,
			StatType.TotalMatchVictoriesOverHardBotPuzzleRace,		
			StatType.TotalMatchVictoriesOverHardBotConsecutivePuzzleRace,
			StatType.TotalMatchVictoriesOverHardBotConsecutiveBestPuzzleRace,
			StatType.TotalMatchDrawsWithHardBotPuzzleRace,
			StatType.TotalMatchLossesToHardBotPuzzleRace,
			StatType.TotalRoundVictoriesOverNightmareBotPuzzleRace,	
			StatType.TotalRoundVictoriesOverNightmareBotConsecutivePuzzleRace,
			StatType.TotalRoundVictoriesOverNightmareBotConsecutiveBestPuzzleRace,
			StatType.TotalRoundLossesToNightmareBotPuzzleRace,
			StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace,		
			StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
			StatType.TotalMatchVictoriesOverNightmareBotConsecutiveBestPuzzleRace,
			StatType.TotalMatchDrawsWithNightmareBotPuzzleRace,
			StatType.TotalMatchLossesToNightmareBotPuzzleRace,
			StatType.TotalRoundVictoriesOverLowerRankedHumanPuzzleRace,
			StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutivePuzzleRace,
			StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveBestPuzzleRace,
			StatType.TotalRoundLossesToLowerRankedHumanPuzzleRace,
			StatType.TotalMatchVictoriesOverLowerRankedHumanPuzzleRace,		
			StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutivePuzzleRace,
			StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveBestPuzzleRace,
			StatType.TotalMatchDrawsWithLowerRankedHumanPuzzleRace,
			StatType.TotalMatchLossesToLowerRankedHumanPuzzleRace,
			StatType.TotalRoundVictoriesOverHigherRankedHumanPuzzleRace,
			StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutivePuzzleRace,
			StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveBestPuzzleRace,
			StatType.TotalRoundLossesToHigherRankedHumanPuzzleRace,
			StatType.TotalMatchVictoriesOverHigherRankedHumanPuzzleRace,		
			StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutivePuzzleRace,
			StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveBestPuzzleRace,
			StatType.TotalMatchDrawsWithHigherRankedHumanPuzzleRace,
			StatType.TotalMatchLossesToHigherRankedHumanPuzzleRace,
			StatType.TotalResetsPuzzleRace,


			// Relates to Elimination
			//========================================================================
			StatType.TotalRoundVictoriesElimination,
			StatType.TotalRoundLossesElimination,
			StatType.TotalMatchVictoriesElimination,		
			StatType.TotalMatchVictoriesConsecutiveElimination,
			StatType.TotalMatchVictoriesConsecutiveBestElimination,
			StatType.TotalMatchLossesElimination,	
			StatType.TotalRoundVictoriesOverBeginnerBotElimination,	
			StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveElimination,
			StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveBestElimination,
			StatType.TotalRoundLossesToBeginnerBotElimination,
			StatType.TotalMatchVictoriesOverBeginnerBotElimination,		
			StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveElimination,
			StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveBestElimination,
			StatType.TotalMatchDrawsWithBeginnerBotElimination,
			StatType.TotalMatchLossesToBeginnerBotElimination,
			StatType.TotalRoundVictoriesOverEasyBotElimination,
			StatType.TotalRoundVictoriesOverEasyBotConsecutiveElimination,
			StatType.TotalRoundVictoriesOverEasyBotConsecutiveBestElimination,
			StatType.TotalRoundLossesToEasyBotElimination,
			StatType.TotalMatchVictoriesOverEasyBotElimination,		
			StatType.TotalMatchVictoriesOverEasyBotConsecutiveElimination,
			StatType.TotalMatchVictoriesOverEasyBotConsecutiveBestElimination,
			StatType.TotalMatchDrawsWithEasyBotElimination,
			StatType.TotalMatchLossesToEasyBotElimination,
			StatType.TotalRoundVictoriesOverMediumBotElimination,	
			StatType.TotalRoundVictoriesOverMediumBotConsecutiveElimination,
			StatType.TotalRoundVictoriesOverMediumBotConsecutiveBestElimination,
			StatType.TotalRoundLossesToMediumBotElimination,
			StatType.TotalMatchVictoriesOverMediumBotElimination,		
			StatType.TotalMatchVictoriesOverMediumBotConsecutiveElimination,
			StatType.TotalMatchVictoriesOverMediumBotConsecutiveBestElimination,
			StatType.TotalMatchDrawsWithMediumBotElimination,
			StatType.TotalMatchLossesToMediumBotElimination,
			StatType.TotalRoundVictoriesOverHardBotElimination,	
			StatType.TotalRoundVictoriesOverHardBotConsecutiveElimination,
			StatType.TotalRoundVictoriesOverHardBotConsecutiveBestElimination,
			StatType.TotalRoundLossesToHardBotElimination,
			StatType.TotalMatchVictoriesOverHardBotElimination,		
			StatType.TotalMatchVictoriesOverHardBotConsecutiveElimination,
			StatType.TotalMatchVictoriesOverHardBotConsecutiveBestElimination,
			StatType.TotalMatchDrawsWithHardBotElimination,
			StatType.TotalMatchLossesToHardBotElimination,
			StatType.TotalRoundVictoriesOverNightmareBotElimination,	
			StatType.TotalRoundVictoriesOverNightmareBotConsecutiveElimination,
			StatType.TotalRoundVictoriesOverNightmareBotConsecutiveBestElimination,
			StatType.TotalRoundLossesToNightmareBotElimination,
			StatType.TotalMatchVictoriesOverNightmareBotElimination,		
			StatType.TotalMatchVictoriesOverNightmareBotConsecutiveElimination,
			StatType.TotalMatchVictoriesOverNightmareBotConsecutiveBestElimination,
			StatType.TotalMatchDrawsWithNightmareBotElimination,
			StatType.TotalMatchLossesToNightmareBotElimination,
			StatType.TotalRoundVictoriesOverLowerRankedHumanElimination,
			StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveElimination,
			StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveBestElimination,
			StatType.TotalRoundLossesToLowerRankedHumanElimination,
			StatType.TotalMatchVictoriesOverLowerRankedHumanElimination,		
			StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveElimination,
			StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveBestElimination,
			StatType.TotalMatchDrawsWithLowerRankedHumanElimination,
			StatType.TotalMatchLossesToLowerRankedHumanElimination,
			StatType.TotalRoundVictoriesOverHigherRankedHumanElimination,
			StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveElimination,
			StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveBestElimination,
			StatType.TotalRoundLossesToHigherRankedHumanElimination,
			StatType.TotalMatchVictoriesOverHigherRankedHumanElimination,		
			StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveElimination,
			StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveBestElimination,
			StatType.TotalMatchDrawsWithHigherRankedHumanElimination,
			StatType.TotalMatchLossesToHigherRankedHumanElimination,

			// Relates to Freeplay
			//========================================================================
			StatType.TotalRoundVictoriesFreeplay,
			StatType.TotalRoundLossesFreeplay,
			StatType.TotalMatchVictoriesFreeplay,		
			StatType.TotalMatchVictoriesConsecutiveFreeplay,
			StatType.TotalMatchVictoriesConsecutiveBestFreeplay,
			StatType.TotalMatchLossesFreeplay,
			StatType.TotalRoundVictoriesConsecutiveBattle,
			StatType.TotalRoundVictoriesConsecutiveBestBattle,
			StatType.TotalRoundVictoriesOverBeginnerBotFreeplay,	
			StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveFreeplay,
			StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveBestFreeplay,
			StatType.TotalRoundLossesToBeginnerBotFreeplay,
			StatType.TotalMatchVictoriesOverBeginnerBotFreeplay,		
			StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveFreeplay,
			StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveBestFreeplay,
			StatType.TotalMatchDrawsWithBeginnerBotFreeplay,
			StatType.TotalMatchLossesToBeginnerBotFreeplay,
			StatType.TotalRoundVictoriesOverEasyBotFreeplay,
			StatType.TotalRoundVictoriesOverEasyBotConsecutiveFreeplay,
			StatType.TotalRoundVictoriesOverEasyBotConsecutiveBestFreeplay,
			StatType.TotalRoundLossesToEasyBotFreeplay,
			StatType.TotalMatchVictoriesOverEasyBotFreeplay,		
			StatType.TotalMatchVictoriesOverEasyBotConsecutiveFreeplay,
			StatType.TotalMatchVictoriesOverEasyBotConsecutiveBestFreeplay,
			StatType.TotalMatchDrawsWithEasyBotFreeplay,
			StatType.TotalMatchLossesToEasyBotFreeplay,
			StatType.TotalRoundVictoriesOverMediumBotFreeplay,	
			StatType.TotalRoundVictoriesOverMediumBotConsecutiveFreeplay,
			StatType.TotalRoundVictoriesOverMediumBotConsecutiveBestFreeplay,
			StatType.TotalRoundLossesToMediumBotFreeplay,
			StatType.TotalMatchVictoriesOverMediumBotFreeplay,		
			StatType.TotalMatchVictoriesOverMediumBotConsecutiveFreeplay,
			StatType.TotalMatchVictoriesOverMediumBotConsecutiveBestFreeplay,
			StatType.TotalMatchDrawsWithMediumBotFreeplay,
			StatType.TotalMatchLossesToMediumBotFreeplay,
			StatType.TotalRoundVictoriesOverHardBotFreeplay,	
			StatType.TotalRoundVictoriesOverHardBotConsecutiveFreeplay,
			StatType.TotalRoundVictoriesOverHardBotConsecutiveBestFreeplay,
			StatType.TotalRoundLossesToHardBotFreeplay,
			StatType.TotalMatchVictoriesOverHardBotFreeplay,		
			StatType.TotalMatchVictoriesOverHardBotConsecutiveFreeplay,
			StatType.TotalMatchVictoriesOverHardBotConsecutiveBestFreeplay,
			StatType.TotalMatchDrawsWithHardBotFreeplay,
			StatType.TotalMatchLossesToHardBotFreeplay,
			StatType.TotalRoundVictoriesOverNightmareBotFreeplay,	
			StatType.TotalRoundVictoriesOverNightmareBotConsecutiveFreeplay,
			StatType.TotalRoundVictoriesOverNightmareBotConsecutiveBestFreeplay,
			StatType.TotalRoundLossesToNightmareBotFreeplay,
			StatType.TotalMatchVictoriesOverNightmareBotFreeplay,		
			StatType.TotalMatchVictoriesOverNightmareBotConsecutiveFreeplay,
			StatType.TotalMatchVictoriesOverNightmareBotConsecutiveBestFreeplay,
			StatType.TotalMatchDrawsWithNightmareBotFreeplay,
			StatType.TotalMatchLossesToNightmareBotFreeplay,
			StatType.TotalRoundVictoriesOverLowerRankedHumanFreeplay,
			StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveFreeplay,
			StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveBestFreeplay,
			StatType.TotalRoundLossesToLowerRankedHumanFreeplay,
			StatType.TotalMatchVictoriesOverLowerRankedHumanFreeplay,		
			StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveFreeplay,
			StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveBestFreeplay,
			StatType.TotalMatchDrawsWithLowerRankedHumanFreeplay,
			StatType.TotalMatchLossesToLowerRankedHumanFreeplay,
			StatType.TotalRoundVictoriesOverHigherRankedHumanFreeplay,
			StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveFreeplay,
			StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveBestFreeplay,
			StatType.TotalRoundLossesToHigherRankedHumanFreeplay,
			StatType.TotalMatchVictoriesOverHigherRankedHumanFreeplay,		
			StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveFreeplay,
			StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveBestFreeplay,
			StatType.TotalMatchDrawsWithHigherRankedHumanFreeplay,
			StatType.TotalMatchLossesToHigherRankedHumanFreeplay,

			// Relates to Tug of War
			//========================================================================
			StatType.TotalRoundVictoriesTugOfWar,	
			StatType.TotalRoundVictoriesConsecutiveTugOfWar,
			StatType.TotalRoundVictoriesConsecutiveBestTugOfWar,
			StatType.TotalRoundLossesTugOfWar,
			StatType.TotalMatchVictoriesTugOfWar,		
			StatType.TotalMatchVictoriesConsecutiveTugOfWar,
			StatType.TotalMatchVictoriesConsecutiveBestTugOfWar,
			StatType.TotalMatchLossesTugOfWar,
			StatType.TotalRoundVictoriesOverBeginnerBotTugOfWar,	
			StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveTugOfWar,
			StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveBestTugOfWar,
			StatType.TotalRoundLossesToBeginnerBotTugOfWar,
			StatType.TotalMatchVictoriesOverBeginnerBotTugOfWar,		
			StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveTugOfWar,
			StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveBestTugOfWar,
			StatType.TotalMatchDrawsWithBeginnerBotTugOfWar,
			StatType.TotalMatchLossesToBeginnerBotTugOfWar,
			StatType.TotalRoundVictoriesOverEasyBotTugOfWar,
			StatType.TotalRoundVictoriesOverEasyBotConsecutiveTugOfWar,
			StatType.TotalRoundVictoriesOverEasyBotConsecutiveBestTugOfWar,
			StatType.TotalRoundLossesToEasyBotTugOfWar,
			StatType.TotalMatchVictoriesOverEasyBotTugOfWar,		
			StatType.TotalMatchVictoriesOverEasyBotConsecutiveTugOfWar,
			StatType.TotalMatchVictoriesOverEasyBotConsecutiveBestTugOfWar,
			StatType.TotalMatchDrawsWithEasyBotTugOfWar,
			StatType.TotalMatchLossesToEasyBotTugOfWar,
			StatType.TotalRoundVictoriesOverMediumBotTugOfWar,	
			StatType.TotalRoundVictoriesOverMediumBotConsecutiveTugOfWar,
			StatType.TotalRoundVictoriesOverMediumBotConsecutiveBestTugOfWar,
			StatType.TotalRoundLossesToMediumBotTugOfWar,
			StatType.TotalMatchVictoriesOverMediumBotTugOfWar,		
			StatType.TotalMatchVictoriesOverMediumBotConsecutiveTugOfWar,
			StatType.TotalMatchVictoriesOverMediumBotConsecutiveBestTugOfWar,
			StatType.TotalMatchDrawsWithMediumBotTugOfWar,
			StatType.TotalMatchLossesToMediumBotTugOfWar,
			StatType.TotalRoundVictoriesOverHardBotTugOfWar,	
			StatType.TotalRoundVictoriesOverHardBotConsecutiveTugOfWar,
			StatType.TotalRoundVictoriesOverHardBotConsecutiveBestTugOfWar,
			StatType.TotalRoundLossesToHardBotTugOfWar,
			StatType.TotalMatchVictoriesOverHardBotTugOfWar,		
			StatType.TotalMatchVictoriesOverHardBotConsecutiveTugOfWar,
			StatType.TotalMatchVictoriesOverHardBotConsecutiveBestTugOfWar,
			StatType.TotalMatchDrawsWithHardBotTugOfWar,
			StatType.TotalMatchLossesToHardBotTugOfWar,
			StatType.TotalRoundVictoriesOverNightmareBotTugOfWar,
			StatType.TotalRoundVictoriesOverNightmareBotConsecutiveTugOfWar,
			StatType.TotalRoundVictoriesOverNightmareBotConsecutiveBestTugOfWar,
			StatType.TotalRoundLossesToNightmareBotTugOfWar,
			StatType.TotalMatchVictoriesOverNightmareBotTugOfWar,
			StatType.TotalMatchVictoriesOverThreeNightmareBotsTugOfWar,
			StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
			StatType.TotalMatchVictoriesOverNightmareBotConsecutiveBestTugOfWar,
			StatType.TotalMatchDrawsWithNightmareBotTugOfWar,
			StatType.TotalMatchLossesToNightmareBotTugOfWar,
			StatType.TotalRoundVictoriesOverLowerRankedHumanTugOfWar,
			StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveTugOfWar,
			StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveBestTugOfWar,
			StatType.TotalRoundLossesToLowerRankedHumanTugOfWar,
			StatType.TotalMatchVictoriesOverLowerRankedHumanTugOfWar,		
			StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveTugOfWar,
			StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveBestTugOfWar,
			StatType.TotalMatchDrawsWithLowerRankedHumanTugOfWar,
			StatType.TotalMatchLossesToLowerRankedHumanTugOfWar,
			StatType.TotalRoundVictoriesOverHigherRankedHumanTugOfWar,
			StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveTugOfWar,
			StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveBestTugOfWar,
			StatType.TotalRoundLossesToHigherRankedHumanTugOfWar,
			StatType.TotalMatchVictoriesOverHigherRankedHumanTugOfWar,		
			StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveTugOfWar,
			StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveBestTugOfWar,
			StatType.TotalMatchDrawsWithHigherRankedHumanTugOfWar,
			StatType.TotalMatchLossesToHigherRankedHumanTugOfWar,
			StatType.TotalResetsTugOfWar,

			StatType.SecondsElapsedSinceFirstBlockShotInMarathon,
			StatType.SecondsElapsedSinceFirstBlockShotInHeartbeat,
			StatType.SecondsElapsedSinceFirstBlockShotInInfinipuzzle,
			StatType.SecondsElapsedSinceFirstBlockShotInPracticePuzzle,
			StatType.SecondsElapsedSinceFirstBlockShotInPuzzleRace,
			StatType.SecondsElapsedSinceFirstBlockShotInFreeplay,
			StatType.SecondsElapsedSinceFirstBlockShotInElimination,
			StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld1,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld2,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld3,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld4,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld5,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld6,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld7,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld8,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld9,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld10,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld11,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld12,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld1,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld2,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld3,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld4,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld5,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld6,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld7,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld8,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld9,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld10,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld11,
			StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld12,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld3,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld4,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld5,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld6,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld7,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld8,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld9,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld10,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld11,
			StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12,
			StatType.StoryModeBossBattleMatchMade,
			StatType.StoryModeBossBattleBlockSmashed,
			StatType.StoryModeInfinipuzzleMatchMade,
			StatType.StoryModeInfinipuzzleBlockSmashed,
			StatType.StoryModePuzzleMatchMade,
			StatType.StoryModePuzzleBlockSmashed,
			StatType.HeartbeatMatchMade,
			StatType.HeartbeatBlockSmashed,
			StatType.MarathonMatchMade,
			StatType.MarathonBlockSmashed,
			StatType.InfinipuzzleMatchMade,
			StatType.InfinipuzzleBlockSmashed,
			StatType.PuzzleRaceMatchMade,
			StatType.PuzzleRaceBlockSmashed,
			StatType.FreeplayMatchMade,
			StatType.FreeplayBlockSmashed,
			StatType.EliminationMatchMade,
			StatType.EliminationBlockSmashed,
			StatType.TugOfWarMatchMade,
			StatType.TugOfWarBlockSmashed,
			StatType.PracticePuzzleMatchMade,
			StatType.PracticePuzzleBlockSmashed,
			StatType.StoryModeBossBattleMatchMissed,
			StatType.StoryModeInfinipuzzleMatchMissed,
			StatType.StoryModePuzzleMatchMissed,
			StatType.HeartbeatMatchMissed,
			StatType.MarathonMatchMissed,
			StatType.InfinipuzzleMatchMissed,
			StatType.PuzzleRaceMatchMissed,
			StatType.FreeplayMatchMissed,
			StatType.EliminationMatchMissed,
			StatType.TugOfWarMatchMissed,
			StatType.PracticePuzzleMatchMissed,
			StatType.DateWorld1Started,
			StatType.DateWorld2Started,
			StatType.DateWorld3Started,
			StatType.DateWorld4Started,
			StatType.DateWorld5Started,
			StatType.DateWorld6Started,
			StatType.DateWorld7Started,
			StatType.DateWorld8Started,
			StatType.DateWorld9Started,
			StatType.DateWorld10Started,
			StatType.DateWorld11Started,
			StatType.DateWorld12Started,
			StatType.DateWorld1Completed,
			StatType.DateWorld2Completed,
			StatType.DateWorld3Completed,
			StatType.DateWorld4Completed,
			StatType.DateWorld5Completed,
			StatType.DateWorld6Completed,
			StatType.DateWorld7Completed,
			StatType.DateWorld8Completed,
			StatType.DateWorld9Completed,
			StatType.DateWorld10Completed,
			StatType.DateWorld11Completed,
			StatType.DateWorld12Completed,
			StatType.HardestWorld1Puzzle,
			StatType.HardestWorld2Puzzle,
			StatType.HardestWorld3Puzzle,
			StatType.HardestWorld4Puzzle,
			StatType.HardestWorld5Puzzle,
			StatType.HardestWorld6Puzzle,
			StatType.HardestWorld7Puzzle,
			StatType.HardestWorld8Puzzle,
			StatType.HardestWorld9Puzzle,
			StatType.HardestWorld10Puzzle,
			StatType.HardestWorld11Puzzle,
			StatType.HardestWorld12Puzzle,
			StatType.HardestWorld1PuzzleAttempts,
			StatType.HardestWorld2PuzzleAttempts,
			StatType.HardestWorld3PuzzleAttempts,
			StatType.HardestWorld4PuzzleAttempts,
			StatType.HardestWorld5PuzzleAttempts,
			StatType.HardestWorld6PuzzleAttempts,
			StatType.HardestWorld7PuzzleAttempts,
			StatType.HardestWorld8PuzzleAttempts,
			StatType.HardestWorld9PuzzleAttempts,
			StatType.HardestWorld10PuzzleAttempts,
			StatType.HardestWorld11PuzzleAttempts,
			StatType.HardestWorld12PuzzleAttempts,
			StatType.EasiestWorld1Puzzle,
			StatType.EasiestWorld2Puzzle,
			StatType.EasiestWorld3Puzzle,
			StatType.EasiestWorld4Puzzle,
			StatType.EasiestWorld5Puzzle,
			StatType.EasiestWorld6Puzzle,
			StatType.EasiestWorld7Puzzle,
			StatType.EasiestWorld8Puzzle,
			StatType.EasiestWorld9Puzzle,
			StatType.EasiestWorld10Puzzle,
			StatType.EasiestWorld11Puzzle,
			StatType.EasiestWorld12Puzzle,
			StatType.EasiestWorld1PuzzleAttempts,
			StatType.EasiestWorld2PuzzleAttempts,
			StatType.EasiestWorld3PuzzleAttempts,
			StatType.EasiestWorld4PuzzleAttempts,
			StatType.EasiestWorld5PuzzleAttempts,
			StatType.EasiestWorld6PuzzleAttempts,
			StatType.EasiestWorld7PuzzleAttempts,
			StatType.EasiestWorld8PuzzleAttempts,
			StatType.EasiestWorld9PuzzleAttempts,
			StatType.EasiestWorld10PuzzleAttempts,
			StatType.EasiestWorld11PuzzleAttempts,
			StatType.EasiestWorld12PuzzleAttempts,
			StatType.HeartbeatWildcardSmashed,
			StatType.HeartbeatWildcardSmashedWithoutMistake,
			StatType.MarathonWildcardSmashed,
			StatType.FreeplayWildcardSmashed,
			StatType.EliminationWildcardSmashed,
	        StatType.TotalInfinipuzzleSegmentsCleared,
			StatType.TotalTugOfWarSegmentsCleared,
			StatType.ChallengesCompleted,
			StatType.MultiplayerVictories,
			StatType.MultiplayerGamesPlayed,
			StatType.MultiplayerLosses,
			StatType.ScoreGreaterThanLowestScore,
		    StatType.FurthestStoryLevelCompleted,
			StatType.NumberOfSkippedLevels,
			StatType.BestDecisecondsElapsedSinceFirstBlockShotInHeartbeat,
			StatType.ShortestDecisecondsElapsedSinceFirstBlockShotInTugOfWar,
			StatType.LongestDecisecondsElapsedSinceFirstBlockShotInTugOfWar,
			StatType.MissilesFired,
			StatType.DistanceTraveled,

			// awards
			StatType.Medal_Winner_Awarded,
			StatType.Medal_SecondPlace_Awarded,
			StatType.Medal_ThirdPlace_Awarded,
			StatType.Medal_FastestFingers_Awarded,
			StatType.Medal_FlawlessRound_Awarded,
			StatType.Medal_WinFirstRound_Awarded,
			StatType.Medal_RubberBander_Awarded,
			StatType.Medal_WinningStreak_Awarded,
			StatType.Medal_ShutOut_Awarded,
			StatType.Medal_Invincible_Awarded,
			StatType.Medal_TripletStreak_Awarded,
			StatType.Medal_ComeBack_Awarded,
			StatType.Medal_EpicComeBack_Awarded,
			StatType.Medal_Marksman_Awarded,
			StatType.Medal_LongestLifespan_Awarded,
			StatType.Medal_BoardCleared_Awarded,
			StatType.Medal_Razzmatazz_Awarded,
			StatType.Medal_NewHighScore_Awarded,
			StatType.Medal_PuzzleSolved_Awarded,
			StatType.Medal_PuzzleSolvedFlawlessly_Awarded,
			StatType.Medal_BlockBreaker_Awarded,

			// how many medals were earned in specific modes
			StatType.MedalsEarnedInFreeplay,
			StatType.MedalsEarnedInMarathon,
			StatType.MedalsEarnedInStoryModePuzzle,
			StatType.MedalsEarnedInPracticePuzzle,
			StatType.MedalsEarnedInElimination,
			StatType.MedalsEarnedInHeartbeat,
			StatType.MedalsEarnedInPuzzleRace,
			StatType.MedalsEarnedInInfinipuzzle,
			StatType.MedalsEarnedInStoryModeBossBattle,
			StatType.MedalsEarnedInTugOfWar,
			StatType.MedalsEarnedInStoryModeInfinipuzzle,

			// various win and losses by modifiers
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingNoModifier,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingWildcards,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingShotBlockers,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingFloatingBlockers,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingDoubleShot,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingRepeatedColorLock,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingSprouts,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingColumnFlip,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
			StatType.TotalWinsPuzzleRaceRoundPlaysUsingRowShift,

			StatType.TotalLossesPuzzleRaceRoundPlaysUsingNoModifier,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingWildcards,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingShotBlockers,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingFloatingBlockers,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingDoubleShot,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingRepeatedColorLock,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingSprouts,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingColumnFlip,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
			StatType.TotalLossesPuzzleRaceRoundPlaysUsingRowShift,

			StatType.TotalInfinipuzzleRoundPlaysUsingNoModifier,
			StatType.TotalInfinipuzzleRoundPlaysUsingWildcards,
			StatType.TotalInfinipuzzleRoundPlaysUsingShotBlockers,
			StatType.TotalInfinipuzzleRoundPlaysUsingFloatingBlockers,
			StatType.TotalInfinipuzzleRoundPlaysUsingDoubleShot,
			StatType.TotalInfinipuzzleRoundPlaysUsingRepeatedColorLock,
			StatType.TotalInfinipuzzleRoundPlaysUsingSprouts,
			StatType.TotalInfinipuzzleRoundPlaysUsingStaggeredBlockLock,
			StatType.TotalInfinipuzzleRoundPlaysUsingColumnFlip,
			StatType.TotalInfinipuzzleRoundPlaysUsingSecondShotPassThrough,
			StatType.TotalInfinipuzzleRoundPlaysUsingNoRepeatedColumns3,
			StatType.TotalInfinipuzzleRoundPlaysUsingRowShift,

			StatType.BestInfinipuzzleRoundUsingNoModifier,
			StatType.BestInfinipuzzleRoundUsingWildcards,
			StatType.BestInfinipuzzleRoundUsingShotBlockers,
			StatType.BestInfinipuzzleRoundUsingFloatingBlockers,
			StatType.BestInfinipuzzleRoundUsingDoubleShot,
			StatType.BestInfinipuzzleRoundUsingRepeatedColorLock,
			StatType.BestInfinipuzzleRoundUsingSprouts,
			StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock,
			StatType.BestInfinipuzzleRoundUsingColumnFlip,
			StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough,
			StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3,
			StatType.BestInfinipuzzleRoundUsingRowShift,

			StatType.TotalMatchVictoriesOverNetworkHumanPuzzleRace,
			StatType.TotalMatchVictoriesOverNetworkHumanTugOfWar,
			StatType.TotalMatchVictoriesOverNetworkHumanBattle,
            StatType.Experience,
            StatType.MinMoves28,
			StatType.TotalMatchVictoriesOverThreeNightmareBotsBattle,
			StatType.TotalHeartbeatAllBlocksCleared,
			StatType.TotalInfinipuzzleAllBlocksCleared,
			StatType.TotalMarathonAllBlocksCleared,
			StatType.TotalMarathonGlassRaised
		};

        /// <summary>
        /// Merge walks this list after PersistedStats and applies the same per-stat rules. After
        /// the three medal stats, the remaining entries are StatType.Null.
        /// </summary>
        public static readonly StatType[] PersistedStats2 =
		{
			StatType.Medal_PracticePuzzleSolved_Awarded,
			StatType.Medal_PracticePuzzleSolvedFlawlessly_Awarded,
			StatType.Medal_PracticePuzzleWithModifierSolved_Awarded,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null,
			StatType.Null
		};

		/// <summary>
		/// Linked stats are stats where making one as high (or low as specified by LowerIsBetter) sets the other equal as well
		/// Make sure the largest items are on the left and the smallest items on the right.
		/// In the function below, make sure to mark everything as not merging or we might get stack overflows since it calls an event which calls the achievement tracker
		/// </summary>
        private static readonly Dictionary<StatType, StatType> LinkedStats = new Dictionary<StatType, StatType>(StatTypeComparer.Instance)
		                                                                        {
		                                                                            {
		                                                                                StatType.EasiestWorld1PuzzleAttempts,
		                                                                                StatType.EasiestWorld1Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.EasiestWorld2PuzzleAttempts,
		                                                                                StatType.EasiestWorld2Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.EasiestWorld3PuzzleAttempts,
		                                                                                StatType.EasiestWorld3Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.EasiestWorld4PuzzleAttempts,
		                                                                                StatType.EasiestWorld4Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.EasiestWorld5PuzzleAttempts,
		                                                                                StatType.EasiestWorld5Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.EasiestWorld6PuzzleAttempts,
		                                                                                StatType.EasiestWorld6Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.EasiestWorld7PuzzleAttempts,
		                                                                                StatType.EasiestWorld7Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.EasiestWorld8PuzzleAttempts,
		                                                                                StatType.EasiestWorld8Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.EasiestWorld9PuzzleAttempts,
		                                                                                StatType.EasiestWorld9Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.EasiestWorld10PuzzleAttempts,
		                                                                                StatType.EasiestWorld10Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.EasiestWorld11PuzzleAttempts,
		                                                                                StatType.EasiestWorld11Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.EasiestWorld12PuzzleAttempts,
		                                                                                StatType.EasiestWorld12Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.HardestWorld1PuzzleAttempts,
		                                                                                StatType.HardestWorld1Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.HardestWorld2PuzzleAttempts,
		                                                                                StatType.HardestWorld2Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.HardestWorld3PuzzleAttempts,
		                                                                                StatType.HardestWorld3Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.HardestWorld4PuzzleAttempts,
		                                                                                StatType.HardestWorld4Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.HardestWorld5PuzzleAttempts,
		                                                                                StatType.HardestWorld5Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.HardestWorld6PuzzleAttempts,
		                                                                                StatType.HardestWorld6Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.HardestWorld7PuzzleAttempts,
		                                                                                StatType.HardestWorld7Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.HardestWorld8PuzzleAttempts,
		                                                                                StatType.HardestWorld8Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.HardestWorld9PuzzleAttempts,
		                                                                                StatType.HardestWorld9Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.HardestWorld10PuzzleAttempts,
		                                                                                StatType.HardestWorld10Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.HardestWorld11PuzzleAttempts,
		                                                                                StatType.HardestWorld11Puzzle
		                                                                            },
		                                                                            {
		                                                                                StatType.HardestWorld12PuzzleAttempts,
		                                                                                StatType.HardestWorld12Puzzle
		                                                                            }
		                                                                        };

        /// <summary>
        /// Stats where a smaller value is better. The constructor and ResetAll seed them with
        /// int.MaxValue in both arrays, so an untouched value never wins a minimum. TryGet counts
        /// int.MaxValue as not yet set, and Merge keeps the minimum of local and remote for these
        /// stats instead of the maximum. Every membership test against this array is a linear scan.
        /// </summary>
        private static readonly StatType[] LowerIsBetterStats =
		{
		    StatType.FastestTimeToCompletePuzzleInSession, StatType.FirstRoundWonInSession, StatType.PlaceInSession,
		    StatType.DateWorld1Started, StatType.DateWorld2Started, StatType.DateWorld3Started, StatType.DateWorld4Started,
		    StatType.DateWorld5Started, StatType.DateWorld6Started, StatType.DateWorld7Started, StatType.DateWorld8Started,
		    StatType.DateWorld9Started, StatType.DateWorld10Started, StatType.DateWorld11Started,
		    StatType.DateWorld12Started, StatType.DateWorld1Completed, StatType.DateWorld2Completed, StatType.DateWorld3Completed,
		    StatType.DateWorld4Completed, StatType.DateWorld5Completed, StatType.DateWorld6Completed, StatType.DateWorld7Completed,
		    StatType.DateWorld8Completed, StatType.DateWorld9Completed, StatType.DateWorld10Completed, StatType.DateWorld11Completed,
		    StatType.DateWorld12Completed, StatType.EasiestWorld1PuzzleAttempts, StatType.EasiestWorld2PuzzleAttempts,
		    StatType.EasiestWorld3PuzzleAttempts, StatType.EasiestWorld4PuzzleAttempts, StatType.EasiestWorld5PuzzleAttempts,
		    StatType.EasiestWorld6PuzzleAttempts, StatType.EasiestWorld7PuzzleAttempts, StatType.EasiestWorld8PuzzleAttempts,
		    StatType.EasiestWorld9PuzzleAttempts, StatType.EasiestWorld10PuzzleAttempts, StatType.EasiestWorld11PuzzleAttempts,
		    StatType.EasiestWorld12PuzzleAttempts, StatType.ShortestDecisecondsElapsedSinceFirstBlockShotInTugOfWar,
		    StatType.MinMoves28
		};

        #endregion Data Members

        #region Constructors

        /// <summary>
        /// The primary constructor.
        /// </summary>
        /// <param name="profile">The profile of the player by which the stats are to be tracked.</param>
        public StatTracker(IPlayerProfile profile)
		{
			// 947 slots, one for each StatType value. Any stat passed to Get, Set or the other
			// accessors must cast to an index from 0 to 946, or the array access throws
			// IndexOutOfRangeException.
			stats = new int[947];
            // Same length as stats, so both arrays share the StatType index. On a fresh tracker
            // every baseline equals its value and every delta is zero.
            startingValues = new int[stats.Length];
	            
			// Seeds the lower-is-better stats at int.MaxValue in both arrays. With 0 as the seed,
			// Math.Min in Merge would always keep 0. TrySetMin would also never accept a positive
			// value, because 0 is not greater than it.
			for (int i = 0; i < LowerIsBetterStats.Length; ++i)
			{
				stats[(int)LowerIsBetterStats[i]] = int.MaxValue;
                startingValues[(int)LowerIsBetterStats[i]] = int.MaxValue;
			}

			// Set, Reset and ResetAll read Profile.Challenges.ActiveChallenges directly, so they
			// need a profile whose challenges are loaded. ResetMatchStats is the only method here
			// that tests Profile and its challenges for null.
			Profile = profile;
		}
        
        #endregion Constructors

        #region Events

        /// <summary>
        /// Event fired any time a stat is added or otherwise changed
        /// </summary>
        public event EventHandler<StatEvent> StatIncremented;

        #endregion

        #region Properties
        /// <summary>
        /// OnStatIncremented sets this to true for every change it reports outside a merge. Nothing
        /// in this class sets it back to false.
        /// </summary>
        public bool HasChanges { get; set; }

        /// <summary>
        /// Only callers read and write this; nothing in this class updates it.
        /// </summary>
        public float TimeSinceLastSave { get; set; }

        /// <summary>
        /// True on the receiving tracker for the whole of Merge. While it is set, writes skip
        /// AchievementTracker.TryClearAchievement, and OnStatIncremented neither marks HasChanges
        /// nor raises StatIncremented, so merged values arrive without notifications. Set still
        /// refreshes active challenges while it is set.
        /// </summary>
        public bool IsMerging { get; set; }

        /// <summary>
        /// Date of when we synced the data from another stat tracker
        /// </summary>
        public uint DateLastSynced { get; set; }


        /// <summary>
        /// ID of the profile assigned to this tracker.
        /// </summary>
        public uint Id { get; set; }

        /// <summary>
        /// The player profile for which this stat tracker is assigned.
        /// </summary>
        public IPlayerProfile Profile { get; private set; }

        #endregion

        #region Methods

        #region Static Methods
        /// <summary>
        /// Copies each MatchStats value through Set on the target, so every copied stat lands there
        /// with a zero delta. Unless the target is merging, each copy also clears achievements and
        /// raises the target's event. Values are read with Get, so a stat on the computed path
        /// arrives as its computed result rather than its stored slot.
        /// </summary>
        public static void CopyMatchStats(IStatTracker from, IStatTracker to)
        {
            foreach (StatType statType in MatchStats)
                to.Set(statType, from.Get(statType));
        }

        /// <summary>
        /// Maps a zero-based world index from 0 to 11 and a zero-based difficulty from 0 to 2 to
        /// the matching per-world star victory counter. Example: world 4 and difficulty 2 give
        /// TotalPracticePuzzleWorld5Victories3Star, and world 0 with difficulty 0 gives
        /// TotalPracticePuzzleWorld1Victories1Star.
        /// </summary>
        public static StatType WorldIndexToPracticePuzzleStat(int world, int difficulty)
        {
            switch (world)
            {
                case 0:
                    switch (difficulty)
                    {
                        case 0:
                            return StatType.TotalPracticePuzzleWorld1Victories1Star;
                        case 1:
                            return StatType.TotalPracticePuzzleWorld1Victories2Star;
                        case 2:
                            return StatType.TotalPracticePuzzleWorld1Victories3Star;
                    }
                    // A difficulty outside 0 to 2 leaves the inner switch and breaks out of the
                    // outer one, so it reaches the throw below instead of being tried against
                    // another world.
                    break;
                case 1:
                    switch (difficulty)
                    {
                        case 0:
                            return StatType.TotalPracticePuzzleWorld2Victories1Star;
                        case 1:
                            return StatType.TotalPracticePuzzleWorld2Victories2Star;
                        case 2:
                            return StatType.TotalPracticePuzzleWorld2Victories3Star;
                    }
                    break;
                case 2:
                    switch (difficulty)
                    {
                        case 0:
                            return StatType.TotalPracticePuzzleWorld3Victories1Star;
                        case 1:
                            return StatType.TotalPracticePuzzleWorld3Victories2Star;
                        case 2:
                            return StatType.TotalPracticePuzzleWorld3Victories3Star;
                    }
                    break;
                case 3:
                    switch (difficulty)
                    {
                        case 0:
                            return StatType.TotalPracticePuzzleWorld4Victories1Star;
                        case 1:
                            return StatType.TotalPracticePuzzleWorld4Victories2Star;
                        case 2:
                            return StatType.TotalPracticePuzzleWorld4Victories3Star;
                    }
                    break;
                case 4:
                    switch (difficulty)
                    {
                        case 0:
                            return StatType.TotalPracticePuzzleWorld5Victories1Star;
                        case 1:
                            return StatType.TotalPracticePuzzleWorld5Victories2Star;
                        case 2:
                            return StatType.TotalPracticePuzzleWorld5Victories3Star;
                    }
                    break;
                case 5:
                    switch (difficulty)
                    {
                        case 0:
                            return StatType.TotalPracticePuzzleWorld6Victories1Star;
                        case 1:
                            return StatType.TotalPracticePuzzleWorld6Victories2Star;
                        case 2:
                            return StatType.TotalPracticePuzzleWorld6Victories3Star;
                    }
                    break;
                case 6:
                    switch (difficulty)
                    {
                        case 0:
                            return StatType.TotalPracticePuzzleWorld7Victories1Star;
                        case 1:
                            return StatType.TotalPracticePuzzleWorld7Victories2Star;
                        case 2:
                            return StatType.TotalPracticePuzzleWorld7Victories3Star;
                    }
                    break;
                case 7:
                    switch (difficulty)
                    {
                        case 0:
                            return StatType.TotalPracticePuzzleWorld8Victories1Star;
                        case 1:
                            return StatType.TotalPracticePuzzleWorld8Victories2Star;
                        case 2:
                            return StatType.TotalPracticePuzzleWorld8Victories3Star;
                    }
                    break;
                case 8:
                    switch (difficulty)
                    {
                        case 0:
                            return StatType.TotalPracticePuzzleWorld9Victories1Star;
                        case 1:
                            return StatType.TotalPracticePuzzleWorld9Victories2Star;
                        case 2:
                            return StatType.TotalPracticePuzzleWorld9Victories3Star;
                    }
                    break;
                case 9:
                    switch (difficulty)
                    {
                        case 0:
                            return StatType.TotalPracticePuzzleWorld10Victories1Star;
                        case 1:
                            return StatType.TotalPracticePuzzleWorld10Victories2Star;
                        case 2:
                            return StatType.TotalPracticePuzzleWorld10Victories3Star;
                    }
                    break;
                case 10:
                    switch (difficulty)
                    {
                        case 0:
                            return StatType.TotalPracticePuzzleWorld11Victories1Star;
                        case 1:
                            return StatType.TotalPracticePuzzleWorld11Victories2Star;
                        case 2:
                            return StatType.TotalPracticePuzzleWorld11Victories3Star;
                    }
                    break;
                case 11:
                    switch (difficulty)
                    {
                        case 0:
                            return StatType.TotalPracticePuzzleWorld12Victories1Star;
                        case 1:
                            return StatType.TotalPracticePuzzleWorld12Victories2Star;
                        case 2:
                            return StatType.TotalPracticePuzzleWorld12Victories3Star;
                    }
                    break;
            }
			// Reached for any world outside 0 to 11 and for any difficulty outside 0 to 2, for
			// example world 12 or difficulty 3.
			throw new ArgumentException(@"Could not map world and difficulty to stat");
        }

        /// <summary>
        /// Folds from into to for every stat in PersistedStats and then PersistedStats2, and
        /// afterwards copies DateLastSynced and Id across. overwriteDelta decides whose unsaved
        /// change survives on additive stats: true keeps from's delta, false keeps to's own.
        /// IsMerging on to stays true throughout, so the many Set and Add calls raise no events,
        /// clear no achievements and leave HasChanges alone.
        /// </summary>
        public static void Merge(IStatTracker from, IStatTracker to, bool overwriteDelta)
        {
            // Set before the first write, because Set, Add and OnStatIncremented on to all check
            // this flag.
            to.IsMerging = true;
            // do two different loops for performance sake
            // pretty much we want to do the same change to 2 arrays of stats
            // if we do them both in the same loop, that means we're doing twice as many function calls ie: Merge(persistedstats[i], persistedstats2[i],...)
            // which clusters up the compiler with trying to optomize a bunch of code

			for (int i = 0; i < PersistedStats.Length; ++i)
			{
				// The ContainsValue test below scans the values of LinkedStats. A match means the
				// stat is the puzzle half of a linked pair, which only moves when its attempts key
				// wins further down. Merging it on its own could pair it with an attempt count
				// from the other tracker.
				StatType statType = PersistedStats[i];

				// there are some we don't want to merge because we set their link tag
				// Ie by setting PracticePuzzleDifficultySelectionMenu, we want its location to update too
                // so we don't want to actually merge PracticePuzzleDifficultySelectionMenu from 1 profile to another...
				if (LinkedStats.ContainsValue(statType))
					continue;

				// IsAdditiveStat marks enum values 445 through 941. For these stats, local changes
				// are reapplied on top of the remote value. Every other stat is resolved by
				// keeping the better of the two values.
				if (IsAdditiveStat(statType))
				{
                    // Read before the Set below, because Set moves to's baseline up to the new
                    // value and would turn this delta into zero.
                    int localDelta = to.GetDelta(statType);
					int remoteStat = from.Get(statType);
					// After this Set, to holds the remote value with a zero delta.
					to.Set(statType, remoteStat);
					// Example: to has 12 over a baseline of 10 (delta 2), and from has 20 over a
					// baseline of 15 (delta 5). With overwriteDelta the result is 20 over a
					// baseline of 15, a delta of 5. Without it, Add(2) gives 22 over a baseline of
					// 20, a delta of 2, because Add leaves the baseline where Set put it.
					if (overwriteDelta)
					{
						// Only from's delta is read here; its value was already copied by the Set
						// above.
						int newDelta = from.GetDelta(statType);
						to.SetDelta(statType, newDelta);
					}
					else
						to.Add(statType, localDelta);
				}
				else
				{
					// Same linear scan of LowerIsBetterStats that TryGet performs.
					bool lowerIsBetter = false;
					for (int j = 0; j < LowerIsBetterStats.Length; ++j)
					{
						if (LowerIsBetterStats[j] == statType)
						{
							lowerIsBetter = true;
							break;
						}
					}

					// Both originals are read before the Set below overwrites the local value, so
					// the link test further down can still compare them.
					int localStat = to.Get(statType);
					int remoteStat = from.Get(statType);

                    // Example: a lower-is-better stat with local 4 and remote 2 becomes 2; any
                    // other stat with local 4 and remote 9 becomes 9. A lower-is-better stat that
                    // one side never touched still holds int.MaxValue there, so the side that
                    // touched it wins.
                    int higherStat = lowerIsBetter ? Math.Min(localStat, remoteStat) : Math.Max(localStat, remoteStat);
					// This Set also moves to's baseline, so non-additive stats come out of a merge
					// with a zero delta.
					to.Set(statType, higherStat);

					// some stats are linked, so when one stat is updated, set another stat as well
					if (LinkedStats.ContainsKey(statType))
					{
						// The comparison is strict, so the linked stat is copied only when the
						// remote side is strictly better. On a tie, to keeps its own linked value
						// even though the key values are equal.
						bool updateStatLink = false;

						if (lowerIsBetter)
							updateStatLink = remoteStat < localStat;
						else
							updateStatLink = remoteStat > localStat;

						if (updateStatLink)
						{
							// For example, a winning remote EasiestWorld3PuzzleAttempts brings
							// EasiestWorld3Puzzle across from the same remote tracker. The attempt
							// count and the puzzle it belongs to therefore always come from one
							// side.
							StatType linkedStat = LinkedStats[statType];

							// Read from the remote side, which is the same tracker that supplied
							// the winning key value.
							int updatedLinkedStat = from.Get(linkedStat);
							to.Set(linkedStat, updatedLinkedStat);
						}
					}
				}
			}

            // Same steps as the loop above, applied to each entry of PersistedStats2.
            for (int i = 0; i < PersistedStats2.Length; ++i)
            {
                StatType statType = PersistedStats2[i];

                // there are some we don't want to merge because we set their link tag
                // Ie by setting PracticePuzzleDifficultySelectionMenu, we want its location to update too
                // so we don't want to actually merge PracticePuzzleDifficultySelectionMenu from 1 profile to another...
                if (LinkedStats.ContainsValue(statType))
                    continue;

                if (IsAdditiveStat(statType))
                {
                    int localDelta = to.GetDelta(statType);
                    int remoteStat = from.Get(statType);
                    to.Set(statType, remoteStat);
                    if (overwriteDelta)
                    {
                        int newDelta = from.GetDelta(statType);
                        to.SetDelta(statType, newDelta);
                    }
                    else
                        to.Add(statType, localDelta);
                }
                else
                {
                    bool lowerIsBetter = false;
                    for (int j = 0; j < LowerIsBetterStats.Length; ++j)
                    {
                        if (LowerIsBetterStats[j] == statType)
                        {
                            lowerIsBetter = true;
                            break;
                        }
                    }

                    int localStat = to.Get(statType);
                    int remoteStat = from.Get(statType);

                    int higherStat = lowerIsBetter ? Math.Min(localStat, remoteStat) : Math.Max(localStat, remoteStat);
                    to.Set(statType, higherStat);

                    // some stats are linked, so when one stat is updated, set another stat as well
                    if (LinkedStats.ContainsKey(statType))
                    {
                        bool updateStatLink = false;

                        if (lowerIsBetter)
                            updateStatLink = remoteStat < localStat;
                        else
                            updateStatLink = remoteStat > localStat;

                        if (updateStatLink)
                        {
                            StatType linkedStat = LinkedStats[statType];

                            int updatedLinkedStat = from.Get(linkedStat);
                            to.Set(linkedStat, updatedLinkedStat);
                        }
                    }
                }
            }

            
            // Copied unconditionally; the two dates are not compared.
            to.DateLastSynced = from.DateLastSynced;

            // to takes on from's Id, so after a merge both trackers report the same Id.
            to.Id = from.Id;

            // Cleared only after every write, so later changes on to again raise events and clear
            // achievements.
            to.IsMerging = false;
        }

        #endregion

        /// <summary>
        /// Computes a stat from other stats instead of reading its own slot. Each case gathers its
        /// inputs through Get, so a case can build on another case as long as that stat is also on
        /// Get's computed path; TotalPlayTimeInSeconds, for example, uses the story total. A stat
        /// with no case returns -1, which Get reads as a request to use the stored slot. All
        /// averages and percentages use int division, so any remainder is dropped.
        /// </summary>
        public int GetComplexStat(StatType complexStat)
        {
            switch (complexStat)
            {
                // Matches divided by a third of the missiles fired, expressed as a percentage.
                // Example: 6 matches and 30 missiles give 6 / (30 / 3.0) = 0.6, returned as 60.
                // The int is divided by a float, so the work is done in float and only the final
                // cast truncates.
                case StatType.AccuracyInSession:
                    // With zero missiles, the float division would give infinity or NaN instead of
                    // throwing, so the case returns 0 before dividing.
                    if (Get(StatType.MissilesFiredInSession) != 0)
                        return (int)(100.0f*(Get(StatType.MatchesInSession)/(Get(StatType.MissilesFiredInSession)/3.0f)));
                    else
                        return 0;
                case StatType.PercentStoryModeComplete:
                    return CalculatePercentComplete();
                // Cleared segments plus one, so a round with none cleared reports segment 1.
                case StatType.CurrentSegmentInRound:
                    return Get(StatType.SegmentsClearedInRound) + 1;
                // Rows plus two minus cleared segments. Example: 5 rows with 1 cleared segment
                // give 6.
                case StatType.TotalSegmentsInRound:
                    return Get(StatType.RowsInRound) + 2 - Get(StatType.SegmentsClearedInRound);
                // Adds the 1-star victory counters of all twelve worlds. The 2-star and 3-star
                // cases below do the same with their own counters.
                case StatType.TotalPracticePuzzleVictories1Star:
                    return (Get(StatType.TotalPracticePuzzleWorld1Victories1Star) +
                            Get(StatType.TotalPracticePuzzleWorld2Victories1Star) + 
                            Get(StatType.TotalPracticePuzzleWorld3Victories1Star) + 
                            Get(StatType.TotalPracticePuzzleWorld4Victories1Star) + 
                            Get(StatType.TotalPracticePuzzleWorld5Victories1Star) + 
                            Get(StatType.TotalPracticePuzzleWorld6Victories1Star) + 
                            Get(StatType.TotalPracticePuzzleWorld7Victories1Star) + 
                            Get(StatType.TotalPracticePuzzleWorld8Victories1Star) + 
                            Get(StatType.TotalPracticePuzzleWorld9Victories1Star) + 
                            Get(StatType.TotalPracticePuzzleWorld10Victories1Star) + 
                            Get(StatType.TotalPracticePuzzleWorld11Victories1Star) + 
                            Get(StatType.TotalPracticePuzzleWorld12Victories1Star));
                case StatType.TotalPracticePuzzleVictories2Star:
                    return (Get(StatType.TotalPracticePuzzleWorld1Victories2Star) +
                            Get(StatType.TotalPracticePuzzleWorld2Victories2Star) + 
                            Get(StatType.TotalPracticePuzzleWorld3Victories2Star) + 
                            Get(StatType.TotalPracticePuzzleWorld4Victories2Star) + 
                            Get(StatType.TotalPracticePuzzleWorld5Victories2Star) + 
                            Get(StatType.TotalPracticePuzzleWorld6Victories2Star) + 
                            Get(StatType.TotalPracticePuzzleWorld7Victories2Star) + 
                            Get(StatType.TotalPracticePuzzleWorld8Victories2Star) + 
                            Get(StatType.TotalPracticePuzzleWorld9Victories2Star) + 
                            Get(StatType.TotalPracticePuzzleWorld10Victories2Star) + 
                            Get(StatType.TotalPracticePuzzleWorld11Victories2Star) + 
                            Get(StatType.TotalPracticePuzzleWorld12Victories2Star));
                case StatType.TotalPracticePuzzleVictories3Star:
                    return (Get(StatType.TotalPracticePuzzleWorld1Victories3Star) +
                            Get(StatType.TotalPracticePuzzleWorld2Victories3Star) + 
                            Get(StatType.TotalPracticePuzzleWorld3Victories3Star) + 
                            Get(StatType.TotalPracticePuzzleWorld4Victories3Star) + 
                            Get(StatType.TotalPracticePuzzleWorld5Victories3Star) + 
                            Get(StatType.TotalPracticePuzzleWorld6Victories3Star) + 
                            Get(StatType.TotalPracticePuzzleWorld7Victories3Star) + 
                            Get(StatType.TotalPracticePuzzleWorld8Victories3Star) + 
                            Get(StatType.TotalPracticePuzzleWorld9Victories3Star) + 
                            Get(StatType.TotalPracticePuzzleWorld10Victories3Star) + 
                            Get(StatType.TotalPracticePuzzleWorld11Victories3Star) + 
                            Get(StatType.TotalPracticePuzzleWorld12Victories3Star));
                // The three star totals are themselves derived, so this case goes through
                // GetComplexStat again for each of them.
                case StatType.PracticePuzzleVictory1or2or3Star:
                    return (Get(StatType.TotalPracticePuzzleVictories1Star) +
                            Get(StatType.TotalPracticePuzzleVictories2Star) +
                            Get(StatType.TotalPracticePuzzleVictories3Star));
                // Leaves out 1-star victories and is built from the same derived star totals as
                // the case above.
                case StatType.PracticePuzzleVictory2or3Star:
                    return (Get(StatType.TotalPracticePuzzleVictories2Star) +
                            Get(StatType.TotalPracticePuzzleVictories3Star));
                // Highest single-world 3-star count, not a sum; see
                // CalculateMaxPracticePuzzleWinsAcrossWorlds.
                case StatType.MaxPracticePuzzleVictories3Star:
                    return CalculateMaxPracticePuzzleWinsAcrossWorlds();
                // Highest match-win count under any single modifier; see
                // CalculateMaxPuzzleRaceWinsUsingModifiers.
                case StatType.MaxWinsPuzzleRaceRoundPlaysUsingModifiers:
                    return CalculateMaxPuzzleRaceWinsUsingModifiers();
                // Highest best-round value under any single modifier; see
                // CalculateMaxInfinipuzzleScoreUsingModifiers.
                case StatType.MaxInfinipuzzleScoreInRoundUsingModifiers:
                    return CalculateMaxInfinipuzzleScoreUsingModifiers();
                // The OrHarder cases are cumulative: each adds its own tier and every tier above
                // it, in the order Beginner, Easy, Medium, Hard, Nightmare. Beginner-or-harder
                // therefore adds five counters and Hard-or-harder adds two. The same pattern
                // repeats below for consecutive counts and for every mode.
                case StatType.TotalMatchVictoriesOverBeginnerBotOrHarderPuzzleRace:
                    return (Get(StatType.TotalMatchVictoriesOverBeginnerBotPuzzleRace) +
                            Get(StatType.TotalMatchVictoriesOverEasyBotPuzzleRace) +
                            Get(StatType.TotalMatchVictoriesOverMediumBotPuzzleRace) +
                            Get(StatType.TotalMatchVictoriesOverHardBotPuzzleRace) +
                            Get(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace));
                // Four counters, with Beginner left out. Example: 1 win over Easy, 2 over Medium
                // and 0 over Hard and Nightmare give 3.
                case StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace:
                    return (Get(StatType.TotalMatchVictoriesOverEasyBotPuzzleRace) +
                            Get(StatType.TotalMatchVictoriesOverMediumBotPuzzleRace) +
                            Get(StatType.TotalMatchVictoriesOverHardBotPuzzleRace) +
                            Get(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace));
                case StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace:
                    return (Get(StatType.TotalMatchVictoriesOverMediumBotPuzzleRace) +
                            Get(StatType.TotalMatchVictoriesOverHardBotPuzzleRace) +
                            Get(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace));
                case StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace:
                    return (Get(StatType.TotalMatchVictoriesOverHardBotPuzzleRace) +
                            Get(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace));
                // Adds only the higher-ranked and lower-ranked human counters. The network-human
                // victory stats in PersistedStats are not part of this sum.
                case StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace:
                    return (Get(StatType.TotalMatchVictoriesOverHigherRankedHumanPuzzleRace) +
                            Get(StatType.TotalMatchVictoriesOverLowerRankedHumanPuzzleRace));
                // Adds the separate per-tier consecutive-win counters, so the result is the sum of
                // several running streaks rather than one streak. Example: 2 consecutive wins over
                // Easy and 3 over Hard give 5.
                case StatType.TotalMatchVictoriesOverBeginnerBotOrHarderConsecutivePuzzleRace:
                    return (Get(StatType.TotalMatchVictoriesOverBeginnerBotConsecutivePuzzleRace) +
                            Get(StatType.TotalMatchVictoriesOverEasyBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalMatchVictoriesOverMediumBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace));
                case StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace:
                    return (Get(StatType.TotalMatchVictoriesOverEasyBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalMatchVictoriesOverMediumBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace));
                case StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace:
                    return (Get(StatType.TotalMatchVictoriesOverMediumBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace));
                case StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace:
                    return (Get(StatType.TotalMatchVictoriesOverHardBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace));
                // Consecutive-win counterpart of the any-human total, again limited to the
                // higher-ranked and lower-ranked counters.
                case StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace:
                    return (Get(StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutivePuzzleRace) + 
                            Get(StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutivePuzzleRace));
                // Round-level counterpart of the cumulative match sums, built from the per-tier
                // consecutive round-victory counters.
                case StatType.ConsecutiveRoundVictoriesOverBeginnerBotOrHarderPuzzleRace:
                    return (Get(StatType.TotalRoundVictoriesOverBeginnerBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalRoundVictoriesOverEasyBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalRoundVictoriesOverMediumBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalRoundVictoriesOverHardBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutivePuzzleRace));
                case StatType.ConsecutiveRoundVictoriesOverEasyBotOrHarderPuzzleRace:
                    return (Get(StatType.TotalRoundVictoriesOverEasyBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalRoundVictoriesOverMediumBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalRoundVictoriesOverHardBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutivePuzzleRace));
                case StatType.ConsecutiveRoundVictoriesOverMediumBotOrHarderPuzzleRace:
                    return (Get(StatType.TotalRoundVictoriesOverMediumBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalRoundVictoriesOverHardBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutivePuzzleRace));
                case StatType.ConsecutiveRoundVictoriesOverHardBotOrHarderPuzzleRace:
                    return (Get(StatType.TotalRoundVictoriesOverHardBotConsecutivePuzzleRace) + 
                            Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutivePuzzleRace));
                case StatType.ConsecutiveRoundVictoriesOverAnyHumanPuzzleRace:
                    return (Get(StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutivePuzzleRace) + 
                            Get(StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutivePuzzleRace));
                // Tug of War version of the cumulative tier sums above, with the same five-to-two
                // tier pattern.
                case StatType.TotalMatchVictoriesOverBeginnerBotOrHarderTugOfWar:
                    return (Get(StatType.TotalMatchVictoriesOverBeginnerBotTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverEasyBotTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverMediumBotTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar));
                case StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar:
                    return (Get(StatType.TotalMatchVictoriesOverEasyBotTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverMediumBotTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar));
                case StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar:
                    return (Get(StatType.TotalMatchVictoriesOverMediumBotTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar));
                case StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar:
                    return (Get(StatType.TotalMatchVictoriesOverHardBotTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar));
                case StatType.TotalMatchVictoriesOverAnyHumanTugOfWar:
                    return (Get(StatType.TotalMatchVictoriesOverHigherRankedHumanTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverLowerRankedHumanTugOfWar));
                case StatType.TotalMatchVictoriesOverBeginnerBotOrHarderConsecutiveTugOfWar:
                    return (Get(StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverEasyBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar));
                case StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveTugOfWar:
                    return (Get(StatType.TotalMatchVictoriesOverEasyBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar));
                case StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar:
                    return (Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar));
                case StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar:
                    return (Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar));
                case StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar:
                    return (Get(StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveTugOfWar) + 
                            Get(StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveTugOfWar));
                case StatType.ConsecutiveRoundVictoriesOverBeginnerBotOrHarderTugOfWar:
                    return (Get(StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalRoundVictoriesOverEasyBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveTugOfWar));
                case StatType.ConsecutiveRoundVictoriesOverEasyBotOrHarderTugOfWar:
                    return (Get(StatType.TotalRoundVictoriesOverEasyBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveTugOfWar));
                case StatType.ConsecutiveRoundVictoriesOverMediumBotOrHarderTugOfWar:
                    return (Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveTugOfWar));
                case StatType.ConsecutiveRoundVictoriesOverHardBotOrHarderTugOfWar:
                    return (Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveTugOfWar) + 
                            Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveTugOfWar));
                case StatType.ConsecutiveRoundVictoriesOverAnyHumanTugOfWar:
                    return (Get(StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveTugOfWar) + 
                            Get(StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveTugOfWar));
                // Elimination version of the cumulative tier sums.
                case StatType.TotalMatchVictoriesOverBeginnerBotOrHarderElimination:
                    return (Get(StatType.TotalMatchVictoriesOverBeginnerBotElimination) + 
                            Get(StatType.TotalMatchVictoriesOverEasyBotElimination) + 
                            Get(StatType.TotalMatchVictoriesOverMediumBotElimination) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotElimination) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotElimination));
                case StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination:
                    return (Get(StatType.TotalMatchVictoriesOverEasyBotElimination) + 
                            Get(StatType.TotalMatchVictoriesOverMediumBotElimination) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotElimination) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotElimination));
                case StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination:
                    return (Get(StatType.TotalMatchVictoriesOverMediumBotElimination) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotElimination) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotElimination));
                case StatType.TotalMatchVictoriesOverHardBotOrHarderElimination:
                    return (Get(StatType.TotalMatchVictoriesOverHardBotElimination) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotElimination));
                case StatType.TotalMatchVictoriesOverAnyHumanElimination:
                    return (Get(StatType.TotalMatchVictoriesOverHigherRankedHumanElimination) + 
                            Get(StatType.TotalMatchVictoriesOverLowerRankedHumanElimination));
                case StatType.TotalMatchVictoriesOverBeginnerBotOrHarderConsecutiveElimination:
                    return (Get(StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveElimination) + 
                            Get(StatType.TotalMatchVictoriesOverEasyBotConsecutiveElimination) + 
                            Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveElimination) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveElimination) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveElimination));
                case StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveElimination:
                    return (Get(StatType.TotalMatchVictoriesOverEasyBotConsecutiveElimination) + 
                            Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveElimination) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveElimination) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveElimination));
                case StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveElimination:
                    return (Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveElimination) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveElimination) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveElimination));
                case StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveElimination:
                    return (Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveElimination) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveElimination));
                case StatType.TotalMatchVictoriesOverAnyHumanConsecutiveElimination:
                    return (Get(StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveElimination) + 
                            Get(StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveElimination));
                case StatType.ConsecutiveRoundVictoriesOverBeginnerBotOrHarderElimination:
                    return (Get(StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveElimination) + 
                            Get(StatType.TotalRoundVictoriesOverEasyBotConsecutiveElimination) + 
                            Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveElimination) + 
                            Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveElimination) + 
                            Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveElimination));
                case StatType.ConsecutiveRoundVictoriesOverEasyBotOrHarderElimination:
                    return (Get(StatType.TotalRoundVictoriesOverEasyBotConsecutiveElimination) + 
                            Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveElimination) + 
                            Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveElimination) + 
                            Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveElimination));
                case StatType.ConsecutiveRoundVictoriesOverMediumBotOrHarderElimination:
                    return (Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveElimination) + 
                            Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveElimination) + 
                            Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveElimination));
                case StatType.ConsecutiveRoundVictoriesOverHardBotOrHarderElimination:
                    return (Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveElimination) + 
                            Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveElimination));
                case StatType.ConsecutiveRoundVictoriesOverAnyHumanElimination:
                    return (Get(StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveElimination) + 
                            Get(StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveElimination));
                // Freeplay version of the cumulative tier sums.
                case StatType.TotalMatchVictoriesOverBeginnerBotOrHarderFreeplay:
                    return (Get(StatType.TotalMatchVictoriesOverBeginnerBotFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverEasyBotFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverMediumBotFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotFreeplay));
                case StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay:
                    return (Get(StatType.TotalMatchVictoriesOverEasyBotFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverMediumBotFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotFreeplay));
                case StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay:
                    return (Get(StatType.TotalMatchVictoriesOverMediumBotFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotFreeplay));
                case StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay:
                    return (Get(StatType.TotalMatchVictoriesOverHardBotFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotFreeplay));
                case StatType.TotalMatchVictoriesOverAnyHumanFreeplay:
                    return (Get(StatType.TotalMatchVictoriesOverHigherRankedHumanFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverLowerRankedHumanFreeplay));
                case StatType.TotalMatchVictoriesOverBeginnerBotOrHarderConsecutiveFreeplay:
                    return (Get(StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverEasyBotConsecutiveFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveFreeplay));
                case StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveFreeplay:
                    return (Get(StatType.TotalMatchVictoriesOverEasyBotConsecutiveFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveFreeplay));
                case StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveFreeplay:
                    return (Get(StatType.TotalMatchVictoriesOverMediumBotConsecutiveFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveFreeplay));
                case StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveFreeplay:
                    return (Get(StatType.TotalMatchVictoriesOverHardBotConsecutiveFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveFreeplay));
                case StatType.TotalMatchVictoriesOverAnyHumanConsecutiveFreeplay:
                    return (Get(StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveFreeplay) + 
                            Get(StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveFreeplay));
                case StatType.ConsecutiveRoundVictoriesOverBeginnerBotOrHarderFreeplay:
                    return (Get(StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveFreeplay) + 
                            Get(StatType.TotalRoundVictoriesOverEasyBotConsecutiveFreeplay) + 
                            Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveFreeplay) + 
                            Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveFreeplay) + 
                            Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveFreeplay));
                case StatType.ConsecutiveRoundVictoriesOverEasyBotOrHarderFreeplay:
                    return (Get(StatType.TotalRoundVictoriesOverEasyBotConsecutiveFreeplay) + 
                            Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveFreeplay) + 
                            Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveFreeplay) + 
                            Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveFreeplay));
                case StatType.ConsecutiveRoundVictoriesOverMediumBotOrHarderFreeplay:
                    return (Get(StatType.TotalRoundVictoriesOverMediumBotConsecutiveFreeplay) + 
                            Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveFreeplay) + 
                            Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveFreeplay));
                case StatType.ConsecutiveRoundVictoriesOverHardBotOrHarderFreeplay:
                    return (Get(StatType.TotalRoundVictoriesOverHardBotConsecutiveFreeplay) + 
                            Get(StatType.TotalRoundVictoriesOverNightmareBotConsecutiveFreeplay));
                case StatType.ConsecutiveRoundVictoriesOverAnyHumanFreeplay:
                    return (Get(StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveFreeplay) + 
                            Get(StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveFreeplay));
                // Adds Puzzle Race round victories to the story level and story practice puzzle
                // match victories; story infinipuzzle victories are not included.
                case StatType.TotalPuzzlesSolved:
                    return (Get(StatType.TotalRoundVictoriesPuzzleRace) +
                            Get(StatType.TotalMatchVictoriesStoryLevel) +
                            Get(StatType.TotalMatchVictoriesStoryPracticePuzzles));
                // Adds the reset totals of five puzzle categories.
                case StatType.TotalPuzzleResets:
                    return (Get(StatType.TotalResetsPuzzleRace) +
                            Get(StatType.TotalResetsStoryLevel) +
                            Get(StatType.TotalResetsStoryPracticePuzzles) +
                            Get(StatType.TotalResetsStoryInfinipuzzle) +
                            Get(StatType.TotalResetsTugOfWar));
                // Counts games differently per mode. Puzzle Race, Freeplay, Elimination and Tug of
                // War count wins plus losses through their derived totals. Marathon, Heartbeat and
                // Infinipuzzle count losses only, and the three story categories count victories
                // only.
                case StatType.TotalGamesPlayed:
                    return (Get(StatType.TotalGamesPuzzleRacePlayed) +
                            Get(StatType.TotalGamesFreeplayPlayed) +
                            Get(StatType.TotalGamesEliminationPlayed) +
                            Get(StatType.TotalGamesTugOfWarPlayed) +
                            Get(StatType.TotalMatchLossesMarathon) +
                            Get(StatType.TotalMatchLossesHeartbeat) +
                            Get(StatType.TotalMatchLossesInfinipuzzle) +
                            Get(StatType.TotalMatchVictoriesStoryPracticePuzzles) + 
                            Get(StatType.TotalMatchVictoriesStoryLevel) + 
                            Get(StatType.TotalMatchVictoriesStoryInfinipuzzle)); 
                // Rounds played for a mode are its round victories plus its round losses.
                case StatType.TotalRoundsPuzzleRacePlayed:
                    return (Get(StatType.TotalRoundVictoriesPuzzleRace) +
                            Get(StatType.TotalRoundLossesPuzzleRace));
                case StatType.TotalRoundsEliminationPlayed:
                    return (Get(StatType.TotalRoundVictoriesElimination) +
                            Get(StatType.TotalRoundLossesElimination));
                case StatType.TotalRoundsFreeplayPlayed:
                    return (Get(StatType.TotalRoundVictoriesFreeplay) + 
                            Get(StatType.TotalRoundLossesFreeplay));
                case StatType.TotalRoundsTugOfWarPlayed:
                    return (Get(StatType.TotalRoundVictoriesTugOfWar) + 
                            Get(StatType.TotalRoundLossesTugOfWar));
                // Games played for a mode are its match victories plus its match losses; the
                // per-opponent draw counters are not added.
                case StatType.TotalGamesPuzzleRacePlayed:
                    return (Get(StatType.TotalMatchVictoriesPuzzleRace) +
                            Get(StatType.TotalMatchLossesPuzzleRace));
                case StatType.TotalGamesEliminationPlayed:
                    return (Get(StatType.TotalMatchVictoriesElimination) +
                            Get(StatType.TotalMatchLossesElimination));
                case StatType.TotalGamesFreeplayPlayed:
                    return (Get(StatType.TotalMatchVictoriesFreeplay) + 
                            Get(StatType.TotalMatchLossesFreeplay));
                case StatType.TotalGamesTugOfWarPlayed:
                    return (Get(StatType.TotalMatchVictoriesTugOfWar) + 
                            Get(StatType.TotalMatchLossesTugOfWar));
                case StatType.TotalRoundsPlayed:
					// this will include single player freeplay, but will not include PuzzleRace, M2M, NOR, EOR
                    return (Get(StatType.TotalRoundsPuzzleRacePlayed) +
                            Get(StatType.TotalRoundsFreeplayPlayed) +
                            Get(StatType.TotalRoundsEliminationPlayed) +
                            Get(StatType.TotalRoundsTugOfWarPlayed) + 
                            Get(StatType.TotalMatchLossesMarathon) +
                            Get(StatType.TotalMatchLossesHeartbeat) +
                            Get(StatType.TotalMatchLossesInfinipuzzle) +
                            Get(StatType.TotalMatchVictoriesStoryPracticePuzzles) + 
                            Get(StatType.TotalMatchVictoriesStoryLevel) + 
                            Get(StatType.TotalMatchVictoriesStoryInfinipuzzle)); 
                // Adds time from nine sources, one of which is the derived story total that itself
                // adds 36 per-world stats. HasPlayed() tests this total against zero.
                case StatType.TotalPlayTimeInSeconds:
                    return (Get(StatType.SecondsElapsedSinceFirstBlockShotInHeartbeat) +
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInInfinipuzzle) +
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInMarathon) +
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInPracticePuzzle) +
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryMode) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInPuzzleRace) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInFreeplay) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInElimination) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar));
                // Adds the block-smash counters of eleven mode categories.
                case StatType.TotalBlocksSmashed:
                    return (Get(StatType.HeartbeatBlockSmashed) + 
                            Get(StatType.InfinipuzzleBlockSmashed) + 
                            Get(StatType.MarathonBlockSmashed) + 
                            Get(StatType.PracticePuzzleBlockSmashed) + 
                            Get(StatType.StoryModePuzzleBlockSmashed) + 
                            Get(StatType.StoryModeInfinipuzzleBlockSmashed) +
                            Get(StatType.StoryModeBossBattleBlockSmashed) + 
                            Get(StatType.PuzzleRaceBlockSmashed) + 
                            Get(StatType.FreeplayBlockSmashed) + 
                            Get(StatType.EliminationBlockSmashed) + 
							Get(StatType.TugOfWarBlockSmashed));
                // This case and the seven after it return 0 when the total is 0 or negative rather
                // than dividing by zero. They give the percentage of victories; the division is on
                // ints, so any remainder is dropped.
                case StatType.PuzzleRaceRoundWinPercentage:
                    int totalPuzzleRaceRounds = Get(StatType.TotalRoundsPuzzleRacePlayed);
                    if (totalPuzzleRaceRounds <= 0)
                        return 0;

                    // Example: 7 wins from 9 rounds give 700 / 9 = 77. Multiplying by 100 before
                    // dividing keeps the percentage; dividing first would give 0 for anything
                    // short of a perfect record.
                    return Get(StatType.TotalRoundVictoriesPuzzleRace) * 100 / totalPuzzleRaceRounds;
                case StatType.PuzzleRaceGameWinPercentage:
                    int totalPuzzleRaceGames = Get(StatType.TotalGamesPuzzleRacePlayed);
                    if (totalPuzzleRaceGames <= 0)
                        return 0;

                    return Get(StatType.TotalMatchVictoriesPuzzleRace) * 100 / totalPuzzleRaceGames;
                case StatType.EliminationRoundWinPercentage:
                    int totalEliminationRounds = Get(StatType.TotalRoundsEliminationPlayed);
                    if (totalEliminationRounds <= 0)
                        return 0;

                    return Get(StatType.TotalRoundVictoriesElimination) * 100 / totalEliminationRounds;
                case StatType.EliminationGameWinPercentage:
                    int totalEliminationGames = Get(StatType.TotalGamesEliminationPlayed);
                    if (totalEliminationGames <= 0)
                        return 0;

                    return Get(StatType.TotalMatchVictoriesElimination) * 100 / totalEliminationGames;
                case StatType.FreeplayRoundWinPercentage:
                    int totalFreeplayRounds = Get(StatType.TotalRoundsFreeplayPlayed);
                    if (totalFreeplayRounds <= 0)
                        return 0;

                    return Get(StatType.TotalRoundVictoriesFreeplay) * 100 / totalFreeplayRounds;
                case StatType.FreeplayGameWinPercentage:
                    int totalFreeplayGames = Get(StatType.TotalGamesFreeplayPlayed);
                    if (totalFreeplayGames <= 0)
                        return 0;

                    return Get(StatType.TotalMatchVictoriesFreeplay) * 100 / totalFreeplayGames;
                case StatType.TugOfWarRoundWinPercentage:
                    int totalTugOfWarRounds = Get(StatType.TotalRoundsTugOfWarPlayed);
                    if (totalTugOfWarRounds <= 0)
                        return 0;

                    return Get(StatType.TotalRoundVictoriesTugOfWar) * 100 / totalTugOfWarRounds;
                case StatType.TugOfWarGameWinPercentage:
                    int totalTugOfWarGames = Get(StatType.TotalGamesTugOfWarPlayed);
                    if (totalTugOfWarGames <= 0)
                        return 0;

                    return Get(StatType.TotalMatchVictoriesTugOfWar) * 100 / totalTugOfWarGames;
                // Each world's average divides that world's story puzzle time by the number of
                // levels counted as cleared in it; see GetAverageForWorld.
                case StatType.AverageTimePerPuzzleWorld1:
                    return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, 1);
                case StatType.AverageTimePerPuzzleWorld2:
                    return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, 2);
                case StatType.AverageTimePerPuzzleWorld3:
                    return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3, 3);
                case StatType.AverageTimePerPuzzleWorld4:
                    return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4, 4);
                case StatType.AverageTimePerPuzzleWorld5:
                    return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5, 5);
                case StatType.AverageTimePerPuzzleWorld6:
                    return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6, 6);
                case StatType.AverageTimePerPuzzleWorld7:
                    return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7, 7);
                case StatType.AverageTimePerPuzzleWorld8:
                    return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8, 8);
                case StatType.AverageTimePerPuzzleWorld9:
                    return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9, 9);
                case StatType.AverageTimePerPuzzleWorld10:
                    return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10, 10);
                case StatType.AverageTimePerPuzzleWorld11:
                    return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11, 11);
                case StatType.AverageTimePerPuzzleWorld12:
                    return GetAverageForWorld(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, 12);
                // Adds 36 per-world times: twelve puzzle, twelve infinipuzzle and twelve boss
                // battle stats.
                case StatType.SecondsElapsedSinceFirstBlockShotInStoryMode:
                    return (Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1) +
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12) + 
                            
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld1) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld2) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld3) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld4) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld5) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld6) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld7) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld8) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld9) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld10) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld11) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld12) + 
                            
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld1) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld2) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld3) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld4) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld5) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld6) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld7) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld8) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld9) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld10) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld11) + 
                            Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld12));
                // Adds the reset counters of all twelve story puzzle worlds.
                case StatType.TotalResetsBeforeSolvingInStoryModePuzzle:
                    return (Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1) +
                            Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2) + 
                            Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld3) + 
                            Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld4) + 
                            Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld5) + 
                            Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld6) + 
                            Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld7) + 
                            Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld8) + 
                            Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld9) + 
                            Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld10) + 
                            Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld11) + 
                            Get(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12));

                // Adds the counters for handicap levels 1 to 3, so it counts plays at any of them.
                // The 2or3 case below leaves out level 1.
                case StatType.ConsecutiveRoundPlaysUsingHandicapLevel1or2or3:
                    return (Get(StatType.ConsecutiveRoundPlaysUsingHandicapLevel1) + 
                            Get(StatType.ConsecutiveRoundPlaysUsingHandicapLevel2) + 
                            Get(StatType.ConsecutiveRoundPlaysUsingHandicapLevel3));
                case StatType.ConsecutiveRoundPlaysUsingHandicapLevel2or3:
                    return (Get(StatType.ConsecutiveRoundPlaysUsingHandicapLevel2) + 
                            Get(StatType.ConsecutiveRoundPlaysUsingHandicapLevel3));
                case StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3:
                    return (Get(StatType.ConsecutiveMatchPlaysUsingHandicapLevel1) + 
                            Get(StatType.ConsecutiveMatchPlaysUsingHandicapLevel2) + 
                            Get(StatType.ConsecutiveMatchPlaysUsingHandicapLevel3));
                case StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3:
                    return (Get(StatType.ConsecutiveMatchPlaysUsingHandicapLevel2) + 
                            Get(StatType.ConsecutiveMatchPlaysUsingHandicapLevel3));
                // Matches made divided by misses plus losses, using int division. Example: 50
                // matches, 3 misses and 2 losses give 10. A zero denominator returns 0 instead of
                // throwing DivideByZeroException.
                case StatType.HeartbeatAverageStreak:
                    int heartbeatMissed = Get(StatType.HeartbeatMatchMissed);
                    int heartbeatLosses = Get(StatType.TotalMatchLossesHeartbeat);
                    if (heartbeatMissed + heartbeatLosses == 0)
                        return 0;

                    return Get(StatType.HeartbeatMatchMade)/(heartbeatMissed + heartbeatLosses);
                // Same formula as Heartbeat, using the Marathon counters.
                case StatType.MarathonAverageStreak:
                    int marathonMissed = Get(StatType.MarathonMatchMissed);
                    int marathonLosses = Get(StatType.TotalMatchLossesMarathon);
                    if (marathonMissed + marathonLosses == 0)
                        return 0;

                    return Get(StatType.MarathonMatchMade) / (marathonMissed + marathonLosses);
                // Freeplay and Elimination divide by misses plus rounds played, instead of misses
                // plus losses.
                case StatType.FreeplayAverageStreak:
                    int freeMissed = Get(StatType.FreeplayMatchMissed);
                    int freePlayed = Get(StatType.TotalRoundsFreeplayPlayed);
                    if (freeMissed + freePlayed == 0)
                        return 0;

                    return Get(StatType.FreeplayMatchMade) / (freeMissed + freePlayed);
                case StatType.EliminationAverageStreak:
                    int elimMissed = Get(StatType.EliminationMatchMissed);
                    int elimPlayed = Get(StatType.TotalRoundsEliminationPlayed);
                    if (elimMissed + elimPlayed == 0)
                        return 0;

                    return Get(StatType.EliminationMatchMade) / (elimMissed + elimPlayed);
                // Buckets play time by mode. The index of the largest bucket is mapped to a
                // ModeType and returned as that enum's int value.
                case StatType.FavoriteMode:
                    int[] allModes = new int[8];
                    // These bucket indexes must line up with the switch on numMaxModes below:
                    // index 0 becomes Heartbeat and index 7 becomes PracticePuzzle.
                    allModes[0] = Get(StatType.SecondsElapsedSinceFirstBlockShotInHeartbeat);
                    allModes[1] = Get(StatType.SecondsElapsedSinceFirstBlockShotInMarathon);
                    allModes[2] = Get(StatType.SecondsElapsedSinceFirstBlockShotInInfinipuzzle);
                    allModes[3] = Get(StatType.SecondsElapsedSinceFirstBlockShotInPuzzleRace);
                    allModes[4] = Get(StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar);
                    // Freeplay and Elimination time share one bucket, which is reported as
                    // ModeType.Freeplay.
                    allModes[5] = Get(StatType.SecondsElapsedSinceFirstBlockShotInFreeplay) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInElimination);
                    // All 36 story world times form one bucket, which is reported as
                    // ModeType.StandardStoryPuzzle.
                    allModes[6] = (Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1) +
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12) + 
                                    
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld1) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld2) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld3) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld4) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld5) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld6) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld7) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld8) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld9) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld10) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld11) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld12) + 
                                    
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld1) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld2) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld3) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld4) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld5) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld6) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld7) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld8) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld9) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld10) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld11) + 
                                    Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld12));
                    allModes[7] = Get(StatType.SecondsElapsedSinceFirstBlockShotInPracticePuzzle);
                    
                    // maxTime starts at 0 and the test is strict, so a bucket must exceed 0 to be
                    // chosen and on a tie the earlier bucket wins. Example: Marathon 300 and
                    // Puzzle Race 300 give Marathon.
                    int maxTime = 0;
                    // Stays -1 until some bucket exceeds maxTime, and in that case it becomes the
                    // 'no favorite' result.
                    int numMaxModes = -1;

                    // get the maximum amount of time spent in all modes
                    // If call GetCompleteStat, possible stackoverflow when we ask for FavoriteMode
                    // that means FavoriteMode timePlayed data has never been set, so it says 0 and we say 0
					// do all work locally
                    for (int i = 0; i < allModes.Length; ++i)
                    {
                        if (maxTime < allModes[i])
                        {
                            maxTime = allModes[i];
                            numMaxModes = i;
                        }
                    }

                    // When every bucket is 0, numMaxModes is still -1 and the default branch
                    // returns -1. Through Get, that falls back to FavoriteMode's stored slot.
                    switch (numMaxModes)
                    {
                        case 0:
                            return (int)ModeType.Heartbeat;
                        case 1:
                            return (int)ModeType.Marathon;
                        case 2:
                            return (int)ModeType.InfinitePuzzle;
                        case 3:
                            return (int)ModeType.PuzzleRace;
                        case 4:
                            return (int)ModeType.TugOfWar;
                        case 5:
                            return (int)ModeType.Freeplay;
                        case 6:
                            return (int)ModeType.StandardStoryPuzzle;
                        case 7:
                            return (int)ModeType.PracticePuzzle;
                        default:
                            return -1;
                    }
                // Adds the wildcard-smash counters of four modes.
                case StatType.TotalWildcardsSmashed:
                    return Get(StatType.MarathonWildcardSmashed) + Get(StatType.HeartbeatWildcardSmashed) + Get(StatType.FreeplayWildcardSmashed) + Get(StatType.EliminationWildcardSmashed);
                // Both helpers return -1 when no world qualifies. When these stats are read
                // through Get's computed path, a -1 falls back to the stat's stored slot.
                case StatType.EasiestOverallPuzzle:
                    return GetEasiestLevel(); 
                case StatType.HardestOverallPuzzle:
                    return GetHardestLevel();
                case StatType.OverallAverageTimePerPuzzle:
                    // Calls the per-world helper for worlds 1 to 12; each call reads the same
                    // furthest-level stat.
                    int numLevelsCleared = CalculateNumberOfLevelsClearedInWorld(1) + 
                                           CalculateNumberOfLevelsClearedInWorld(2) +
                                           CalculateNumberOfLevelsClearedInWorld(3) +
                                           CalculateNumberOfLevelsClearedInWorld(4) +
                                           CalculateNumberOfLevelsClearedInWorld(5) +
                                           CalculateNumberOfLevelsClearedInWorld(6) +
                                           CalculateNumberOfLevelsClearedInWorld(7) +
                                           CalculateNumberOfLevelsClearedInWorld(8) +
                                           CalculateNumberOfLevelsClearedInWorld(9) +
                                           CalculateNumberOfLevelsClearedInWorld(10) +
                                           CalculateNumberOfLevelsClearedInWorld(11) + 
                                           CalculateNumberOfLevelsClearedInWorld(12);
                    // Uses story puzzle time only; infinipuzzle and boss battle times are not part
                    // of this average.
                    int totalSeconds = (Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1) +
                                        Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2) +
                                        Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3) +
                                        Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4) +
                                        Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5) +
                                        Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6) +
                                        Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7) +
                                        Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8) +
                                        Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9) +
                                        Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10) +
                                        Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11) +
                                        Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12));

                    // No cleared levels, which includes a profile whose furthest level is 0,
                    // returns 0 instead of dividing by zero.
                    if (numLevelsCleared <= 0)
                        return 0;

                    // Example: a furthest level of 305 counts 27 for worlds 1 and 2, 6 for world 3
                    // and 0 after that, which is 60 levels; 1200 seconds of puzzle time then give
                    // an average of 20.
                    return totalSeconds/numLevelsCleared;
                case StatType.AverageTimePerPuzzlePuzzleRace:
                    int numGames = Get(StatType.TotalRoundsPuzzleRacePlayed);
                    if (numGames <= 0)
                        return 0;

                    // Puzzle Race seconds divided by rounds played (round wins plus round losses),
                    // with the remainder dropped.
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInPuzzleRace)/numGames;
                // Each of these helpers picks one of eleven modifiers and returns its
                // ConfigurationModifier value as an int, or ConfigurationModifier.None when no
                // counter is above 0.
                case StatType.PuzzleRaceFavoriteModifier:
                    return GetPuzzleRaceFavoriteModifier();
                case StatType.PuzzleRaceBestModifier:
                    return GetPuzzleRaceBestModifier();
                case StatType.PuzzleRaceWorstModifier:
                    return GetPuzzleRaceWorstModifier();
                case StatType.InfinipuzzleFavoriteModifier:
                    return GetInfinipuzzleFavoriteModifier();
                case StatType.InfinipuzzleBestModifier:
                    return GetInfinipuzzleBestModifier();
                // The Battle cases combine the Elimination and Freeplay figures.
                case StatType.SecondsElapsedSinceFirstBlockShotInBattle:
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInElimination) +
                           Get(StatType.SecondsElapsedSinceFirstBlockShotInFreeplay);
                case StatType.TotalGamesBattlePlayed:
                    return Get(StatType.TotalGamesEliminationPlayed) + Get(StatType.TotalGamesFreeplayPlayed);
                case StatType.BattleGameWinPercentage:
                    {
                        // Games come from the derived Elimination and Freeplay totals, each of
                        // which is wins plus losses.
                        int totalGamesBattle = Get(StatType.TotalGamesEliminationPlayed) + Get(StatType.TotalGamesFreeplayPlayed);
                        int totalVictoriesBattle = Get(StatType.TotalMatchVictoriesElimination) + Get(StatType.TotalMatchVictoriesFreeplay);

                        if (totalGamesBattle <= 0)
                            return 0;

                        // Example: 3 Elimination wins and 2 Freeplay wins out of 10 games in total
                        // give 50.
                        return totalVictoriesBattle * 100 / totalGamesBattle;
                    }
                case StatType.BattleBlockSmashed:
                    return Get(StatType.EliminationBlockSmashed) + Get(StatType.FreeplayBlockSmashed);
                case StatType.BattleWildcardsSmashed:
                    return Get(StatType.EliminationWildcardSmashed) + Get(StatType.FreeplayWildcardSmashed);
                case StatType.BattleMatchMade:
                    return Get(StatType.EliminationMatchMade) + Get(StatType.FreeplayMatchMade);
                case StatType.BattleMatchMissed:
                    return Get(StatType.EliminationMatchMissed) + Get(StatType.FreeplayMatchMissed);
                case StatType.BestBattleTripletStreak:
                    // Larger of the two mode bests, not their sum.
                    return Math.Max(Get(StatType.BestEliminationTripletStreak), Get(StatType.BestFreeplayTripletStreak));
                case StatType.BattleAverageStreak:
                    {
                        int totalMatchMissedBattle = Get(StatType.EliminationMatchMissed) + Get(StatType.FreeplayMatchMissed);
                        // The denominator adds Elimination rounds to Freeplay games, together with
                        // both modes' misses.
                        int totalEliminationAndFreeplayPlayed = Get(StatType.TotalRoundsEliminationPlayed) + Get(StatType.TotalGamesFreeplayPlayed);

                        if (totalMatchMissedBattle + totalEliminationAndFreeplayPlayed == 0)
                            return 0;

                        int totalBattleMatchMade = Get(StatType.EliminationMatchMade) + Get(StatType.FreeplayMatchMade);
                        return totalBattleMatchMade / (totalMatchMissedBattle + totalEliminationAndFreeplayPlayed);
                    }
                case StatType.BattleBlocksPerSecond:
                    {
                        int totalBattleBlockSmashed = Get(StatType.BattleBlockSmashed);
                        int totalSecondsElapsedBattle = Get(StatType.SecondsElapsedSinceFirstBlockShotInBattle);

                        if (totalSecondsElapsedBattle <= 0)
                            return 0;

                        // Int division, so fewer blocks than seconds gives 0. Example: 250 blocks
                        // in 100 seconds gives 2.
                        return totalBattleBlockSmashed / totalSecondsElapsedBattle;
                    }
                case StatType.AverageSecondsPerSegmentTugOfWar:
                    {
                        int totalSegmentsCleared = Get(StatType.TotalTugOfWarSegmentsCleared);
                        int totalSecondsElapsed = Get(StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar);
                        if (totalSegmentsCleared <= 0)
                            return 0;

                        // Tug of War seconds per cleared segment, with the remainder dropped; 0
                        // when no segment has been cleared.
                        return totalSecondsElapsed / totalSegmentsCleared;
                    }
                case StatType.AverageDecisecondsElapsedSinceFirstBlockShotInTugOfWar:
                    {
                        int totalGamesTugOfWar = Get(StatType.TotalGamesTugOfWarPlayed);
                        // The multiplication is done on int and then converted to float for the
                        // division.
                        float totalSecondsElapsedTugOfWarInDeciseconds = Get(StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar)*10;
                        if (totalGamesTugOfWar <= 0)
                            return 0;


                        // Example: 95 seconds over 4 games gives 950 / 4 = 237.5, which the cast
                        // truncates to 237.
                        return (int)(totalSecondsElapsedTugOfWarInDeciseconds/totalGamesTugOfWar);
                    }
                case StatType.CurrentPracticePuzzleDifficulty:
                    // Reads DifficultyIndex from PracticePuzzleDifficultySelectionMenu rather than
                    // any slot in this tracker.
                    return PracticePuzzleDifficultySelectionMenu.DifficultyIndex;
            }

            // Tells Get that no case exists, and Get then returns the stored slot. A case whose
            // real result is -1 cannot be told apart from this.
            return -1;
        }

        #endregion

        #region Methods

        #region Regular Methods

        /// <summary>
        /// Returns a stat's value, sending computed stats through GetComplexStat. A case added
        /// there is only reached from here when the stat is in the FirstComplexStat range, equals
        /// FavoriteMode, or lies between AverageTimePerPuzzleWorld1 and WildcardTripletsInRound2.
        /// Any other stat reads its slot even if GetComplexStat has a case for it.
        /// </summary>
        public int Get(StatType stat)
        {
            bool isComplexStat = false;

            int statInt = (int)stat;
            isComplexStat = statInt >= FirstComplexStat && statInt <= LastComplexStat;


            // This second range compares enum values, so any members placed between
            // AverageTimePerPuzzleWorld1 and WildcardTripletsInRound2 in the enum join the
            // computed path as well.
            if (stat == StatType.FavoriteMode || (stat >= StatType.AverageTimePerPuzzleWorld1 && stat <= StatType.WildcardTripletsInRound2))
                isComplexStat = true;

            if (isComplexStat)
            {
                // A computed result of exactly -1 is treated as "not handled", and the stored slot
                // is returned instead. This includes FavoriteMode when no mode has any recorded
                // time, and any computed stat with no case in GetComplexStat.
                int complexStat = GetComplexStat(stat);
                if (complexStat != -1)
                    return complexStat;
            }

            // The stored slot. For a computed stat this is the slot that Set, Add and Increment
            // write, and it is returned only when the computation gives -1.
            return stats[statInt];
        }


        /// <summary>
        /// Returns the value and its delta from the baseline, and reports whether the stat has
        /// moved off its seed. Example: an untouched EasiestWorld1PuzzleAttempts returns false;
        /// after TrySetMin to 4 it returns true, with a delta of 4 minus int.MaxValue because
        /// TrySetMin leaves the baseline at its seed.
        /// </summary>
        public bool TryGet(StatType stat, out int value, out int delta)
        {
            value = Get(stat);
            // The baseline is read raw, so for a computed stat the delta compares the computed
            // value with the stored baseline.
            delta = value - startingValues[(int)stat];
			bool lowerIsBetter = false;
			for (int i = 0; i < LowerIsBetterStats.Length; ++i)
			{
				if (stat == LowerIsBetterStats[i])
				{
					lowerIsBetter = true;
					break;
				}
			}

			// Lower-is-better stats count as set once they drop below their int.MaxValue seed. Any
			// other stat counts as set only above 0, so a negative value also returns false.
			if (lowerIsBetter)
				return value < int.MaxValue;
			else
				return value > 0;
		}


        /// <summary>
        /// Overwrites the value and the baseline together, so the stat's delta becomes zero. Use
        /// Add or the TrySet methods to change a value while keeping the change as delta. After the
        /// write it clears achievements outside a merge, refreshes the active challenges keyed to
        /// the stat, and reports the change.
        /// </summary>
        public void Set(StatType stat, int value)
        {
            // Writing both arrays is what separates Set from Add. For a stored stat, GetDelta
            // returns zero right after this.
            stats[(int)stat] = value;
			startingValues[(int)stat] = value;

	        // Skipped during a merge, so merged values do not clear achievements.
	        if (!IsMerging)
	        {
		        // try to clear the achievement status based on the change
		        AchievementTracker.TryClearAchievement(this, stat);
	        }

            // Runs even during a merge, unlike the achievement and event steps. Each incomplete
            // challenge whose StartingStat is this stat calls CalculateStartingValue after the
            // write above.
            for (int i = 0; i < Profile.Challenges.ActiveChallenges.Length; ++i)
            {
                // all Undefined Stats are zero and so...
                if (stat == 0)
                    continue;

                var activeStat = Profile.Challenges.ActiveChallenges[i];

                // as long as is not null, the challenge is in progress
                if (activeStat != null && !activeStat.HasBeenCompleted)
                {
                    // so we shouldn't have to worry about we don't go up to 750, we just bump it to 701 and refetch the new stat
                    // when we create a challenge for 25 because we aren't at max challenges, we set the original number
                    // when we call override partial challenges, the stat shot down and we update the value again to reflect decrement
                    if (activeStat.StartingStat == stat)
                        activeStat.CalculateStartingValue(activeStat, Profile);
                }
            }

            // Raised last, after the arrays and challenges have been updated, so handlers that
            // read the stat see the new value.
            OnStatIncremented(stat);
        }

        /// <summary>
        /// Change since the baseline. Example: after Set(stat, 10) and Add(stat, 3) the delta is 3.
        /// For a computed stat the current side of the subtraction is the computed value, not the
        /// slot.
        /// </summary>
        public int GetDelta(StatType stat)
        {
            return Get(stat) - startingValues[(int)stat];
        }

        /// <summary>
        /// Leaves the value alone and moves the baseline so that GetDelta returns delta. Example: a
        /// value of 20 and a delta of 5 put the baseline at 15. Raises no event and clears no
        /// achievement.
        /// </summary>
        public void SetDelta(StatType stat, int delta)
        {
            startingValues[(int)stat] = Get(stat) - delta;
        }


        /// <summary>
        /// Writes only when value is strictly lower than the current one, and reports whether it
        /// wrote. The baseline stays where it is, so the drop counts as delta. Unlike Set, it does
        /// not refresh challenges. Example: current 7 and value 5 write 5 and return true; value 7
        /// returns false.
        /// </summary>
        public bool TrySetMin(StatType stat, int value)
        {
            // Compared through Get, so for a computed stat the test uses the computed value while
            // the write goes to the stored slot.
            if (Get(stat) > value)
            {
                // Only the value moves. Example: with value and baseline both at 7, writing 5
                // leaves a delta of -2.
                stats[(int)stat] = value;
	            if (!IsMerging)
	            {
		            // try to clear the achievement status based on the change
		            AchievementTracker.TryClearAchievement(this, stat);
	            }
                OnStatIncremented(stat);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes only when value is strictly higher than the current one, and reports whether it
        /// wrote. Like TrySetMin, it keeps the baseline, so the rise counts as positive delta, and
        /// it does not refresh challenges.
        /// </summary>
        public bool TrySetMax(StatType stat, int value)
        {
            if (Get(stat) < value)
            {
                stats[(int)stat] = value;
	            if (!IsMerging)
	            {
		            // try to clear the achievement status based on the change
		            AchievementTracker.TryClearAchievement(this, stat);
	            }
                OnStatIncremented(stat);
                return true;
            }

            return false;
        }


        /// <summary>
        /// Adds amount to the current value read through Get and stores the result without moving
        /// the baseline, so the amounts build up in the delta. Negative amounts lower the value.
        /// The event here is raised before achievements are cleared, the reverse of the order in
        /// Set and the TrySet methods.
        /// </summary>
        public void Add(StatType stat, int amount)
        {
            // A zero amount returns before any event or achievement check.
            if (amount == 0)
                return;

            int statValue = Get(stat) + amount;
            stats[(int)stat] = statValue;

            OnStatIncremented(stat);

	        if (!IsMerging)
	        {
		        // try to clear the achievement status based on the change
		        AchievementTracker.TryClearAchievement(this, stat);
	        }
        }

        /// <summary>
        /// Adds one to each listed stat in turn and raises the event for each. A stat listed twice
        /// is incremented twice. The raw slot is incremented, so for a computed stat the slot
        /// changes while Get may keep returning the computed value.
        /// </summary>
        public void Increment(params StatType[] statsToIncrement)
        {
            for(int i = 0; i < statsToIncrement.Length; ++i)
            {
                StatType stat = statsToIncrement[i];
                // StatType.Null entries are skipped before any write or event.
                if (stat == StatType.Null)
                    continue;

                stats[(int)stat]++;

                // Raised before the running best is updated below, so a handler that reads the
                // best slot during this event still sees its old value.
                OnStatIncremented(stat);

                // This is how we track the high score in a wave
                switch (stat)
                {
                    // Only these three score stats update their best during play; the other round
                    // bests wait for RecordBestInRound.
                    case StatType.HeartbeatScoreInRound:
                    case StatType.MarathonScoreInRound:
                    case StatType.InfinipuzzleScoreInRound:
                        // The best-of slot for a running round score is taken to sit exactly
                        // RoundStats.Length enum values after the score itself. RecordBestInRound
                        // uses the same offset. RoundStats has 35 entries, so HeartbeatScoreInRound
                        // is paired with the stat whose enum value is 35 higher. Adding, removing or
                        // reordering anything in RoundStats moves that pairing for every round stat
                        // at once.
                        TrySetMax(stat + RoundStats.Length, Get(stat));
                        break;
                }

				if (!IsMerging)
				{
					// try to clear the achievement status based on the change
					AchievementTracker.TryClearAchievement(this, stat);
				}
            }
        }
        #endregion Regular Methods = Adders/Removers

        #region Special Methods (Loaders, Savers, Resetters, etc.)
        /// <summary>
        /// Returns each listed stat to its seed in both arrays, so its delta becomes zero, and
        /// skips StatType.Null. Before a running triplet streak is zeroed, its best counterpart is
        /// raised to it. The reset itself raises no StatIncremented and clears no achievement; only
        /// the TrySetMax calls can raise events.
        /// </summary>
        public void Reset(params StatType[] statsToReset)
        {
            for (int i = 0; i < statsToReset.Length; ++i)
            {
                StatType stat = statsToReset[i];
                if (stat == StatType.Null)
                    continue;

                // Must run before the switch below zeroes the streak, or the current streak would
                // be lost. Example: HeartbeatTripletStreak at 8 with BestHeartbeatTripletStreak at
                // 5 raises the best to 8.
                if (stat == StatType.HeartbeatTripletStreak)
                    TrySetMax(StatType.BestHeartbeatTripletStreak, Get(StatType.HeartbeatTripletStreak));

                else if (stat == StatType.FreeplayTripletStreak)
                    TrySetMax(StatType.BestFreeplayTripletStreak, Get(StatType.FreeplayTripletStreak));

                else if (stat == StatType.MarathonTripletStreak)
                    TrySetMax(StatType.BestMarathonTripletStreak, Get(StatType.MarathonTripletStreak));

                else if (stat == StatType.EliminationTripletStreak)
                    TrySetMax(StatType.BestEliminationTripletStreak, Get(StatType.EliminationTripletStreak));

                else if (stat == StatType.HeartbeatTripletStreakBeforeMismatch)
                    TrySetMax(StatType.BestHeartbeatTripletStreakBeforeMismatch, Get(StatType.HeartbeatTripletStreakBeforeMismatch));

                else if (stat == StatType.MarathonTripletStreakBeforeMismatch)
                    TrySetMax(StatType.BestMarathonTripletStreakBeforeMismatch, Get(StatType.MarathonTripletStreakBeforeMismatch));

                // The listed stats return to int.MaxValue; any stat not listed returns to 0.
                switch (stat)
                {
                    case StatType.FastestTimeToCompletePuzzleInSession:
                    case StatType.FirstRoundWonInSession:
                    case StatType.PlaceInSession:
                        // bugfix fix - I changed PlaceInSession to be set directly. Used to be incremental which was wrong.
                    case StatType.DateWorld1Started:
                    case StatType.DateWorld2Started:
                    case StatType.DateWorld3Started:
                    case StatType.DateWorld4Started:
                    case StatType.DateWorld5Started:
                    case StatType.DateWorld6Started:
                    case StatType.DateWorld7Started:
                    case StatType.DateWorld8Started:
                    case StatType.DateWorld9Started:
                    case StatType.DateWorld10Started:
                    case StatType.DateWorld11Started:
                    case StatType.DateWorld12Started:
                    case StatType.DateWorld1Completed:
                    case StatType.DateWorld2Completed:
                    case StatType.DateWorld3Completed:
                    case StatType.DateWorld4Completed:
                    case StatType.DateWorld5Completed:
                    case StatType.DateWorld6Completed:
                    case StatType.DateWorld7Completed:
                    case StatType.DateWorld8Completed:
                    case StatType.DateWorld9Completed:
                    case StatType.DateWorld10Completed:
                    case StatType.DateWorld11Completed:
                    case StatType.DateWorld12Completed:
                    case StatType.EasiestWorld1PuzzleAttempts:
                    case StatType.EasiestWorld2PuzzleAttempts:
                    case StatType.EasiestWorld3PuzzleAttempts:
                    case StatType.EasiestWorld4PuzzleAttempts:
                    case StatType.EasiestWorld5PuzzleAttempts:
                    case StatType.EasiestWorld6PuzzleAttempts:
                    case StatType.EasiestWorld7PuzzleAttempts:
                    case StatType.EasiestWorld8PuzzleAttempts:
                    case StatType.EasiestWorld9PuzzleAttempts:
                    case StatType.EasiestWorld10PuzzleAttempts:
                    case StatType.EasiestWorld11PuzzleAttempts:
                    case StatType.EasiestWorld12PuzzleAttempts:
                    case StatType.ShortestDecisecondsElapsedSinceFirstBlockShotInTugOfWar:
                        // these are set to MaxValue as long as they are not used yet, we don't want them to appear as zero though
                        stats[(int)stat] = int.MaxValue;
                        // The baseline is reseeded together with the value, so the delta is zero
                        // rather than a difference from int.MaxValue.
                        startingValues[(int)stat] = int.MaxValue;
                        break;
                    default:
                        // Both arrays are zeroed, which leaves the delta at zero.
                        stats[(int)stat] = 0;
                        startingValues[(int)stat] = 0;
                        break;
                }
            }


            // try to do this for all reset stats, just make sure we do it after the reset
            // we don't evaluate what happens if we've got multiple stats to reset because of a bug introduced in the original A&B build - only the first stat would properly reset ever...
            for (int i = 0; i < statsToReset.Length; ++i)
            {
                // Runs only after every listed stat has been reset, so a challenge reads the new
                // values. A challenge keyed to a stat that appears more than once in the list
                // recomputes once per appearance.
                if (statsToReset[i] == StatType.Null)
                    continue;

                // it could be another stat you cared about for your challenge, so lets take care of that
                for (int j = 0; j < Profile.Challenges.ActiveChallenges.Length; ++j)
                {
                    if (Profile.Challenges.ActiveChallenges[j] != null && !Profile.Challenges.ActiveChallenges[j].HasBeenCompleted && Profile.Challenges.ActiveChallenges[j].StartingStat == statsToReset[i])
                        Profile.Challenges.ActiveChallenges[j].CalculateStartingValue(Profile.Challenges.ActiveChallenges[j], Profile);
                }
            }
        }

        /// <summary>
        /// Zeroes every slot and baseline, reseeds the lower-is-better stats at int.MaxValue as the
        /// constructor does, and clears DateLastSynced. Round bests are not recorded first, no
        /// events are raised and no achievements are cleared. Id and Profile are kept.
        /// </summary>
        public void ResetAll()
        {
            DateLastSynced = 0;
            for (int i = 0; i < stats.Length; ++i)
            {
                stats[i] = 0;
                startingValues[i] = 0;
            }

            // Reseeds exactly as the constructor does, so a reset tracker reads the same as a
            // fresh one.
            for (int i = 0; i < LowerIsBetterStats.Length; ++i)
            {
                stats[(int)LowerIsBetterStats[i]] = int.MaxValue;
                startingValues[(int)LowerIsBetterStats[i]] = int.MaxValue;
            }

            // any resets happen - we should just update all active stats
            // reset happens on a new profile *before* the challenges are even loaded - this is just a caught I put in there just for safety
            for (int i = 0; i < Profile.Challenges.ActiveChallenges.Length; ++i)
            {
                // Each incomplete challenge recomputes its starting value only after all values
                // have been reset.
                if (Profile.Challenges.ActiveChallenges[i] != null && !Profile.Challenges.ActiveChallenges[i].HasBeenCompleted)
                    Profile.Challenges.ActiveChallenges[i].CalculateStartingValue(Profile.Challenges.ActiveChallenges[i], Profile);
            }
        }

        /// <summary>
        /// Resets the MatchStats one at a time, so each stat gets its own challenge refresh, and
        /// then records the start of a match with challenge progress. This is the only method here
        /// that checks Profile and its challenges for null.
        /// </summary>
        public void ResetMatchStats()
        {
            foreach (StatType stat in MatchStats)
                Reset(stat);

			if (Profile != null && Profile.Challenges != null && Profile.Challenges.Progress != null)
				Profile.Challenges.Progress.RecordMatchStart();
        }

        /// <summary>
        /// Should be called right before resetting a round
        /// </summary>
        public void ResetRoundStats()
        {
            // Called first because the resets below zero the round values that the bests are taken
            // from.
            RecordBestInRound();

            foreach (StatType stat in RoundStats)
                Reset(stat);
        }

        /// <summary>
        /// Raises each best slot to its round stat when the round value is strictly greater.
        /// Example: BlocksInRound at 40 against a best of 32 sets the best to 40, and a round value
        /// equal to the best leaves it untouched.
        /// </summary>
        public void RecordBestInRound()
        {
            foreach (StatType stat in RoundStats)
            {
                if (Get(stat) > Get(stat + RoundStats.Length))
                {
                    // Uses Set, so the best slot's baseline moves with its value and its delta
                    // becomes zero.
                    Set(stat + RoundStats.Length, Get(stat));
                    // Set has already raised StatIncremented for this slot, so this call reports
                    // the best slot a second time.
                    OnStatIncremented(stat + RoundStats.Length);
                }
            }
        }

        #endregion Special Methods (Loaders, Savers, Resetters, etc.)

        #region Query methods
        /// <summary>
        /// True once any play time has been recorded, based on the derived play time total.
        /// </summary>
        public bool HasPlayed()
        {
            return Get(StatType.TotalPlayTimeInSeconds) > 0;
        }

        /// <summary>
        /// Freeplay answers for Freeplay and Elimination time combined, while Elimination answers
        /// for Elimination alone. A mode without a case here, such as PracticePuzzle, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public bool HasPlayed(ModeType mode)
        {
            switch (mode)
            {
                case ModeType.Freeplay:
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInBattle) > 0;
                case ModeType.Marathon:
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInMarathon) > 0;
                case ModeType.StandardStoryPuzzle:
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInStoryMode) > 0;
                case ModeType.Elimination:
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInElimination) > 0;
                case ModeType.Heartbeat:
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInHeartbeat) > 0;
                case ModeType.PuzzleRace:
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInPuzzleRace) > 0;
                case ModeType.TugOfWar:
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar) > 0;
                case ModeType.InfinitePuzzle:
                    return Get(StatType.SecondsElapsedSinceFirstBlockShotInInfinipuzzle) > 0;
            }
            throw new ArgumentOutOfRangeException("mode", mode, null);
        }

        /// <summary>
        /// Counts story puzzle time only, not infinipuzzle or boss battle time.
        /// </summary>
        public bool HasPlayedStory(int world)
        {
            StatType[] timeStoryWorlds =
            {
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12,
            };

            // world is one-based: world 1 reads the first entry. Values outside 1 to 12 index past
            // the array and throw IndexOutOfRangeException.
            int index = world - 1;
            return Get(timeStoryWorlds[index]) > 0;
        }

        /// <summary>
        /// Uses the same enum range test that Merge uses to decide whether a delta is carried.
        /// </summary>
        public bool ShouldIncludeDelta(StatType stat)
        {
            return IsAdditiveStat(stat);
        }
        #endregion

        // used this for the cross-platform profile save, ignore otherwise
        public int[] MarkAsLatest()
        {
            // Returns every slot's delta and moves each baseline up to its value, so every delta
            // reads zero afterwards. Raw slots are used rather than Get, so a computed stat
            // reports the delta of its stored slot. Example: a value of 10 over a baseline of 7
            // yields 3 and leaves the baseline at 10.
            int[] deltas = new int[startingValues.Length];
            for (int i = 0; i < startingValues.Length; ++i)
            {
                // The delta is taken before the next line overwrites the baseline.
                deltas[i] = stats[i] - startingValues[i];
                startingValues[i] = stats[i];
            }

            return deltas;
        }

        /// <summary>
        /// Puts each baseline back below its current value by the given amount. While the values
        /// are unchanged, this undoes MarkAsLatest. Example: a value of 10 with a delta of 3 gives
        /// a baseline of 7. The array needs at least as many entries as startingValues, or indexing
        /// throws.
        /// </summary>
        public void RestoreDeltas(int[] deltas)
        {
            for (int i = 0; i < startingValues.Length; ++i)
            {
                // Indexed by the same StatType positions that MarkAsLatest uses for its output.
                startingValues[i] = stats[i] - deltas[i];
            }
        }
        #endregion Methods

        #region Private helper methods

        /// <summary>
        /// Range test on the enum value, 445 through 941 inclusive. Moving enum members into or out
        /// of this span changes how Merge and ShouldIncludeDelta treat them.
        /// </summary>
        private static bool IsAdditiveStat(StatType stat)
        {
            int statInt = (int)stat;
			int statLow = 445;
			int statHigh = 941;

            return statInt >= statLow && statInt <= statHigh;
        }

        #region Helpers for Story Mode complete stats in GetCompleteStat()
        /// <summary>
        /// Turns the furthest level into a count of cleared levels and scales it by 1000 over 360,
        /// truncating the result. Example: 305 gives (5 + 1) + (3 - 1) * 30 = 66; with 2 skipped
        /// levels, 64 / 360 * 1000 = 177.7, which is returned as 177.
        /// </summary>
        private int CalculatePercentComplete()
        {
            // A furthest level of 0 returns 0 before any arithmetic.
            int level = Get(StatType.FurthestStoryLevelCompleted);
            if (level == 0)
                return 0;

            // The remainder plus one, plus 30 for each hundred beyond the first. Example: 102
            // gives 3 + 0 = 3, and 1205 gives 6 + 330 = 336.
            int totalClearedLevels = (level % 100 + 1) + ((level/100 - 1)*30);
            totalClearedLevels -= Get(StatType.NumberOfSkippedLevels);

            // Dividing by a float literal keeps the fraction; int division would give 0 for any
            // count under 360.
            float percentInDecimal = totalClearedLevels/360.0f;
            float percentInPoints = percentInDecimal*1000.0f;
            // The cast truncates toward zero, so 177.7 becomes 177.
            return (int)percentInPoints;
        }

        /// <summary>
        /// Splits the furthest level into its hundreds, which are compared with worldId, and its
        /// remainder. Earlier worlds count 27 (26 for world 11), the furthest world counts
        /// remainder plus one, and later worlds count 0. Example: 305 gives 27 for world 2, 6 for
        /// world 3 and 0 for world 4.
        /// </summary>
        private int CalculateNumberOfLevelsClearedInWorld(int worldId)
        {
            int worldAndPuzzle = Get(StatType.FurthestStoryLevelCompleted);
            int worldOfLevelCompleted = worldAndPuzzle / 100;
            int justPuzzleCleared = (worldAndPuzzle%100) + 1;

            if (worldOfLevelCompleted > worldId)
                return worldId != 11 ? 27 : 26;

            // Later worlds count 0; so does every world from 1 up when the furthest level is 0.
            if (worldOfLevelCompleted < worldId)
                return 0;

            return justPuzzleCleared;
        }

        #endregion

        #region Helpers for Practice Puzzle Complete Stats in GetCompleteStat()
        /// <summary>
        /// Finds the world whose easiest-puzzle attempt count is lowest and returns that world's
        /// EasiestWorldNPuzzle value. On a tie, the earlier world wins.
        /// </summary>
        private int GetEasiestLevel()
        {
            StatType[] allWorldLevelStats =
            {
                StatType.EasiestWorld1Puzzle,
                StatType.EasiestWorld2Puzzle,
                StatType.EasiestWorld3Puzzle,
                StatType.EasiestWorld4Puzzle,
                StatType.EasiestWorld5Puzzle,
                StatType.EasiestWorld6Puzzle,
                StatType.EasiestWorld7Puzzle,
                StatType.EasiestWorld8Puzzle,
                StatType.EasiestWorld9Puzzle,
                StatType.EasiestWorld10Puzzle,
                StatType.EasiestWorld11Puzzle,
                StatType.EasiestWorld12Puzzle,
            };

            StatType[] allWorldLevelAttemptStats =
            {
                StatType.EasiestWorld1PuzzleAttempts,
                StatType.EasiestWorld2PuzzleAttempts,
                StatType.EasiestWorld3PuzzleAttempts,
                StatType.EasiestWorld4PuzzleAttempts,
                StatType.EasiestWorld5PuzzleAttempts,
                StatType.EasiestWorld6PuzzleAttempts,
                StatType.EasiestWorld7PuzzleAttempts,
                StatType.EasiestWorld8PuzzleAttempts,
                StatType.EasiestWorld9PuzzleAttempts,
                StatType.EasiestWorld10PuzzleAttempts,
                StatType.EasiestWorld11PuzzleAttempts,
                StatType.EasiestWorld12PuzzleAttempts,
            };

            // Starting at int.MaxValue with a strict test means only worlds whose attempt stat has
            // dropped below its seed can be chosen, so -1 comes back when none has been set.
            int lowestAttempts = int.MaxValue;
            int easiestPuzzleIndex = -1;
            for (int i = 0; i < allWorldLevelAttemptStats.Length; ++i)
            {
                if (Get(allWorldLevelAttemptStats[i]) < lowestAttempts)
                {
                    lowestAttempts = Get(allWorldLevelAttemptStats[i]);
                    // Reads the puzzle value at the same world index as the winning attempt count;
                    // Merge keeps these pairs together through LinkedStats.
                    easiestPuzzleIndex = Get(allWorldLevelStats[i]);
                }
            }

            return easiestPuzzleIndex;
        }

        /// <summary>
        /// Mirror of GetEasiestLevel: the highest attempt count wins and ties go to the earlier
        /// world.
        /// </summary>
        private int GetHardestLevel()
        {
            StatType[] allWorldLevelStats =
            {
                StatType.HardestWorld1Puzzle,
                StatType.HardestWorld2Puzzle,
                StatType.HardestWorld3Puzzle,
                StatType.HardestWorld4Puzzle,
                StatType.HardestWorld5Puzzle,
                StatType.HardestWorld6Puzzle,
                StatType.HardestWorld7Puzzle,
                StatType.HardestWorld8Puzzle,
                StatType.HardestWorld9Puzzle,
                StatType.HardestWorld10Puzzle,
                StatType.HardestWorld11Puzzle,
                StatType.HardestWorld12Puzzle,
            };

            StatType[] allWorldLevelAttemptStats =
            {
                StatType.HardestWorld1PuzzleAttempts,
                StatType.HardestWorld2PuzzleAttempts,
                StatType.HardestWorld3PuzzleAttempts,
                StatType.HardestWorld4PuzzleAttempts,
                StatType.HardestWorld5PuzzleAttempts,
                StatType.HardestWorld6PuzzleAttempts,
                StatType.HardestWorld7PuzzleAttempts,
                StatType.HardestWorld8PuzzleAttempts,
                StatType.HardestWorld9PuzzleAttempts,
                StatType.HardestWorld10PuzzleAttempts,
                StatType.HardestWorld11PuzzleAttempts,
                StatType.HardestWorld12PuzzleAttempts,
            };

            // Starting at 0 with a strict test means a world needs at least one attempt to be
            // chosen, and -1 comes back when all counts are 0.
            int highestAttempts = 0;
            int hardestPuzzleIndex = -1;
            for (int i = 0; i < allWorldLevelAttemptStats.Length; ++i)
            {
                if (Get(allWorldLevelAttemptStats[i]) > highestAttempts)
                {
                    highestAttempts = Get(allWorldLevelAttemptStats[i]);
                    hardestPuzzleIndex = Get(allWorldLevelStats[i]);
                }
            }

            return hardestPuzzleIndex;
        }

        /// <summary>
        /// Int seconds per cleared level for one world, with the remainder dropped, or 0 when none
        /// is counted as cleared. Example: 540 seconds with 6 cleared levels give 90.
        /// </summary>
        private int GetAverageForWorld(StatType worldStat, int worldId)
        {
            int numLevelsCleared = CalculateNumberOfLevelsClearedInWorld(worldId);
            if (numLevelsCleared <= 0)
                return 0;

            return Get(worldStat) / numLevelsCleared;
        }
        #endregion

        #region Helpers for Puzzle Race fastest time statistics
        /// <summary>
        /// wins, losses and modifiers are parallel arrays, so index i of each must name the same
        /// modifier. The no-modifier counters are not listed, so rounds without a modifier never
        /// decide the favorite. The favorite is the modifier with the most wins plus losses.
        /// </summary>
        private int GetPuzzleRaceFavoriteModifier()
        {
            StatType[] wins =
            {
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingWildcards,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingShotBlockers,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingFloatingBlockers,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingDoubleShot,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingRepeatedColorLock,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingSprouts,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingColumnFlip,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingRowShift
            };

            StatType[] losses =
            {
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingWildcards,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingShotBlockers,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingFloatingBlockers,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingDoubleShot,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingRepeatedColorLock,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingSprouts,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingColumnFlip,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingRowShift
            };

            ConfigurationModifier[] modifiers =
            {
                ConfigurationModifier.Wildcards,
                ConfigurationModifier.ShotBlockers,
                ConfigurationModifier.FloatingBlockers,
                ConfigurationModifier.DoubleShot,
                ConfigurationModifier.RepeatedColorLock,
                ConfigurationModifier.Sprouts,
                ConfigurationModifier.StaggeredBlockLock,
                ConfigurationModifier.ColumnFlip,
                ConfigurationModifier.SecondShotPassThrough,
                ConfigurationModifier.NoRepeatedColumns3,
                ConfigurationModifier.RowShift
            };

            // Returned as None if no modifier's count exceeds 0.
            ConfigurationModifier bestModifier = ConfigurationModifier.None;
            int bestModifierWinsAndLosses = 0;

            for (int i = 0; i < modifiers.Length; i++)
            {
                int winsAndLosses = Get(wins[i]) + Get(losses[i]);
                // Strict test: equal counts keep the earlier modifier in array order.
                if (winsAndLosses > bestModifierWinsAndLosses)
                {
                    bestModifierWinsAndLosses = winsAndLosses;
                    bestModifier = modifiers[i];
                }
            }

            return (int) bestModifier;
        }

        /// <summary>
        /// Same scan as the favorite, counting wins only; ties keep the earlier modifier and all
        /// zeros give None.
        /// </summary>
        private int GetPuzzleRaceBestModifier()
        {
            StatType[] wins =
            {
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingWildcards,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingShotBlockers,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingFloatingBlockers,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingDoubleShot,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingRepeatedColorLock,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingSprouts,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingColumnFlip,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
                StatType.TotalWinsPuzzleRaceRoundPlaysUsingRowShift
            };

            ConfigurationModifier[] modifiers =
            {
                ConfigurationModifier.Wildcards,
                ConfigurationModifier.ShotBlockers,
                ConfigurationModifier.FloatingBlockers,
                ConfigurationModifier.DoubleShot,
                ConfigurationModifier.RepeatedColorLock,
                ConfigurationModifier.Sprouts,
                ConfigurationModifier.StaggeredBlockLock,
                ConfigurationModifier.ColumnFlip,
                ConfigurationModifier.SecondShotPassThrough,
                ConfigurationModifier.NoRepeatedColumns3,
                ConfigurationModifier.RowShift
            };

            ConfigurationModifier bestModifier = ConfigurationModifier.None;
            int bestModifierWins = 0;

            for (int i = 0; i < modifiers.Length; i++)
            {
                int winsAndLosses = Get(wins[i]);
                if (winsAndLosses > bestModifierWins)
                {
                    bestModifierWins = winsAndLosses;
                    bestModifier = modifiers[i];
                }
            }

            return (int)bestModifier;
        }

        /// <summary>
        /// Same scan counting losses only, so the modifier with the most losses is returned.
        /// </summary>
        private int GetPuzzleRaceWorstModifier()
        {
            StatType[] losses =
            {
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingWildcards,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingShotBlockers,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingFloatingBlockers,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingDoubleShot,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingRepeatedColorLock,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingSprouts,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingColumnFlip,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
                StatType.TotalLossesPuzzleRaceRoundPlaysUsingRowShift
            };

            ConfigurationModifier[] modifiers =
            {
                ConfigurationModifier.Wildcards,
                ConfigurationModifier.ShotBlockers,
                ConfigurationModifier.FloatingBlockers,
                ConfigurationModifier.DoubleShot,
                ConfigurationModifier.RepeatedColorLock,
                ConfigurationModifier.Sprouts,
                ConfigurationModifier.StaggeredBlockLock,
                ConfigurationModifier.ColumnFlip,
                ConfigurationModifier.SecondShotPassThrough,
                ConfigurationModifier.NoRepeatedColumns3,
                ConfigurationModifier.RowShift
            };

            ConfigurationModifier worstModifier = ConfigurationModifier.None;
            int worstModifierLosses = 0;

            for (int i = 0; i < modifiers.Length; i++)
            {
                int winsAndLosses = Get(losses[i]);
                if (winsAndLosses > worstModifierLosses)
                {
                    worstModifierLosses = winsAndLosses;
                    worstModifier = modifiers[i];
                }
            }

            return (int)worstModifier;
        }

        #endregion    
        
        #region Helpers for Infinipuzzle fastest time statistics

        /// <summary>
        /// Picks the modifier with the most Infinipuzzle round plays. Ties keep the earlier entry,
        /// and all zeros give None.
        /// </summary>
        private int GetInfinipuzzleFavoriteModifier()
        {

            StatType[] allWins =
            {
                StatType.TotalInfinipuzzleRoundPlaysUsingWildcards,
                StatType.TotalInfinipuzzleRoundPlaysUsingShotBlockers,
                StatType.TotalInfinipuzzleRoundPlaysUsingFloatingBlockers,
                StatType.TotalInfinipuzzleRoundPlaysUsingDoubleShot,
                StatType.TotalInfinipuzzleRoundPlaysUsingRepeatedColorLock,
                StatType.TotalInfinipuzzleRoundPlaysUsingSprouts,
                StatType.TotalInfinipuzzleRoundPlaysUsingStaggeredBlockLock,
                StatType.TotalInfinipuzzleRoundPlaysUsingColumnFlip,
                StatType.TotalInfinipuzzleRoundPlaysUsingSecondShotPassThrough,
                StatType.TotalInfinipuzzleRoundPlaysUsingNoRepeatedColumns3,
                StatType.TotalInfinipuzzleRoundPlaysUsingRowShift
            };

            ConfigurationModifier[] modifiers =
            {
                ConfigurationModifier.Wildcards,
                ConfigurationModifier.ShotBlockers,
                ConfigurationModifier.FloatingBlockers,
                ConfigurationModifier.DoubleShot,
                ConfigurationModifier.RepeatedColorLock,
                ConfigurationModifier.Sprouts,
                ConfigurationModifier.StaggeredBlockLock,
                ConfigurationModifier.ColumnFlip,
                ConfigurationModifier.SecondShotPassThrough,
                ConfigurationModifier.NoRepeatedColumns3,
                ConfigurationModifier.RowShift
            };

            ConfigurationModifier bestModifierInTerms = ConfigurationModifier.None;
            int bestModifierPlays = 0;

            for (int i = 0; i < modifiers.Length; i++)
            {
                int wins = Get(allWins[i]);
                if (wins > bestModifierPlays)
                {
                    bestModifierPlays = wins;
                    bestModifierInTerms = modifiers[i];
                }
            }

            return (int)bestModifierInTerms;
        }

        /// <summary>
        /// Picks the modifier whose best Infinipuzzle round value is highest, using the same tie
        /// and zero rules as the favorite.
        /// </summary>
        private int GetInfinipuzzleBestModifier()
        {
            StatType[] allScores =
            {
                StatType.BestInfinipuzzleRoundUsingWildcards,
                StatType.BestInfinipuzzleRoundUsingShotBlockers,
                StatType.BestInfinipuzzleRoundUsingFloatingBlockers,
                StatType.BestInfinipuzzleRoundUsingDoubleShot,
                StatType.BestInfinipuzzleRoundUsingRepeatedColorLock,
                StatType.BestInfinipuzzleRoundUsingSprouts,
                StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock,
                StatType.BestInfinipuzzleRoundUsingColumnFlip,
                StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough,
                StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3,
                StatType.BestInfinipuzzleRoundUsingRowShift
            };

            ConfigurationModifier[] modifiers =
            {
                ConfigurationModifier.Wildcards,
                ConfigurationModifier.ShotBlockers,
                ConfigurationModifier.FloatingBlockers,
                ConfigurationModifier.DoubleShot,
                ConfigurationModifier.RepeatedColorLock,
                ConfigurationModifier.Sprouts,
                ConfigurationModifier.StaggeredBlockLock,
                ConfigurationModifier.ColumnFlip,
                ConfigurationModifier.SecondShotPassThrough,
                ConfigurationModifier.NoRepeatedColumns3,
                ConfigurationModifier.RowShift
            };

            ConfigurationModifier bestModifierInTerms = ConfigurationModifier.None;
            int bestModifierPlays = 0;

            for (int i = 0; i < modifiers.Length; i++)
            {
                int score = Get(allScores[i]);
                if (score > bestModifierPlays)
                {
                    bestModifierPlays = score;
                    bestModifierInTerms = modifiers[i];
                }
            }

            return (int)bestModifierInTerms;
        }
        #endregion
        #region Helpers for the Practice Puzzle Difficulty
        /// <summary>
        /// Maximum, not sum, of the twelve per-world 3-star counts.
        /// </summary>
        private int CalculateMaxPracticePuzzleWinsAcrossWorlds()
        {
            StatType[] allMaxWorlds =
            {
                StatType.TotalPracticePuzzleWorld1Victories3Star,
                StatType.TotalPracticePuzzleWorld2Victories3Star,
                StatType.TotalPracticePuzzleWorld3Victories3Star,
                StatType.TotalPracticePuzzleWorld4Victories3Star,
                StatType.TotalPracticePuzzleWorld5Victories3Star,
                StatType.TotalPracticePuzzleWorld6Victories3Star,
                StatType.TotalPracticePuzzleWorld7Victories3Star,
                StatType.TotalPracticePuzzleWorld8Victories3Star,
                StatType.TotalPracticePuzzleWorld9Victories3Star,
                StatType.TotalPracticePuzzleWorld10Victories3Star,
                StatType.TotalPracticePuzzleWorld11Victories3Star,
                StatType.TotalPracticePuzzleWorld12Victories3Star
            };

            // Starting at 0 means the result is never below 0.
            int max = 0;
            for (int i = 0; i < allMaxWorlds.Length; i++)
                max = Math.Max(max, Get(allMaxWorlds[i]));

            return max;
        }
        #endregion Helpers for the Practice Puzzle Difficulty
        #region Helpers for Infinipuzzle high score value statistics

        /// <summary>
        /// Highest per-modifier Puzzle Race match-win count across eleven modifiers; 0 when all of
        /// them are 0 or below.
        /// </summary>
        private int CalculateMaxPuzzleRaceWinsUsingModifiers()
        {

            StatType[] allModifiers =
            {
                StatType.TotalMatchWinsPuzzleRacePlaysUsingWildcards,
                StatType.TotalMatchWinsPuzzleRacePlaysUsingShotBlockers,
                StatType.TotalMatchWinsPuzzleRacePlaysUsingFloatingBlockers,
                StatType.TotalMatchWinsPuzzleRacePlaysUsingDoubleShot,
                StatType.TotalMatchWinsPuzzleRacePlaysUsingRepeatedColorLock,
                StatType.TotalMatchWinsPuzzleRacePlaysUsingSprouts,
                StatType.TotalMatchWinsPuzzleRacePlaysUsingStaggeredBlockLock,
                StatType.TotalMatchWinsPuzzleRacePlaysUsingColumnFlip,
                StatType.TotalMatchWinsPuzzleRacePlaysUsingSecondShotPassThrough,
                StatType.TotalMatchWinsPuzzleRacePlaysUsingNoRepeatedColumns3,
                StatType.TotalMatchWinsPuzzleRacePlaysUsingRowShift
            };

            int maxInEachCategory = 0;
            for (int i = 0; i < allModifiers.Length; i++)
                maxInEachCategory = Math.Max(maxInEachCategory, Get(allModifiers[i]));

            return maxInEachCategory;
        }

        /// <summary>
        /// Highest best-round value across the eleven Infinipuzzle modifiers; 0 when all of them
        /// are 0 or below.
        /// </summary>
        private int CalculateMaxInfinipuzzleScoreUsingModifiers()
        {
            StatType[] allModifiers =
            {
                StatType.BestInfinipuzzleRoundUsingWildcards,
                StatType.BestInfinipuzzleRoundUsingShotBlockers,
                StatType.BestInfinipuzzleRoundUsingFloatingBlockers,
                StatType.BestInfinipuzzleRoundUsingDoubleShot,
                StatType.BestInfinipuzzleRoundUsingRepeatedColorLock,
                StatType.BestInfinipuzzleRoundUsingSprouts,
                StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock,
                StatType.BestInfinipuzzleRoundUsingColumnFlip,
                StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough,
                StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3,
                StatType.BestInfinipuzzleRoundUsingRowShift
            };

            int maxInEachCategory = 0;
            for (int i = 0; i < allModifiers.Length; i++)
                maxInEachCategory = Math.Max(maxInEachCategory, Get(allModifiers[i]));

            return maxInEachCategory;
        }

        #endregion

        /// <summary>
        /// Central notification point for stat writes. If a handler writes a stat, this method runs
        /// again and overwrites statEvent.Stat, so handlers later in the same raise see the newer
        /// stat.
        /// </summary>
        private void OnStatIncremented(StatType stat)
        {
            // HasChanges stays false through a merge, even though many values change.
            if (!IsMerging)
                HasChanges = true;

            // Nothing is raised when no handler is attached, or while merging.
            if (StatIncremented != null && !IsMerging)
            {
                // The same object is passed every time; only its Stat is replaced.
                statEvent.Stat = stat;
                StatIncremented(this, statEvent);
            }
        }
        #endregion Private helper methods
    }
}
