/*
 * Maps twenty-four ChallengeAndMedalId values to PuzzleRace Challenge objects, building each in
 * one of two shapes chosen by isCompleted. Every case uses the same big gold background, the
 * PuzzleRace foreground and the PuzzleRace bucket, and each has its own small background image,
 * running from Gold02 through Platinum01–11 to Rainbow03. An incomplete challenge gets thirteen
 * leading arguments plus five more: the shared statsGPuzzleRaceMatchVictories member, an enhancer,
 * a StatType, a starting value from StartingValueFromStat, and a test from TestStat or
 * TestStatAndResetStartingValueWhenQueried. A completed challenge gets only the same thirteen
 * leading arguments. Any other id yields null.
 */
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Builds a new Challenge on every call because each branch ends in new Challenge(...), and
        /// nothing is cached. The id alone decides the thirteen leading arguments; isCompleted only
        /// decides whether the five tracking arguments are added. For each id, both calls must
        /// carry identical leading arguments, or the completed and incomplete objects for that id
        /// would hold different display values. For example, G2_PuzzleRaceMatchVictoryTimer_2 with
        /// isCompleted false gets the countdown enhancer and a test; with true it gets the same
        /// text and images and neither of those.
        /// </summary>
        private static Challenge GetPuzzleRace1066To1089Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case returns from both of its branches, so no break is needed and control
            // never falls through to the next label. The default label is the only path that does
            // not produce a Challenge.
            switch (challengeId)
            {
                // Random-modifier, handicap, no-reset variant. Its text values "4" and "2" are
                // plain literals kept apart from the test, which checks
                // ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers and
                // ConsecutiveMatchPlaysUsingHandicapLevel2or3. Nothing in the code ties the
                // literal to the stat, so changing the modifier count means editing the
                // ContentString in both branches and the StatType in the test.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_7:
                    // Only the incomplete form carries stat tracking; a completed id goes straight
                    // to the shorter constructor call after this block.
                    if (!isCompleted)
                    {
                        // TotalMatchVictoriesConsecutivePuzzleRace appears three times here: as
                        // the tracked stat, as the input to StartingValueFromStat, and as the
                        // first stat given to TestStat. Every incomplete case in this method keeps
                        // those three the same. StartingValueFromStat is evaluated each time this
                        // branch runs, not once. TestStat gets three stat-and-count pairs, each
                        // with count 1, and then PuzzleRaceResetsInSession on its own with no
                        // count after it.
                        return new Challenge(
                            ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_7,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallGold02,
                            ChallengeImage.ForegroundPuzzleRace,
                            4900,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace), 
                            new ContentString("4"), 
                            new ContentString("2"), 
                            null, 
                            null, 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            409, 
                            statsGPuzzleRaceMatchVictories, 
                            noEnhancer, 
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace, 
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                1,
                                StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                1,
                                StatType.PuzzleRaceResetsInSession
                            ));
                    }
                    // Completed form: the same thirteen leading arguments as the call above,
                    // ending with 409. No stats member, enhancer, stat or test is passed, so edits
                    // to the text or images must be repeated in both calls.
                    return new Challenge(
                                ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_7,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold02,
                                ChallengeImage.ForegroundPuzzleRace,
                                4900,
                                StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("4"), 
                                new ContentString("2"), 
                                null, 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket, 
                                409
                                );
                // Named-modifier counterpart of the first case. The second text value is the
                // ConfigurationModifierWildcards string rather than a number, and the test pairs
                // ConsecutiveMatchPlaysUsingWildcards with the handicap stat. The third text value
                // "2" goes with HandicapLevel2or3, the same pairing as in the random-modifier
                // case.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_7:
                    // Selects the five-argument tracking tail for a challenge not yet completed.
                    if (!isCompleted)
                    {
                        // There is no trailing PuzzleRaceResetsInSession here, so TestStat gets
                        // exactly six arguments: three stat-and-count pairs, each with count 1.
                        // The thirteenth argument is 309, where the random-modifier case uses 409.
                        return new Challenge(
                                ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_7,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold03,
                                ChallengeImage.ForegroundPuzzleRace,
                                4900,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString(StringId.ConfigurationModifierWildcards), 
                                new ContentString("2"), 
                                null,
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket, 
                                309, 
                                statsGPuzzleRaceMatchVictories, 
                                noEnhancer, 
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace, 
                                StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), 
                                TestStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                    1,
                                    StatType.ConsecutiveMatchPlaysUsingWildcards,
                                    1,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                    1)
                            );
                    }
                    // Repeats the thirteen leading arguments of the incomplete call, including
                    // BackgroundSmallGold03 and 309; the two calls must be changed together.
                    return new Challenge(
                                ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_7,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold03,
                                ChallengeImage.ForegroundPuzzleRace,
                                4900,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString(StringId.ConfigurationModifierWildcards), 
                                new ContentString("2"), 
                                null,
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket, 
                                309
                                );
                // Stricter-handicap, no-reset form of the Wildcards challenge. The text value is
                // "3" and the test uses ConsecutiveMatchPlaysUsingHandicapLevel3 instead of the
                // 2or3 stat. In every handicap case in this method, a text value of "2" goes with
                // HandicapLevel2or3, "3" goes with HandicapLevel3, and Singular StringIds pass
                // null with the 1or2or3 stat.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_8:
                    // A false isCompleted adds the reset-checking test below; a true one gives
                    // only the display arguments.
                    if (!isCompleted)
                    {
                        // Adds PuzzleRaceResetsInSession as the last TestStat argument, as every
                        // id here whose name contains NoResets does. In this call it is the only
                        // stat not followed by a count, so appending a count after it would change
                        // the argument pattern that all the no-reset cases share.
                        return new Challenge(
                                ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_8,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold04,
                                ChallengeImage.ForegroundPuzzleRace,
                                4900,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString(StringId.ConfigurationModifierWildcards), 
                                new ContentString("3"), 
                                null,
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket, 
                                309, 
                                statsGPuzzleRaceMatchVictories, 
                                noEnhancer, 
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace, 
                                StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                    1,
                                    StatType.ConsecutiveMatchPlaysUsingWildcards,
                                    1,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                    1,
                                    StatType.PuzzleRaceResetsInSession
                                )
                            );
                    }
                    // Completed form of the stricter-handicap Wildcards challenge.
                    // BackgroundSmallGold04, 4900, the "3" text value and 309 all match the
                    // incomplete call.
                    return new Challenge(
                                ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_8,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold04,
                                ChallengeImage.ForegroundPuzzleRace,
                                4900,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString(StringId.ConfigurationModifierWildcards), 
                                new ContentString("3"), 
                                null,
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket, 
                                309
                                );
                // Over-human, random-modifier case. TestStatAndResetStartingValueWhenQueried gets
                // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace with count 3 and
                // ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers with count 1. The text values
                // are "3", PlayerHumanPlural and "3": the first equals the count passed to the
                // test, and the second equals the number in the 3OrMore stat name, but each is
                // typed separately.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_6:
                    // The tracking form is chosen only while the challenge is open; the count-3
                    // test is absent from the completed form.
                    if (!isCompleted)
                    {
                        // First case in the switch with a fourth text value, so only one null
                        // comes before the bucket. Throughout this method, TestStat always gets a
                        // first count of 1, and TestStatAndResetStartingValueWhenQueried always
                        // gets 2 or 3. This case follows that rule by using the latter with 3.
                        return new Challenge(
                                ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_6,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold05,
                                ChallengeImage.ForegroundPuzzleRace,
                                4900,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.PlayerHumanPlural), 
                                new ContentString("3"), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                309,
                                statsGPuzzleRaceMatchVictories, 
                                noEnhancer, 
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                                    3,
                                    StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers,
                                    1)
                            );
                    }
                    // Completed form with the same four text values, 4900 and 309, and no
                    // reset-on-query test.
                    return new Challenge(
                                ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_6,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold05,
                                ChallengeImage.ForegroundPuzzleRace,
                                4900,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.PlayerHumanPlural), 
                                new ContentString("3"), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                309
                                );
                // The only case with a real enhancer and a non-consecutive stat.
                // ChallengeGameplayEnhancer is built with CountdownTimer and ModeType.PuzzleRace,
                // and its last argument, 30, matches the text value "30". These are two separate
                // literals, so a new time limit needs both changed. The case passes -1 where most
                // cases pass values such as 409.
                case ChallengeAndMedalId.G2_PuzzleRaceMatchVictoryTimer_2:
                    // The enhancer exists only in the incomplete form, so this condition also
                    // decides whether a timer object is created at all.
                    if (!isCompleted)
                    {
                        // The enhancer is created fresh on each call with new, while every other
                        // incomplete case passes the shared noEnhancer. The test is the simplest
                        // in this method: TestStat with one pair, TotalMatchVictoriesPuzzleRace
                        // and 1. The same stat feeds StartingValueFromStat and the tracked-stat
                        // argument.
                        return new Challenge(
                                ChallengeAndMedalId.G2_PuzzleRaceMatchVictoryTimer_2,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold06,
                                ChallengeImage.ForegroundPuzzleRace,
                                4900,
                                StringId.QuestMultiplayerMatchVictoryTimer,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("30"),
                                null, 
                                null, 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket, 
                                -1, 
                                statsGPuzzleRaceMatchVictories, 
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 30), 
                                StatType.TotalMatchVictoriesPuzzleRace, 
                                StartingValueFromStat(StatType.TotalMatchVictoriesPuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesPuzzleRace, 1)
                            );
                    }
                    // The completed form drops the CountdownTimer enhancer together with the other
                    // tracking arguments; only the "30" text value is left of the time limit.
                    return new Challenge(
                                ChallengeAndMedalId.G2_PuzzleRaceMatchVictoryTimer_2,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold06,
                                ChallengeImage.ForegroundPuzzleRace,
                                4900,
                                StringId.QuestMultiplayerMatchVictoryTimer,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("30"),
                                null, 
                                null, 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket, 
                                -1
                                );
                // Same shape as the Wildcards handicap case, with
                // ConfigurationModifierRepeatedColorLock as text and
                // ConsecutiveMatchPlaysUsingRepeatedColorLock in the test. It passes 409 where the
                // Wildcards case passes 309, and its small background is Gold07.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_10:
                    // An open challenge takes the long call with three count-1 pairs.
                    if (!isCompleted)
                    {
                        // The test has three pairs with count 1: consecutive wins,
                        // RepeatedColorLock plays, and HandicapLevel2or3 plays. There is no reset
                        // stat, matching the absence of NoResets in the id.
                        return new Challenge(
                                    ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_10,
                                    ChallengeImage.BackgroundBigGold01,
                                    ChallengeImage.BackgroundSmallGold07,
                                    ChallengeImage.ForegroundPuzzleRace,
                                    4900,
                                    StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                                    new ContentString(StringId.PuzzleRace), 
                                    new ContentString(StringId.ConfigurationModifierRepeatedColorLock), 
                                    new ContentString("2"), 
                                    null,
                                    null, 
                                    ChallengeBucketId.PuzzleRaceBucket, 
                                    409, 
                                    statsGPuzzleRaceMatchVictories,
                                    noEnhancer, 
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace, 
                                    StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), 
                                    TestStat(
                                        StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                        1,
                                        StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock,
                                        1,
                                        StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                        1)
                                );
                    }
                    // Completed mirror; RepeatedColorLock, "2" and 409 must stay identical to the
                    // incomplete call.
                    return new Challenge(
                                ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_10,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold07,
                                ChallengeImage.ForegroundPuzzleRace,
                                4900,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString(StringId.ConfigurationModifierRepeatedColorLock), 
                                new ContentString("2"), 
                                null,
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket, 
                                409
                                );
                // Hard-bot, random-modifier case with text values "1", RobotHard and "8". The test
                // pairs TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace with count 1
                // and ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers with count 1. Bot cases
                // here use RobotHard when the count is 1 and RobotHardPlural when it is 2 or 3, so
                // the opponent string should follow any change to the count.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_16:
                    // Only an incomplete challenge needs the hard-bot stat and its starting value.
                    if (!isCompleted)
                    {
                        // Uses TestStat rather than the reset-on-query form because the first
                        // count is 1. The stat passed to StartingValueFromStat is the hard-bot
                        // consecutive one, the same one the test checks first.
                        return new Challenge(
                                ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_16,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold08,
                                ChallengeImage.ForegroundPuzzleRace,
                                4900,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("1"),
                                new ContentString(StringId.RobotHard), 
                                new ContentString("8"), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                809,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer, 
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                TestStat(
                                    StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                                    1,
                                    StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers,
                                    1
                                ));
                    }
                    // Completed form keeping "1", RobotHard, "8" and 809 exactly as in the
                    // incomplete call.
                    return new Challenge(
                                ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_16,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold08,
                                ChallengeImage.ForegroundPuzzleRace,
                                4900,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("1"),
                                new ContentString(StringId.RobotHard), 
                                new ContentString("8"), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                809
                                );
                // Medium-bot case combining a named modifier with a third condition. The StringId
                // ends in RubberBanding, and the test adds
                // ConsecutiveMatchPlaysWithRubberBandingEnabled as a third pair. The fourth text
                // value is the Wildcards modifier string, not a number.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_28:
                    // Chooses the three-pair rubber-banding test for an open challenge.
                    if (!isCompleted)
                    {
                        // TestStatAndResetStartingValueWhenQueried gets three pairs: the
                        // medium-bot-or-harder consecutive stat with 3, then Wildcards and rubber
                        // banding, each with 1. The text "3" and RobotMediumPlural match that
                        // first count of 3.
                        return new Challenge(
                                ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_28,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold09,
                                ChallengeImage.ForegroundPuzzleRace,
                                4900,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.RobotMediumPlural), 
                                new ContentString(StringId.ConfigurationModifierWildcards), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                309,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer, 
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                                    3,
                                    StatType.ConsecutiveMatchPlaysUsingWildcards, 
                                    1,
                                    StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                    1
                                    )
                            );
                    }
                    // Completed form: RobotMediumPlural, the Wildcards string and 309, with no
                    // rubber-banding stat because no test is attached.
                    return new Challenge(
                                ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_28,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold09,
                                ChallengeImage.ForegroundPuzzleRace,
                                4900,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.RobotMediumPlural), 
                                new ContentString(StringId.ConfigurationModifierWildcards), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                309
                                );
                // Five-modifier version of the first case. It has "5" in the text and
                // ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers in the test, and it passes 4925
                // and 509 in place of 4900 and 409. The reset stat still closes the TestStat list.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_10:
                    // The incomplete branch carries the five-modifier, handicap and reset
                    // conditions.
                    if (!isCompleted)
                    {
                        // The four TestStat entries are the consecutive-win stat with 1, the
                        // 5OrMore stat with 1, the HandicapLevel2or3 stat with 1, and
                        // PuzzleRaceResetsInSession with no count. The text "2" matches the 2or3
                        // handicap stat.
                        return new Challenge(
                                ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_10,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold10,
                                ChallengeImage.ForegroundPuzzleRace,
                                4925,
                                StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("5"), 
                                new ContentString("2"), 
                                null, 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                509,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer, 
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                    1,
                                    StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers,
                                    1,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 
                                    1,
                                    StatType.PuzzleRaceResetsInSession)
                            );
                    }
                    // Completed counterpart with BackgroundSmallGold10, 4925, "5", "2" and 509.
                    return new Challenge(
                                ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_10,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold10,
                                ChallengeImage.ForegroundPuzzleRace,
                                4925,
                                StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("5"), 
                                new ContentString("2"), 
                                null, 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                509
                                );
                // Singular form. ConfigurationModifierColumnFlip is the only value after
                // PuzzleRace, so three nulls follow, and the test uses
                // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3. Every Singular handicap StringId
                // in this method goes with the 1or2or3 stat and no handicap text value.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_24:
                    // Picks the long call with the ColumnFlip and 1or2or3 handicap test.
                    if (!isCompleted)
                    {
                        // Three nulls stand in the third, fourth and fifth text positions before
                        // the bucket. The test is three count-1 pairs with no reset stat, and 909
                        // is passed in the thirteenth position.
                        return new Challenge(
                                ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_24,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold11,
                                ChallengeImage.ForegroundPuzzleRace,
                                4925,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString(StringId.ConfigurationModifierColumnFlip), 
                                null, 
                                null, 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                909,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer, 
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                    1,
                                    StatType.ConsecutiveMatchPlaysUsingColumnFlip,
                                    1,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
                                    1)
                            );
                    }
                    // Completed form, the last gold case: BackgroundSmallGold11, 4925 and 909 with
                    // a single modifier text value.
                    return new Challenge(
                                ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_24,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold11,
                                ChallengeImage.ForegroundPuzzleRace,
                                4925,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString(StringId.ConfigurationModifierColumnFlip), 
                                null, 
                                null, 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                909
                                );
                // Human-opponent counterpart of the medium-bot rubber-banding case. It uses the
                // same StringId, text values "3", PlayerHumanPlural and the Sprouts modifier
                // string, and a test of the over-any-human stat with 3, Sprouts with 1 and rubber
                // banding with 1. It is the first case with a platinum small background.
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_19:
                    // Only an open challenge gets the three-pair reset-on-query test.
                    if (!isCompleted)
                    {
                        // The over-any-human consecutive stat is passed to both
                        // StartingValueFromStat and the test. Because the first count is 3, the
                        // reset-on-query helper is used, following the rule that TestStat here
                        // always starts with 1.
                        return new Challenge(
                                ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_19,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum01,
                                ChallengeImage.ForegroundPuzzleRace,
                                4950,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.PlayerHumanPlural), 
                                new ContentString(StringId.ConfigurationModifierSprouts), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                509,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer, 
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                                    3,
                                    StatType.ConsecutiveMatchPlaysUsingSprouts, 
                                    1,
                                    StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 
                                    1
                                    )
                            );
                    }
                    // Completed form: BackgroundSmallPlatinum01, 4950 and 509, with the Sprouts
                    // text value kept.
                    return new Challenge(
                                ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_19,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum01,
                                ChallengeImage.ForegroundPuzzleRace,
                                4950,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.PlayerHumanPlural), 
                                new ContentString(StringId.ConfigurationModifierSprouts), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                509
                                );
                // Singular random-modifier handicap case. Only "6" follows PuzzleRace, which
                // matches ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, and the handicap stat
                // is the 1or2or3 one. Both branches pass 4950 and 609.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_12:
                    // The test with the 6OrMore and 1or2or3 stats exists only in this branch.
                    if (!isCompleted)
                    {
                        // TestStat gets three count-1 pairs with no reset stat, though the text
                        // and StringId follow the same Singular pattern as the ten-modifier
                        // no-reset case at the end of the switch.
                        return new Challenge(
                                ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_12,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum02,
                                ChallengeImage.ForegroundPuzzleRace,
                                4950,
                                StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("6"),
                                null, 
                                null, 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                609,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer, 
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                    1, 
                                    StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 
                                    1, 
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 
                                    1
                            ) );
                    }
                    // Completed form with "6" as the only number in the text and 609 in the
                    // thirteenth position.
                    return new Challenge(
                                ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_12,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum02,
                                ChallengeImage.ForegroundPuzzleRace,
                                4950,
                                StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("6"),
                                null, 
                                null, 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                609
                                );
                // Over-human DoubleShot case with two conditions only: the over-any-human stat
                // with 3 and ConsecutiveMatchPlaysUsingDoubleShot with 1, so it has no
                // rubber-banding pair. It passes 4925 although the cases on either side pass 4950,
                // so these values do not follow case order.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_30:
                    // Adds the two-pair test only for an incomplete challenge.
                    if (!isCompleted)
                    {
                        // Uses the plain UsingModifier StringId rather than the RubberBanding one,
                        // which fits a test with no rubber-banding stat. The first count, 3,
                        // equals the text value "3".
                        return new Challenge(
                                ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_30,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum03,
                                ChallengeImage.ForegroundPuzzleRace,
                                4925,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.PlayerHumanPlural), 
                                new ContentString(StringId.ConfigurationModifierDoubleShot), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                809,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer, 
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                                    3, 
                                    StatType.ConsecutiveMatchPlaysUsingDoubleShot, 
                                    1
                                ));
                    }
                    // Completed form: PlayerHumanPlural, the DoubleShot string, 4925 and 809.
                    return new Challenge(
                                ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_30,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum03,
                                ChallengeImage.ForegroundPuzzleRace,
                                4925,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.PlayerHumanPlural), 
                                new ContentString(StringId.ConfigurationModifierDoubleShot), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                809
                                );
                // Uses the non-consecutive TotalMatchVictoriesOverHardBotOrHarderPuzzleRace stat,
                // unlike the hard-bot cases that use the Consecutive one. The test is that stat
                // with 3 plus ConsecutiveMatchPlaysWithRubberBandingEnabled with 1, and -1 is
                // passed where most cases pass a three- or four-digit number.
                case ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_9:
                    // An open challenge gets the non-consecutive hard-bot stat and its starting
                    // value.
                    if (!isCompleted)
                    {
                        // No modifier string is given, so the fourth and fifth text positions are
                        // null. The StringId ends in RubberBanding to go with the single extra
                        // rubber-banding pair.
                        return new Challenge(
                                ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_9,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum04,
                                ChallengeImage.ForegroundPuzzleRace,
                                4950,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.RobotHardPlural),
                                null, 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                -1,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer, 
                                StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace,
                                    3, 
                                    StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 
                                    1
                                    )
                            );
                    }
                    // Completed form keeping RobotHardPlural, 4950 and -1, with no stat-based
                    // test.
                    return new Challenge(
                                ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_9,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum04,
                                ChallengeImage.ForegroundPuzzleRace,
                                4950,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.RobotHardPlural),
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                -1
                                );
                // Shares the non-consecutive hard-bot stat, count 3, "3" and RobotHardPlural with
                // the rubber-banding hard-bot case. Its test ends with PuzzleRaceResetsInSession
                // and no count, the same trailing form the TestStat no-reset cases use, here given
                // to TestStatAndResetStartingValueWhenQueried.
                case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_9:
                    // Selects the reset-checking form while the challenge is incomplete.
                    if (!isCompleted)
                    {
                        // The test has one pair, the hard-bot stat with 3, followed by the reset
                        // stat alone. This is one of only two cases where the reset stat follows a
                        // single pair.
                        return new Challenge(
                            ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_9,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallPlatinum05,
                            ChallengeImage.ForegroundPuzzleRace,
                            4950,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace,
                                3,
                                StatType.PuzzleRaceResetsInSession
                            )
                            );
                    }
                    // Completed form with BackgroundSmallPlatinum05, the NoResets StringId and -1.
                    return new Challenge(
                            ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_9,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallPlatinum05,
                            ChallengeImage.ForegroundPuzzleRace,
                            4950,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            new ContentString(StringId.PuzzleRace), 
                            new ContentString("3"), 
                            new ContentString(StringId.RobotHardPlural),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1
                            );
                // The only case with a count of 2. The text "2" and RobotHardPlural sit beside a
                // test of the hard-bot consecutive stat with 2 and
                // ConsecutiveMatchPlaysUsingStaggeredBlockLock with 1.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_65:
                    // Only this branch carries the count-2 test and the StaggeredBlockLock stat.
                    if (!isCompleted)
                    {
                        // A count of 2 still counts as above 1, so the reset-on-query helper is
                        // used rather than TestStat. The fourth text value is the
                        // StaggeredBlockLock modifier string.
                        return new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_65,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum06,
                                ChallengeImage.ForegroundPuzzleRace,
                                4975,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("2"), 
                                new ContentString(StringId.RobotHardPlural), 
                                new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                609,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer, 
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                                    2,
                                    StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 
                                    1
                                    )
                            );
                    }
                    // Completed form: "2", RobotHardPlural, the StaggeredBlockLock string, 4975
                    // and 609.
                    return new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_65,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum06,
                                ChallengeImage.ForegroundPuzzleRace,
                                4975,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("2"), 
                                new ContentString(StringId.RobotHardPlural), 
                                new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                609
                                );
                // RepeatedColorLock with the stricter handicap. It has text "3" and
                // HandicapLevel3, plus the trailing reset stat, on the same pattern as the
                // stricter-handicap Wildcards case but with 4975 and 409.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_11:
                    // An open challenge gets the four-entry test ending in the reset stat.
                    if (!isCompleted)
                    {
                        // TestStat gets three count-1 pairs, then PuzzleRaceResetsInSession with
                        // no count. The "3" text value follows the rule that HandicapLevel3 goes
                        // with "3".
                        return new Challenge(
                                ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_11,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum07,
                                ChallengeImage.ForegroundPuzzleRace,
                                4975,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString(StringId.ConfigurationModifierRepeatedColorLock), 
                                new ContentString("3"), 
                                null, 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                409,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer, 
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                    1,
                                    StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 
                                    1,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 
                                    1,
                                    StatType.PuzzleRaceResetsInSession)
                            );
                    }
                    // Completed form with BackgroundSmallPlatinum07, the RepeatedColorLock string,
                    // "3" and 409.
                    return new Challenge(
                                ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_11,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum07,
                                ChallengeImage.ForegroundPuzzleRace,
                                4975,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString(StringId.ConfigurationModifierRepeatedColorLock), 
                                new ContentString("3"), 
                                null, 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                409
                                );
                // Medium-bot RowShift case: the medium-or-harder consecutive stat with 3 and
                // ConsecutiveMatchPlaysUsingRowShift with 1. The fourth text value is the RowShift
                // modifier string.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_75:
                    // Adds the RowShift test only while the challenge is open.
                    if (!isCompleted)
                    {
                        // The first count, 3, matches the "3" text value, and RobotMediumPlural
                        // matches the medium-bot stat. The plain UsingModifier StringId is used
                        // because there is no rubber-banding pair.
                        return new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_75,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum08,
                                ChallengeImage.ForegroundPuzzleRace,
                                4975,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.RobotMediumPlural), 
                                new ContentString(StringId.ConfigurationModifierRowShift), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                709,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer, 
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                                    3,
                                    StatType.ConsecutiveMatchPlaysUsingRowShift, 
                                    1
                            ));
                    }
                    // Completed form: the RowShift string, 4975 and 709.
                    return new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_75,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum08,
                                ChallengeImage.ForegroundPuzzleRace,
                                4975,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.RobotMediumPlural), 
                                new ContentString(StringId.ConfigurationModifierRowShift), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                709
                                );
                // Hard-bot handicap case with no modifier. Its fourth text value "2" goes with
                // ConsecutiveMatchPlaysUsingHandicapLevel2or3, while "3" and RobotHardPlural go
                // with the count of 3 on the hard-bot consecutive stat. It uses a Handicapping
                // StringId rather than a modifier one.
                case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_7:
                    // Only an incomplete challenge gets the hard-bot handicap test.
                    if (!isCompleted)
                    {
                        // This is the first case passing 5000, and it passes -1 in the thirteenth
                        // position. The test is two pairs: the hard-bot consecutive stat with 3,
                        // then the 2or3 handicap stat with 1.
                        return new Challenge(
                                ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_7,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum09,
                                ChallengeImage.ForegroundPuzzleRace,
                                5000,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.RobotHardPlural), 
                                new ContentString("2"), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                -1,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer, 
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                                    3,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 
                                    1
                                    )
                            );
                    }
                    // Completed form with BackgroundSmallPlatinum09, "3", RobotHardPlural, "2",
                    // 5000 and -1.
                    return new Challenge(
                                ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_7,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum09,
                                ChallengeImage.ForegroundPuzzleRace,
                                5000,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.RobotHardPlural), 
                                new ContentString("2"), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                -1
                                );
                // Medium-bot DoubleShot case. Its test matches the over-human DoubleShot case
                // except that the counted stat is the medium-bot-or-harder consecutive one, and it
                // passes 5000 where that case passes 4925.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_87:
                    // The medium-bot DoubleShot test is attached only in the open form.
                    if (!isCompleted)
                    {
                        // Two pairs: the medium-bot consecutive stat with 3 and
                        // ConsecutiveMatchPlaysUsingDoubleShot with 1. The same medium-bot stat is
                        // given to StartingValueFromStat.
                        return new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_87,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum10,
                                ChallengeImage.ForegroundPuzzleRace,
                                5000,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.RobotMediumPlural), 
                                new ContentString(StringId.ConfigurationModifierDoubleShot), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                809,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer, 
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                                    3,
                                    StatType.ConsecutiveMatchPlaysUsingDoubleShot, 
                                    1
                            ));
                    }
                    // Completed form: RobotMediumPlural, the DoubleShot string, 5000 and 809.
                    return new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_87,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum10,
                                ChallengeImage.ForegroundPuzzleRace,
                                5000,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.RobotMediumPlural), 
                                new ContentString(StringId.ConfigurationModifierDoubleShot), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                809
                                );
                // Nine-modifier version of the hard-bot random-modifier case. It has "9" in the
                // text and ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers in the test, with 5000
                // and 909 instead of 4900 and 809.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_17:
                    // An open challenge gets the count-1 TestStat with the 9OrMore stat.
                    if (!isCompleted)
                    {
                        // RobotHard stays singular because the count is 1, and TestStat is used
                        // for the same reason. This is the last platinum small background,
                        // Platinum11.
                        return new Challenge(
                                ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_17,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum11,
                                ChallengeImage.ForegroundPuzzleRace,
                                5000,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("1"),
                                new ContentString(StringId.RobotHard), 
                                new ContentString("9"), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                909,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer, 
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                TestStat(
                                    StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                                    1,
                                    StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers,
                                    1
                                    )
                            );
                    }
                    // Completed form with "1", RobotHard, "9", 5000 and 909.
                    return new Challenge(
                                ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_17,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum11,
                                ChallengeImage.ForegroundPuzzleRace,
                                5000,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("1"),
                                new ContentString(StringId.RobotHard), 
                                new ContentString("9"), 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                909
                                );
                // Over-human, no-reset case using the non-consecutive
                // TotalMatchVictoriesOverAnyHumanPuzzleRace stat with 3 and the trailing reset
                // stat. It has the first rainbow small background.
                case ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_2:
                    // Only this branch carries the non-consecutive human stat and its starting
                    // value.
                    if (!isCompleted)
                    {
                        // The other case where the reset stat follows a single pair; it mirrors
                        // the hard-bot no-reset case, with PlayerHumanPlural and the any-human
                        // stat in place of the bot ones.
                        return new Challenge(
                                ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_2,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallRainbow01,
                                ChallengeImage.ForegroundPuzzleRace,
                                5000,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.PlayerHumanPlural), 
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                -1,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer, 
                                StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace,
                                    3,
                                    StatType.PuzzleRaceResetsInSession
                            ));
                    }
                    // Completed form with BackgroundSmallRainbow01, PlayerHumanPlural, 5000 and
                    // -1.
                    return new Challenge(
                                ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_2,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallRainbow01,
                                ChallengeImage.ForegroundPuzzleRace,
                                5000,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("3"), 
                                new ContentString(StringId.PlayerHumanPlural), 
                                null, 
                                null, 
                                ChallengeBucketId.PuzzleRaceBucket,
                                -1
                                );
                // Sprouts no-reset case. A single modifier string is the only text after
                // PuzzleRace, so three nulls follow. TestStat gets the consecutive stat with 1,
                // Sprouts with 1, and the trailing reset stat. Its StringId has no Singular or
                // Plural suffix and it has no handicap pair.
                case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_8:
                    // Selects the Sprouts and reset test for an open challenge.
                    if (!isCompleted)
                    {
                        // Passes 509 and 5000. Only two pairs come before the reset stat, so
                        // TestStat gets five arguments here, compared with seven in the handicap
                        // no-reset cases.
                        return new Challenge(
                                ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_8,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallRainbow02,
                                ChallengeImage.ForegroundPuzzleRace,
                                5000,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString(StringId.ConfigurationModifierSprouts), 
                                null, 
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                509,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer, 
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                    1,
                                    StatType.ConsecutiveMatchPlaysUsingSprouts, 
                                    1,
                                    StatType.PuzzleRaceResetsInSession
                            ));
                    }
                    // Completed form with BackgroundSmallRainbow02, the Sprouts string, 5000 and
                    // 509.
                    return new Challenge(
                                ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_8,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallRainbow02,
                                ChallengeImage.ForegroundPuzzleRace,
                                5000,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString(StringId.ConfigurationModifierSprouts), 
                                null, 
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                509
                                );
                // Largest random-modifier case: "10" with
                // ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, the 1or2or3 handicap stat,
                // the trailing reset stat, and 1009, the only four-digit value passed in the
                // thirteenth position.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_24:
                    // An open challenge gets the seven-argument TestStat list.
                    if (!isCompleted)
                    {
                        // Singular no-reset StringId: "10" is the only number after PuzzleRace and
                        // no handicap text is given, matching the 1or2or3 handicap stat. TestStat
                        // gets three count-1 pairs and ends with PuzzleRaceResetsInSession.
                        return new Challenge(
                                ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_24,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallRainbow03,
                                ChallengeImage.ForegroundPuzzleRace,
                                5000,
                                StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("10"), 
                                null, 
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                1009,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer, 
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                    1,
                                    StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 
                                    1,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 
                                    1,
                                    StatType.PuzzleRaceResetsInSession
                            ));
                    }
                    // Completed form, the last case: BackgroundSmallRainbow03, "10", 5000 and
                    // 1009, with the three trailing text positions null.
                    return new Challenge(
                                ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_24,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallRainbow03,
                                ChallengeImage.ForegroundPuzzleRace,
                                5000,
                                StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular,
                                new ContentString(StringId.PuzzleRace), 
                                new ContentString("10"), 
                                null, 
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                1009
                                );
            // Any id other than the twenty-four handled above returns null instead of throwing, so
            // a caller must check the result before using it.
            default:
                return null;
            }
        }
    }
}
