/*
 * Builds the Challenge objects for three TugOfWar challenge ids, each in an in-progress form or a
 * completed form, and declares the shared static stat-type lists and the placeholder enhancer that
 * challenge builders pass into Challenge. GetTugOfWar1790To1792Challenge switches on the id. For a
 * challenge not yet completed, it gives Challenge a stat list, the noEnhancer instance, a tracked
 * stat type, a starting value taken from that stat and a test built by
 * TestStatAndResetStartingValueWhenQueried. For a completed challenge it passes the same display
 * and reward values, with those five tracking arguments replaced by null or StatType.Null. The
 * static fields are initialized with the type, before the method can run, so their position below
 * the method does not matter.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns null for any id this partial does not handle. Callers probing several
        /// builder methods therefore need a null check before using the result. Each handled
        /// id builds both variants with identical display and reward fields. The two variants
        /// differ only in the tracking arguments, so any edit to a shared field must be made in
        /// both constructor calls of that case.
        /// </summary>
        private static Challenge GetTugOfWar1790To1792Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every handled case returns from inside the switch, so there is no fall-through and
            // no shared code after it. Adding an id means adding a new case with both constructor
            // calls.
            switch (challengeId)
            {
                // Challenge Id 88: TugOfWar Match Victory Over Any Human Using Modifier: Handicapping III
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_88:
                    // The expression isCompleted == false picks the tracking variant. For id 88
                    // the test pairs TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar with 2,
                    // and pairs each of the NoRepeatedColumns3 and HandicapLevel3 consecutive-play
                    // stats with 1. The ContentString "2" shown to the player carries the same
                    // count, so changing one without the other makes the displayed goal disagree
                    // with the test. The starting value is read from the same
                    // consecutive-victories stat that the test checks first.
                    return (isCompleted == false) ?
                        new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow09,
                            ChallengeImage.ForegroundTugOfWar,
                            5775,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            1109,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1)
                        ) :
                        // Do not give client any enhancer or stat objects, so it knows the challenge already completed and need not display any more info
                        new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow09,
                            ChallengeImage.ForegroundTugOfWar,
                            5775,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            1109,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );

                // Challenge Id 80: TugOfWar Match Victory Over Any Human Using Modifier: Second Shot Pass Through
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_80:
                    // Id 80 follows the shape of id 88 with four differences. It uses small
                    // background Rainbow10 and a displayed and tested count of 3 instead of 2. It
                    // uses the SecondShotPassThrough modifier string and consecutive-play stat in
                    // place of NoRepeatedColumns3, and 1009 in place of 1109. The HandicapLevel3
                    // requirement of 1 and the 5775 value are unchanged.
                    return (isCompleted == false) ?
                        new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow10,
                            ChallengeImage.ForegroundTugOfWar,
                            5775,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            1009,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1)
                        ) :
                        // Do not give client any enhancer or stat objects, so it knows the challenge already completed and need not display any more info
                        new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow10,
                            ChallengeImage.ForegroundTugOfWar,
                            5775,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            1009,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );

                // Challenge Id 89: TugOfWar Match Victory Over Any Human Using Modifier: No Repeated Columns
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_89:
                    // Id 89 is id 88 with the small background Rainbow11 and the count raised from
                    // 2 to 3, both in the ContentString and in the first threshold of the test.
                    // Its modifier string, its stats and its 1109 value match id 88.
                    return (isCompleted == false) ?
                        new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundTugOfWar,
                            5775,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            1109,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1)
                        ) :
                        // Do not give client any enhancer or stat objects, so it knows the challenge already completed and need not display any more info
                        new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundTugOfWar,
                            5775,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            1109,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );

                // Ids outside these three land here, including ids that other builders handle, so
                // a null result means this builder does not cover the id rather than that an error
                // occurred. No exception is thrown.
                default:
                    return null;
            }
        }

        /// <summary>
        /// A single enhancer object, built at type initialization and shared by reference by every
        /// in-progress challenge that passes it. Its type is ChallengeGameplayEnhancerType.None,
        /// with mode StandardStoryPuzzle and player type None. The remaining positional values are
        /// passed as they stand and are not read anywhere in this code.
        /// </summary>
        private static ChallengeGameplayEnhancer noEnhancer = 
            new ChallengeGameplayEnhancer(
                ChallengeGameplayEnhancerType.None,
                ModeType.StandardStoryPuzzle,
                -1,
                true,
                0,
                0,
                0,
                false,
                Players.PlayerType.None,
                false,
                0,
                -1
            );

        /// <summary>
        /// A single-entry list holding the furthest completed story level. Like the other lists
        /// below, it is one shared array instance, so every challenge given it refers to the same
        /// array.
        /// </summary>
        private static StatType[] statsAStory =
        {
            StatType.FurthestStoryLevelCompleted
        };

        /// <summary>
        /// Thirty-six entries, covering worlds 1 to 12, with each world contributing its 1-, 2- and
        /// 3-star practice puzzle victory stats in that order. For example, world 5 occupies
        /// zero-based positions 12 to 14, since the four earlier worlds times three stats gives 12.
        /// </summary>
        private static StatType[] statsBPP1or2or3Star =
        {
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
            StatType.TotalPracticePuzzleWorld12Victories3Star
        };

        /// <summary>
        /// Twenty-four entries in the same per-world order as the list above, with the 1-star stats
        /// removed. There are two entries per world, so world n starts at zero-based position 2 ×
        /// (n − 1); for example, world 3 starts at position 4.
        /// </summary>
        private static StatType[] statsBPP2or3Star =
        {
            StatType.TotalPracticePuzzleWorld1Victories2Star,
            StatType.TotalPracticePuzzleWorld1Victories3Star,
            StatType.TotalPracticePuzzleWorld2Victories2Star,
            StatType.TotalPracticePuzzleWorld2Victories3Star,
            StatType.TotalPracticePuzzleWorld3Victories2Star,
            StatType.TotalPracticePuzzleWorld3Victories3Star,
            StatType.TotalPracticePuzzleWorld4Victories2Star,
            StatType.TotalPracticePuzzleWorld4Victories3Star,
            StatType.TotalPracticePuzzleWorld5Victories2Star,
            StatType.TotalPracticePuzzleWorld5Victories3Star,
            StatType.TotalPracticePuzzleWorld6Victories2Star,
            StatType.TotalPracticePuzzleWorld6Victories3Star,
            StatType.TotalPracticePuzzleWorld7Victories2Star,
            StatType.TotalPracticePuzzleWorld7Victories3Star,
            StatType.TotalPracticePuzzleWorld8Victories2Star,
            StatType.TotalPracticePuzzleWorld8Victories3Star,
            StatType.TotalPracticePuzzleWorld9Victories2Star,
            StatType.TotalPracticePuzzleWorld9Victories3Star,
            StatType.TotalPracticePuzzleWorld10Victories2Star,
            StatType.TotalPracticePuzzleWorld10Victories3Star,
            StatType.TotalPracticePuzzleWorld11Victories2Star,
            StatType.TotalPracticePuzzleWorld11Victories3Star,
            StatType.TotalPracticePuzzleWorld12Victories2Star,
            StatType.TotalPracticePuzzleWorld12Victories3Star
        };

        /// <summary>
        /// Twelve entries, holding only the 3-star victory stat of each world, in order from world
        /// 1 to world 12.
        /// </summary>
        private static StatType[] statsBPP3Star =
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

        /// <summary>
        /// Identical to statsBPP2or3Star for its first 24 entries, with
        /// StoryPracticePuzzleResetsInSession appended as the twenty-fifth. An edit to the world
        /// stats in either list has to be repeated in the other to keep them aligned.
        /// </summary>
        private static StatType[] statsBPP2or3StarWithReset =
        {
            StatType.TotalPracticePuzzleWorld1Victories2Star,
            StatType.TotalPracticePuzzleWorld1Victories3Star,
            StatType.TotalPracticePuzzleWorld2Victories2Star,
            StatType.TotalPracticePuzzleWorld2Victories3Star,
            StatType.TotalPracticePuzzleWorld3Victories2Star,
            StatType.TotalPracticePuzzleWorld3Victories3Star,
            StatType.TotalPracticePuzzleWorld4Victories2Star,
            StatType.TotalPracticePuzzleWorld4Victories3Star,
            StatType.TotalPracticePuzzleWorld5Victories2Star,
            StatType.TotalPracticePuzzleWorld5Victories3Star,
            StatType.TotalPracticePuzzleWorld6Victories2Star,
            StatType.TotalPracticePuzzleWorld6Victories3Star,
            StatType.TotalPracticePuzzleWorld7Victories2Star,
            StatType.TotalPracticePuzzleWorld7Victories3Star,
            StatType.TotalPracticePuzzleWorld8Victories2Star,
            StatType.TotalPracticePuzzleWorld8Victories3Star,
            StatType.TotalPracticePuzzleWorld9Victories2Star,
            StatType.TotalPracticePuzzleWorld9Victories3Star,
            StatType.TotalPracticePuzzleWorld10Victories2Star,
            StatType.TotalPracticePuzzleWorld10Victories3Star,
            StatType.TotalPracticePuzzleWorld11Victories2Star,
            StatType.TotalPracticePuzzleWorld11Victories3Star,
            StatType.TotalPracticePuzzleWorld12Victories2Star,
            StatType.TotalPracticePuzzleWorld12Victories3Star,
            StatType.StoryPracticePuzzleResetsInSession
        };

        /// <summary>
        /// The twelve 3-star stats of statsBPP3Star followed by StoryPracticePuzzleResetsInSession,
        /// thirteen entries in all. An edit to the world stats here has to be repeated in
        /// statsBPP3Star.
        /// </summary>
        private static StatType[] statsBPP3StarWithReset =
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
            StatType.TotalPracticePuzzleWorld12Victories3Star,
            StatType.StoryPracticePuzzleResetsInSession
        };

        /// <summary>
        /// Holds TotalMatchVictoriesStoryLevel as its single entry.
        /// </summary>
        private static StatType[] statsCMinMoves =
        {
            StatType.TotalMatchVictoriesStoryLevel
        };

        /// <summary>
        /// The Marathon lists start here. Each single-stat list holds one Marathon stat, and each
        /// combined list below puts MarathonScoreInRound first, followed by its second stat.
        /// </summary>
        private static StatType[] statsDMarathonBlocksShot =
        {
            StatType.MarathonScoreInRound
        };

        /// <summary>
        /// One entry, the Marathon triplet streak.
        /// </summary>
        private static StatType[] statsDMarathonTriplets =
        {
            StatType.MarathonTripletStreak
        };

        /// <summary>
        /// One entry, the amount of glass raised in Marathon.
        /// </summary>
        private static StatType[] statsDMarathonGlassRaised =
        {
            StatType.MarathonGlassRaised
        };

        /// <summary>
        /// Two entries, score in round and then glass raised. It is the union of
        /// statsDMarathonBlocksShot and statsDMarathonGlassRaised, in that order.
        /// </summary>
        private static StatType[] statsDMarathonBlocksShotGlassRaised =
        {
            StatType.MarathonScoreInRound,
            StatType.MarathonGlassRaised
        };

        /// <summary>
        /// One entry, the Marathon all-blocks-cleared stat.
        /// </summary>
        private static StatType[] statsDMarathonBlocksCleared =
        {
            StatType.MarathonAllBlocksCleared
        };

        /// <summary>
        /// Score in round and then all blocks cleared, combining statsDMarathonBlocksShot and
        /// statsDMarathonBlocksCleared in that order.
        /// </summary>
        private static StatType[] statsDMarathonBlocksShotBlocksCleared =
        {
            StatType.MarathonScoreInRound,
            StatType.MarathonAllBlocksCleared
        };

        /// <summary>
        /// One entry, the Marathon wildcard triplets stat.
        /// </summary>
        private static StatType[] statsDMarathonWildcardTriplet =
        {
            StatType.MarathonWildcardTriplets
        };

        /// <summary>
        /// Score in round and then wildcard triplets, combining the Marathon blocks-shot and
        /// wildcard-triplet lists.
        /// </summary>
        private static StatType[] statsDMarathonBlocksShotWildcardTriplet =
        {
            StatType.MarathonScoreInRound,
            StatType.MarathonWildcardTriplets
        };

        /// <summary>
        /// The Heartbeat lists mirror the Marathon ones using Heartbeat stats, except that this
        /// code has no glass-raised list for Heartbeat.
        /// </summary>
        private static StatType[] statsEHeartbeatBlocksShot =
        {
            StatType.HeartbeatScoreInRound
        };

        /// <summary>
        /// One entry, the Heartbeat triplet streak.
        /// </summary>
        private static StatType[] statsEHeartbeatTriplets =
        {
            StatType.HeartbeatTripletStreak
        };

        /// <summary>
        /// One entry, the Heartbeat all-blocks-cleared stat.
        /// </summary>
        private static StatType[] statsEHeartbeatBlocksCleared =
        {
            StatType.HeartbeatAllBlocksCleared
        };

        /// <summary>
        /// Heartbeat score in round followed by Heartbeat all blocks cleared, keeping the same
        /// score-first order as the Marathon pairs.
        /// </summary>
        private static StatType[] statsEHeartbeatBlocksShotBlocksCleared =
        {
            StatType.HeartbeatScoreInRound,
            StatType.HeartbeatAllBlocksCleared
        };

        /// <summary>
        /// One entry, the Heartbeat wildcard triplets stat.
        /// </summary>
        private static StatType[] statsEHeartbeatWildcardTriplet =
        {
            StatType.HeartbeatWildcardTriplets
        };

        /// <summary>
        /// Heartbeat score in round followed by Heartbeat wildcard triplets.
        /// </summary>
        private static StatType[] statsEHeartbeatBlocksShotWildcardTriplet =
        {
            StatType.HeartbeatScoreInRound,
            StatType.HeartbeatWildcardTriplets
        };

        /// <summary>
        /// The Infinipuzzle lists start here. Each holds one stat: all blocks cleared here, then
        /// segments cleared, story Infinipuzzle match victories and score in round.
        /// </summary>
        private static StatType[] statsFInfinipuzzleAllBlocksCleared =
        {
            StatType.InfinipuzzleAllBlocksCleared
        };

        private static StatType[] statsFInfinipuzzleSegmentCleared =
        {
            StatType.InfinipuzzleSegmentsCleared
        };

        private static StatType[] statsFInfinipuzzleFastStory =
        {
            StatType.TotalMatchVictoriesStoryInfinipuzzle
        };

        private static StatType[] statsFInfinipuzzleBlocksShot =
        {
            StatType.InfinipuzzleScoreInRound
        };

        /// <summary>
        /// The first puzzle race list counts total match victories, and the next counts consecutive
        /// round victories.
        /// </summary>
        private static StatType[] statsGPuzzleRaceMatchVictories =
        {
            StatType.TotalMatchVictoriesPuzzleRace
        };

        private static StatType[] statsGPuzzleRaceConsecutiveRoundVictories =
        {
            StatType.TotalRoundVictoriesConsecutivePuzzleRace
        };

        /// <summary>
        /// Passed as the stat list by all three in-progress TugOfWar challenges above. Its one
        /// entry is TotalMatchVictoriesTugOfWar, while the tracked-stat argument those challenges
        /// pass is TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, so the two arguments are set
        /// independently.
        /// </summary>
        private static StatType[] statsHTugOfWarMatchVictories =
        {
            StatType.TotalMatchVictoriesTugOfWar
        };

        /// <summary>
        /// Consecutive TugOfWar round victories, the round-level counterpart of the match-victory
        /// list above.
        /// </summary>
        private static StatType[] statsHTugOfWarConsecutiveRoundVictories =
        {
            StatType.TotalRoundVictoriesConsecutiveTugOfWar
        };

        /// <summary>
        /// One entry, Elimination match victories.
        /// </summary>
        private static StatType[] statsIEliminationMatchVictories =
        {
            StatType.TotalMatchVictoriesElimination
        };

        /// <summary>
        /// One entry, Freeplay match victories.
        /// </summary>
        private static StatType[] statsIFreeplayMatchVictories =
        {
            StatType.TotalMatchVictoriesFreeplay
        };
    }
}
