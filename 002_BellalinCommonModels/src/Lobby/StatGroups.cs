/*
 * Defines twenty fixed arrays of StatValuePair entries: an overall table, six tables named
 * Marathon, Heartbeat, Infinipuzzle, PuzzleRace, Battle and TugOfWar, a story general table, and
 * one table for each of twelve story worlds. Each entry is built from three arguments in a fixed
 * order: a StringId, a StatType, then a second StringId. The second StringId is one of ten value
 * forms, such as ScoreStatValue, MagicTimeStatValue or LevelIdStatValue. The tables hold no logic
 * and read or change no stats. They only fix which StatType goes with which two StringIds, and in
 * what order.
 */
namespace Bellalin.Common.Models.Lobby
{
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Stats;

    /// <summary>
    /// Being static, the class has no instances, and each table is reached through its field. The
    /// fields are built once, before first use, and no field refers to another, so moving one does
    /// not change any table's contents. readonly stops a field from being reassigned, but not its
    /// array from being written: assigning to an element such as OverallStats[0] changes it for
    /// every reader. Every table has exactly ten entries, and each opens with StringId.TimePlayed
    /// paired with MagicTimeStatValue, so index 0 means the same label and value form in all
    /// twenty.
    /// </summary>
    public static class StatGroups
    {
        /// <summary>
        /// Most StatTypes here carry no mode name. MissilesFired and DistanceTraveled appear in no
        /// other table. Eight of the ten rows use ScoreStatValue. The others are TimePlayed with
        /// MagicTimeStatValue, and FavoriteMode with FavoriteModeValueMagic, which is the only use
        /// of that value form in the class. The LongestStreak label pairs here with
        /// ConsecutiveMatchesInSession, while other tables pair it with BestMarathonTripletStreak
        /// and similar stats. The label StringId alone therefore does not tell which stat a row
        /// holds; the StatType does.
        /// </summary>
        public static readonly StatValuePair[] OverallStats = new StatValuePair[]
            {
                new StatValuePair(StringId.TimePlayed, StatType.TotalPlayTimeInSeconds, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.GamesPlayed, StatType.TotalGamesPlayed, StringId.ScoreStatValue),
                new StatValuePair(StringId.BlocksDestroyed, StatType.TotalBlocksSmashed, StringId.ScoreStatValue),
                new StatValuePair(StringId.WildcardsDestroyed, StatType.TotalWildcardsSmashed, StringId.ScoreStatValue),
                new StatValuePair(StringId.LongestStreak, StatType.ConsecutiveMatchesInSession, StringId.ScoreStatValue),
                new StatValuePair(StringId.PuzzlesSolved, StatType.TotalPuzzlesSolved, StringId.ScoreStatValue),
                new StatValuePair(StringId.PuzzleResets, StatType.TotalPuzzleResets, StringId.ScoreStatValue),
                new StatValuePair(StringId.FavoriteMode, StatType.FavoriteMode, StringId.FavoriteModeValueMagic),
                new StatValuePair(StringId.MissilesFired, StatType.MissilesFired, StringId.ScoreStatValue),
                new StatValuePair(StringId.DistanceTraveled, StatType.DistanceTraveled, StringId.ScoreStatValue)
            };

        /// <summary>
        /// Every row after TimePlayed uses ScoreStatValue. Its labels match HeartbeatStats at the
        /// same index everywhere except index 8. There MarathonGlassRaised pairs with
        /// TotalMarathonGlassRaised, and that label appears in no other table. Code that compares
        /// these two tables by index can rely on that match, but it must treat index 8 separately.
        /// </summary>
        public static readonly StatValuePair[] MarathonStats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInMarathon, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.GamesPlayed, StatType.TotalMatchLossesMarathon, StringId.ScoreStatValue),
                new StatValuePair(StringId.BlocksDestroyed, StatType.MarathonBlockSmashed, StringId.ScoreStatValue),
                new StatValuePair(StringId.WildcardsDestroyed, StatType.MarathonWildcardSmashed, StringId.ScoreStatValue),
                new StatValuePair(StringId.MatchesCompleted, StatType.MarathonMatchMade, StringId.ScoreStatValue),
                new StatValuePair(StringId.MatchesMissed, StatType.MarathonMatchMissed, StringId.ScoreStatValue),
                new StatValuePair(StringId.LongestStreak, StatType.BestMarathonTripletStreak, StringId.ScoreStatValue),
                new StatValuePair(StringId.AverageStreak, StatType.MarathonAverageStreak, StringId.ScoreStatValue),
                new StatValuePair(StringId.MarathonGlassRaised, StatType.TotalMarathonGlassRaised, StringId.ScoreStatValue),
                new StatValuePair(StringId.AllBlocksCleared, StatType.TotalMarathonAllBlocksCleared, StringId.ScoreStatValue)
            };
        /// <summary>
        /// Index 8 pairs LongestGame with BestDecisecondsElapsedSinceFirstBlockShotInHeartbeat and
        /// MagicDecisecondsStatValue. TimePlayed at index 0 pairs a Seconds-named StatType with
        /// MagicTimeStatValue. The two time rows thus use different value forms, in step with the
        /// Seconds and Deciseconds in their StatType names. Apart from index 8, the labels sit at
        /// the same indexes as in MarathonStats.
        /// </summary>
        public static readonly StatValuePair[] HeartbeatStats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInHeartbeat, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.GamesPlayed, StatType.TotalMatchLossesHeartbeat, StringId.ScoreStatValue),
                new StatValuePair(StringId.BlocksDestroyed, StatType.HeartbeatBlockSmashed, StringId.ScoreStatValue),
                new StatValuePair(StringId.WildcardsDestroyed, StatType.HeartbeatWildcardSmashed, StringId.ScoreStatValue),
                new StatValuePair(StringId.MatchesCompleted, StatType.HeartbeatMatchMade, StringId.ScoreStatValue),
                new StatValuePair(StringId.MatchesMissed, StatType.HeartbeatMatchMissed, StringId.ScoreStatValue),
                new StatValuePair(StringId.LongestStreak, StatType.BestHeartbeatTripletStreak, StringId.ScoreStatValue),
                new StatValuePair(StringId.AverageStreak, StatType.HeartbeatAverageStreak, StringId.ScoreStatValue),
                new StatValuePair(StringId.LongestGame, StatType.BestDecisecondsElapsedSinceFirstBlockShotInHeartbeat, StringId.MagicDecisecondsStatValue),
                new StatValuePair(StringId.AllBlocksCleared, StatType.TotalHeartbeatAllBlocksCleared, StringId.ScoreStatValue)
            };
        /// <summary>
        /// Index 3 holds SegmentsCleared, paired with TotalInfinipuzzleSegmentsCleared, where
        /// Marathon and Heartbeat have WildcardsDestroyed. Index 8 holds FurthestSegment, paired
        /// with BestInfinipuzzleSegmentsCleared. So one total and one best stat of the same kind
        /// both appear, under different labels. BestModifier and FavoriteModifier both use
        /// MagicModifierStatValue. MatchesCompleted and MatchesMissed keep indexes 4 and 5, as in
        /// the Marathon and Heartbeat tables.
        /// </summary>
        public static readonly StatValuePair[] InfinipuzzleStats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInInfinipuzzle, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.GamesPlayed, StatType.TotalMatchLossesInfinipuzzle, StringId.ScoreStatValue),
                new StatValuePair(StringId.BlocksDestroyed, StatType.InfinipuzzleBlockSmashed, StringId.ScoreStatValue),
                new StatValuePair(StringId.SegmentsCleared, StatType.TotalInfinipuzzleSegmentsCleared, StringId.ScoreStatValue),
                new StatValuePair(StringId.MatchesCompleted, StatType.InfinipuzzleMatchMade, StringId.ScoreStatValue),
                new StatValuePair(StringId.MatchesMissed, StatType.InfinipuzzleMatchMissed, StringId.ScoreStatValue),
                new StatValuePair(StringId.BestModifier, StatType.InfinipuzzleBestModifier, StringId.MagicModifierStatValue),
                new StatValuePair(StringId.FavoriteModifier, StatType.InfinipuzzleFavoriteModifier, StringId.MagicModifierStatValue),
                new StatValuePair(StringId.FurthestSegment, StatType.BestInfinipuzzleSegmentsCleared, StringId.ScoreStatValue),
                new StatValuePair(StringId.AllBlocksCleared, StatType.TotalInfinipuzzleAllBlocksCleared, StringId.ScoreStatValue)
            };
        /// <summary>
        /// Indexes 0 to 2 (TimePlayed, GamesPlayed, GameWinPercentage) and index 9 (WinningStreak)
        /// carry the same labels as in BattleStats and TugOfWarStats. GameWinPercentage uses
        /// PercentStatValue, not the PercentWithDecimalStatValueMagic form of the story general
        /// table. The FavoriteModifier, BestModifier and WorstModifier rows share
        /// MagicModifierStatValue. AverageTimePerPuzzle uses MagicTimeStatValue, the same form as
        /// TimePlayed. WinningStreak pairs with TotalRoundVictoriesConsecutiveBestPuzzleRace, whose
        /// name, unlike its Battle and TugOfWar counterparts, contains Best.
        /// </summary>
        public static readonly StatValuePair[] PuzzleRaceStats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInPuzzleRace, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.GamesPlayed, StatType.TotalGamesPuzzleRacePlayed, StringId.ScoreStatValue),
                new StatValuePair(StringId.GameWinPercentage, StatType.PuzzleRaceGameWinPercentage, StringId.PercentStatValue),
                new StatValuePair(StringId.PuzzlesSolved, StatType.TotalRoundVictoriesPuzzleRace, StringId.ScoreStatValue),
                new StatValuePair(StringId.PuzzleResets, StatType.TotalResetsPuzzleRace, StringId.ScoreStatValue),
                new StatValuePair(StringId.FavoriteModifier, StatType.PuzzleRaceFavoriteModifier, StringId.MagicModifierStatValue),
                new StatValuePair(StringId.BestModifier, StatType.PuzzleRaceBestModifier, StringId.MagicModifierStatValue),
                new StatValuePair(StringId.WorstModifier, StatType.PuzzleRaceWorstModifier, StringId.MagicModifierStatValue),
                new StatValuePair(StringId.AverageTimePerPuzzle, StatType.AverageTimePerPuzzlePuzzleRace, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.WinningStreak, StatType.TotalRoundVictoriesConsecutiveBestPuzzleRace, StringId.ScoreStatValue)
            };
        /// <summary>
        /// GameWinPercentage takes index 2, so the rows from BlocksDestroyed to AverageStreak sit
        /// one index later than in MarathonStats. For example, BlocksDestroyed is at 3 here and at
        /// 2 there. Index 9 is WinningStreak, paired with TotalRoundVictoriesConsecutiveBattle.
        /// Unlike the Marathon and Heartbeat tables, this one has no AllBlocksCleared row. All rows
        /// except TimePlayed and GameWinPercentage use ScoreStatValue.
        /// </summary>
        public static readonly StatValuePair[] BattleStats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInBattle, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.GamesPlayed, StatType.TotalGamesBattlePlayed, StringId.ScoreStatValue),
                new StatValuePair(StringId.GameWinPercentage, StatType.BattleGameWinPercentage, StringId.PercentStatValue),
                new StatValuePair(StringId.BlocksDestroyed, StatType.BattleBlockSmashed, StringId.ScoreStatValue),
                new StatValuePair(StringId.WildcardsDestroyed, StatType.BattleWildcardsSmashed, StringId.ScoreStatValue),
                new StatValuePair(StringId.MatchesCompleted, StatType.BattleMatchMade, StringId.ScoreStatValue),
                new StatValuePair(StringId.MatchesMissed, StatType.BattleMatchMissed, StringId.ScoreStatValue),
                new StatValuePair(StringId.LongestStreak, StatType.BestBattleTripletStreak, StringId.ScoreStatValue),
                new StatValuePair(StringId.AverageStreak, StatType.BattleAverageStreak, StringId.ScoreStatValue),
                new StatValuePair(StringId.WinningStreak, StatType.TotalRoundVictoriesConsecutiveBattle, StringId.ScoreStatValue)
            };
        /// <summary>
        /// Three rows pair Deciseconds-named StatTypes with MagicDecisecondsStatValue: LongestGame,
        /// ShortestGame and AverageGame. AverageTimePerSegment pairs with
        /// AverageSecondsPerSegmentTugOfWar and uses MagicTimeStatValue, as TimePlayed does. The
        /// value form follows the Seconds or Deciseconds in the StatType name, not the label.
        /// LongestGame uses the deciseconds form both here and in HeartbeatStats. PuzzleResets
        /// pairs with TotalResetsTugOfWar.
        /// </summary>
        public static readonly StatValuePair[] TugOfWarStats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.GamesPlayed, StatType.TotalGamesTugOfWarPlayed, StringId.ScoreStatValue),
                new StatValuePair(StringId.GameWinPercentage, StatType.TugOfWarGameWinPercentage, StringId.PercentStatValue),
                new StatValuePair(StringId.SegmentsCleared, StatType.TotalTugOfWarSegmentsCleared, StringId.ScoreStatValue),
                new StatValuePair(StringId.PuzzleResets, StatType.TotalResetsTugOfWar, StringId.ScoreStatValue),
                new StatValuePair(StringId.LongestGame, StatType.LongestDecisecondsElapsedSinceFirstBlockShotInTugOfWar, StringId.MagicDecisecondsStatValue),
                new StatValuePair(StringId.ShortestGame, StatType.ShortestDecisecondsElapsedSinceFirstBlockShotInTugOfWar, StringId.MagicDecisecondsStatValue),
                new StatValuePair(StringId.AverageGame, StatType.AverageDecisecondsElapsedSinceFirstBlockShotInTugOfWar, StringId.MagicDecisecondsStatValue),
                new StatValuePair(StringId.AverageTimePerSegment, StatType.AverageSecondsPerSegmentTugOfWar, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.WinningStreak, StatType.TotalRoundVictoriesConsecutiveTugOfWar, StringId.ScoreStatValue)
            };
        /// <summary>
        /// Indexes 3 to 9 use the same labels and value forms as indexes 3 to 9 of every world
        /// table. Only indexes 1 and 2 differ: here PuzzlePercentComplete and FurthestLevel, there
        /// DateStarted and DateCompleted. PuzzlePercentComplete is the only row in the class using
        /// PercentWithDecimalStatValueMagic. FurthestLevel, EasiestLevel and HardestLevel share
        /// LevelIdStatValue instead of ScoreStatValue. The last three rows list one-, two- and
        /// three-star practice victories in ascending order, as the world tables do.
        /// </summary>
        public static readonly StatValuePair[] StoryGeneralStats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInStoryMode, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.PuzzlePercentComplete, StatType.PercentStoryModeComplete, StringId.PercentWithDecimalStatValueMagic),
                new StatValuePair(StringId.FurthestLevel, StatType.FurthestStoryLevelCompleted, StringId.LevelIdStatValue),
                new StatValuePair(StringId.EasiestLevel, StatType.EasiestOverallPuzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.HardestLevel, StatType.HardestOverallPuzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.TotalResets, StatType.TotalResetsBeforeSolvingInStoryModePuzzle, StringId.ScoreStatValue),
                new StatValuePair(StringId.AverageTimePerPuzzle, StatType.OverallAverageTimePerPuzzle, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.OneStarPracticePuzzleVictories, StatType.TotalPracticePuzzleVictories1Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.TwoStarPracticePuzzleVictories, StatType.TotalPracticePuzzleVictories2Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.ThreeStarPracticePuzzleVictories, StatType.TotalPracticePuzzleVictories3Star, StringId.ScoreStatValue)
            };
        /// <summary>
        /// Every world table repeats this one's labels and value forms in this order. Only the
        /// world number inside each StatType name changes, so the same index means the same row in
        /// World1 through World12. DateStarted pairs with DateStartedValue and DateCompleted with
        /// DateFinishedValue, two distinct value forms. TotalResets pairs with
        /// ResetsBeforeSolvingInStoryModePuzzleWorld1, whose name has no Total prefix, unlike the
        /// StatType that the story general table uses for the same label.
        /// </summary>
        public static readonly StatValuePair[] StoryWorld1Stats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.DateStarted, StatType.DateWorld1Started, StringId.DateStartedValue),
                new StatValuePair(StringId.DateCompleted, StatType.DateWorld1Completed, StringId.DateFinishedValue),
                new StatValuePair(StringId.EasiestLevel, StatType.EasiestWorld1Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.HardestLevel, StatType.HardestWorld1Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.TotalResets, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StringId.ScoreStatValue),
                new StatValuePair(StringId.AverageTimePerPuzzle, StatType.AverageTimePerPuzzleWorld1, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.OneStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld1Victories1Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.TwoStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld1Victories2Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.ThreeStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld1Victories3Star, StringId.ScoreStatValue)
            };
        /// <summary>
        /// Same layout as StoryWorld1Stats, with World2 in every StatType name. For example, index
        /// 1 pairs DateStarted with DateWorld2Started and DateStartedValue.
        /// </summary>
        public static readonly StatValuePair[] StoryWorld2Stats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.DateStarted, StatType.DateWorld2Started, StringId.DateStartedValue),
                new StatValuePair(StringId.DateCompleted, StatType.DateWorld2Completed, StringId.DateFinishedValue),
                new StatValuePair(StringId.EasiestLevel, StatType.EasiestWorld2Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.HardestLevel, StatType.HardestWorld2Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.TotalResets, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StringId.ScoreStatValue),
                new StatValuePair(StringId.AverageTimePerPuzzle, StatType.AverageTimePerPuzzleWorld2, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.OneStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld2Victories1Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.TwoStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld2Victories2Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.ThreeStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld2Victories3Star, StringId.ScoreStatValue)
            };
        /// <summary>
        /// Same layout, with World3 in every StatType name. Index 2, for example, pairs
        /// DateCompleted with DateWorld3Completed and DateFinishedValue.
        /// </summary>
        public static readonly StatValuePair[] StoryWorld3Stats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.DateStarted, StatType.DateWorld3Started, StringId.DateStartedValue),
                new StatValuePair(StringId.DateCompleted, StatType.DateWorld3Completed, StringId.DateFinishedValue),
                new StatValuePair(StringId.EasiestLevel, StatType.EasiestWorld3Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.HardestLevel, StatType.HardestWorld3Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.TotalResets, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld3, StringId.ScoreStatValue),
                new StatValuePair(StringId.AverageTimePerPuzzle, StatType.AverageTimePerPuzzleWorld3, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.OneStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld3Victories1Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.TwoStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld3Victories2Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.ThreeStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld3Victories3Star, StringId.ScoreStatValue)
            };
        /// <summary>
        /// Same layout, with World4 in every StatType name. Index 3 pairs EasiestLevel with
        /// EasiestWorld4Puzzle and LevelIdStatValue.
        /// </summary>
        public static readonly StatValuePair[] StoryWorld4Stats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.DateStarted, StatType.DateWorld4Started, StringId.DateStartedValue),
                new StatValuePair(StringId.DateCompleted, StatType.DateWorld4Completed, StringId.DateFinishedValue),
                new StatValuePair(StringId.EasiestLevel, StatType.EasiestWorld4Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.HardestLevel, StatType.HardestWorld4Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.TotalResets, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld4, StringId.ScoreStatValue),
                new StatValuePair(StringId.AverageTimePerPuzzle, StatType.AverageTimePerPuzzleWorld4, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.OneStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld4Victories1Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.TwoStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld4Victories2Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.ThreeStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld4Victories3Star, StringId.ScoreStatValue)
            };
        /// <summary>
        /// Same layout, with World5 in every StatType name. Index 4 pairs HardestLevel with
        /// HardestWorld5Puzzle and LevelIdStatValue.
        /// </summary>
        public static readonly StatValuePair[] StoryWorld5Stats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.DateStarted, StatType.DateWorld5Started, StringId.DateStartedValue),
                new StatValuePair(StringId.DateCompleted, StatType.DateWorld5Completed, StringId.DateFinishedValue),
                new StatValuePair(StringId.EasiestLevel, StatType.EasiestWorld5Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.HardestLevel, StatType.HardestWorld5Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.TotalResets, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld5, StringId.ScoreStatValue),
                new StatValuePair(StringId.AverageTimePerPuzzle, StatType.AverageTimePerPuzzleWorld5, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.OneStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld5Victories1Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.TwoStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld5Victories2Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.ThreeStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld5Victories3Star, StringId.ScoreStatValue)
            };
        /// <summary>
        /// Same layout, with World6 in every StatType name. Index 6 pairs AverageTimePerPuzzle with
        /// AverageTimePerPuzzleWorld6 and MagicTimeStatValue, the only time row besides index 0.
        /// </summary>
        public static readonly StatValuePair[] StoryWorld6Stats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.DateStarted, StatType.DateWorld6Started, StringId.DateStartedValue),
                new StatValuePair(StringId.DateCompleted, StatType.DateWorld6Completed, StringId.DateFinishedValue),
                new StatValuePair(StringId.EasiestLevel, StatType.EasiestWorld6Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.HardestLevel, StatType.HardestWorld6Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.TotalResets, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld6, StringId.ScoreStatValue),
                new StatValuePair(StringId.AverageTimePerPuzzle, StatType.AverageTimePerPuzzleWorld6, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.OneStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld6Victories1Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.TwoStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld6Victories2Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.ThreeStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld6Victories3Star, StringId.ScoreStatValue)
            };
        /// <summary>
        /// Same layout, with World7 in every StatType name. Index 7 pairs
        /// OneStarPracticePuzzleVictories with TotalPracticePuzzleWorld7Victories1Star and
        /// ScoreStatValue.
        /// </summary>
        public static readonly StatValuePair[] StoryWorld7Stats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.DateStarted, StatType.DateWorld7Started, StringId.DateStartedValue),
                new StatValuePair(StringId.DateCompleted, StatType.DateWorld7Completed, StringId.DateFinishedValue),
                new StatValuePair(StringId.EasiestLevel, StatType.EasiestWorld7Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.HardestLevel, StatType.HardestWorld7Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.TotalResets, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld7, StringId.ScoreStatValue),
                new StatValuePair(StringId.AverageTimePerPuzzle, StatType.AverageTimePerPuzzleWorld7, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.OneStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld7Victories1Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.TwoStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld7Victories2Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.ThreeStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld7Victories3Star, StringId.ScoreStatValue)
            };
        /// <summary>
        /// Same layout, with World8 in every StatType name. Index 8 pairs
        /// TwoStarPracticePuzzleVictories with TotalPracticePuzzleWorld8Victories2Star.
        /// </summary>
        public static readonly StatValuePair[] StoryWorld8Stats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.DateStarted, StatType.DateWorld8Started, StringId.DateStartedValue),
                new StatValuePair(StringId.DateCompleted, StatType.DateWorld8Completed, StringId.DateFinishedValue),
                new StatValuePair(StringId.EasiestLevel, StatType.EasiestWorld8Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.HardestLevel, StatType.HardestWorld8Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.TotalResets, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld8, StringId.ScoreStatValue),
                new StatValuePair(StringId.AverageTimePerPuzzle, StatType.AverageTimePerPuzzleWorld8, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.OneStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld8Victories1Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.TwoStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld8Victories2Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.ThreeStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld8Victories3Star, StringId.ScoreStatValue)
            };
        /// <summary>
        /// Same layout, with World9 in every StatType name. Index 9 pairs
        /// ThreeStarPracticePuzzleVictories with TotalPracticePuzzleWorld9Victories3Star.
        /// </summary>
        public static readonly StatValuePair[] StoryWorld9Stats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.DateStarted, StatType.DateWorld9Started, StringId.DateStartedValue),
                new StatValuePair(StringId.DateCompleted, StatType.DateWorld9Completed, StringId.DateFinishedValue),
                new StatValuePair(StringId.EasiestLevel, StatType.EasiestWorld9Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.HardestLevel, StatType.HardestWorld9Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.TotalResets, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld9, StringId.ScoreStatValue),
                new StatValuePair(StringId.AverageTimePerPuzzle, StatType.AverageTimePerPuzzleWorld9, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.OneStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld9Victories1Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.TwoStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld9Victories2Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.ThreeStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld9Victories3Star, StringId.ScoreStatValue)
            };
        /// <summary>
        /// Same layout, with World10 in every StatType name, such as DateWorld10Started. A text
        /// search for World1 also matches these names and those of worlds 11 and 12, so edits made
        /// by search must check the whole number.
        /// </summary>
        public static readonly StatValuePair[] StoryWorld10Stats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.DateStarted, StatType.DateWorld10Started, StringId.DateStartedValue),
                new StatValuePair(StringId.DateCompleted, StatType.DateWorld10Completed, StringId.DateFinishedValue),
                new StatValuePair(StringId.EasiestLevel, StatType.EasiestWorld10Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.HardestLevel, StatType.HardestWorld10Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.TotalResets, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld10, StringId.ScoreStatValue),
                new StatValuePair(StringId.AverageTimePerPuzzle, StatType.AverageTimePerPuzzleWorld10, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.OneStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld10Victories1Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.TwoStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld10Victories2Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.ThreeStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld10Victories3Star, StringId.ScoreStatValue)
            };
        /// <summary>
        /// Same layout, with World11 in every StatType name. Index 0 pairs TimePlayed with
        /// SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11.
        /// </summary>
        public static readonly StatValuePair[] StoryWorld11Stats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.DateStarted, StatType.DateWorld11Started, StringId.DateStartedValue),
                new StatValuePair(StringId.DateCompleted, StatType.DateWorld11Completed, StringId.DateFinishedValue),
                new StatValuePair(StringId.EasiestLevel, StatType.EasiestWorld11Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.HardestLevel, StatType.HardestWorld11Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.TotalResets, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld11, StringId.ScoreStatValue),
                new StatValuePair(StringId.AverageTimePerPuzzle, StatType.AverageTimePerPuzzleWorld11, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.OneStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld11Victories1Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.TwoStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld11Victories2Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.ThreeStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld11Victories3Star, StringId.ScoreStatValue)
            };
        /// <summary>
        /// Last world table: the class defines world tables for World1 through World12, with no gap
        /// in the numbering. It follows the same ten-row layout, with World12 in every StatType
        /// name.
        /// </summary>
        public static readonly StatValuePair[] StoryWorld12Stats = new StatValuePair[]{
                new StatValuePair(StringId.TimePlayed, StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.DateStarted, StatType.DateWorld12Started, StringId.DateStartedValue),
                new StatValuePair(StringId.DateCompleted, StatType.DateWorld12Completed, StringId.DateFinishedValue),
                new StatValuePair(StringId.EasiestLevel, StatType.EasiestWorld12Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.HardestLevel, StatType.HardestWorld12Puzzle, StringId.LevelIdStatValue),
                new StatValuePair(StringId.TotalResets, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StringId.ScoreStatValue),
                new StatValuePair(StringId.AverageTimePerPuzzle, StatType.AverageTimePerPuzzleWorld12, StringId.MagicTimeStatValue),
                new StatValuePair(StringId.OneStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld12Victories1Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.TwoStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld12Victories2Star, StringId.ScoreStatValue),
                new StatValuePair(StringId.ThreeStarPracticePuzzleVictories, StatType.TotalPracticePuzzleWorld12Victories3Star, StringId.ScoreStatValue)
            };
    }
}
