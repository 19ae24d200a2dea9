/*
 * Maps each of twenty-four puzzle-race challenge ids to a newly built Challenge, and isCompleted
 * picks one of two argument lists for the same id. Both lists share the display data: the id,
 * three images, a number, a string template, up to five content strings, the bucket and the
 * integer after it. The completed list ends in null, null, StatType.Null, null, null. The open
 * list instead adds statsGPuzzleRaceMatchVictories, an enhancer, the tracked stat, a starting
 * value read from that same stat, and a test built by TestStat or
 * TestStatAndResetStartingValueWhenQueried. The method keeps no state between calls, and any id
 * without a case gives null.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges {
    public static partial class ChallengeFactory {
        /// <summary>
        /// Returns a Challenge for the ids listed below, or null for any other id. For every case
        /// the first thirteen constructor arguments are identical in both branches, so a change to
        /// display data has to be made twice per case, once in each branch.
        /// </summary>
        private static Challenge GetPuzzleRace1166To1189Challenge(ChallengeAndMedalId challengeId, bool isCompleted) {
            // Every case ends in a return, so no case falls into the next, and the order of cases
            // only affects reading. Down the list, the fifth constructor argument never decreases
            // (5400, 5425, 5450, 5475, 5500, 5525). Each case uses its own small background image,
            // while the big background, the foreground and the bucket are the same throughout.
            switch (challengeId) {
                // Shot blockers with rubber banding and no resets. The open form tests general
                // consecutive victories at 1, plus the shot-blocker and rubber-banding play
                // streaks at 1. It ends with PuzzleRaceResetsInSession passed without a count, the
                // same trailing form used by every NoResets-named id in this switch.
                case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_1:
                    // A completed challenge carries display data only. The five tracking arguments
                    // become null, null, StatType.Null, null, null, so this branch never calls
                    // StartingValueFromStat and never builds a test.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_1,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver05,
                            ChallengeImage.ForegroundPuzzleRace,
                            5400,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            129,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // StartingValueFromStat runs here as part of argument evaluation. The starting
                    // value therefore reflects the stat at the moment this method is called, and a
                    // later call can give a different value. The stat passed to it is the same one
                    // given as the tracked stat and as TestStat's first argument; keep all three
                    // in step.
                    return new Challenge(
                        ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_1,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallSilver05,
                        ChallengeImage.ForegroundPuzzleRace,
                        5400,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierShotBlockers),
                        null, null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        129,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                 StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1,
                                 StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1,
                                 StatType.PuzzleRaceResetsInSession)
                    );
                // One win over the nightmare bot with random modifiers. The content strings "1"
                // and the singular RobotNightmare go with the count 1 in TestStat. The "8" matches
                // ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, so changing the shown number
                // without the stat, or the reverse, makes text and test disagree.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_26:
                    // Same display values as the open form below, including
                    // BackgroundSmallSilver06 and 809; only the tracking tail is dropped.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_26,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver06,
                            ChallengeImage.ForegroundPuzzleRace,
                            5400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotNightmare),
                            new ContentString("8"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // Tracks TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace rather than
                    // the general victories stat used by the handicap cases. The only modifier
                    // pair is ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers at 1.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_26,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallSilver06,
                        ChallengeImage.ForegroundPuzzleRace,
                        5400,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("1"),
                        new ContentString(StringId.RobotNightmare),
                        new ContentString("8"),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
                                 StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1)
                    );
                // Random modifiers with handicapping. There are two numeric content strings: "4"
                // lines up with ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, and "2" with
                // ConsecutiveMatchPlaysUsingHandicapLevel2or3. The template is the Plural variant
                // of the random-modifier handicapping string.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_7:
                    // The completed form keeps both numeric strings, "4" and "2", so the finished
                    // challenge renders with the same values as the open one.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_7,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver07,
                            ChallengeImage.ForegroundPuzzleRace,
                            5400,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("4"),
                            new ContentString("2"),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // Tests three stat-count pairs, each with count 1: general consecutive
                    // victories, the 4-or-more random modifier streak and the level 2-or-3
                    // handicap streak. There is no trailing resets stat, unlike the NoResets
                    // variants _19 and _22.
                    return new Challenge(
                        ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_7,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallSilver07,
                        ChallengeImage.ForegroundPuzzleRace,
                        5400,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("4"),
                        new ContentString("2"),
                        null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        409,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                 StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1,
                                 StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                    );
                // Shot blockers with handicap level 3. The "3" is paired with
                // ConsecutiveMatchPlaysUsingHandicapLevel3, a single level, whereas the cases that
                // show "2" use the Level2or3 stat.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_2:
                    // The integer after the bucket, 129, also appears in the shot-blocker cases
                    // _1, _8 and _9. Here, as everywhere, both branches carry the same value.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_2,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundPuzzleRace,
                            5425,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            new ContentString("3"),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            129,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // TestStat receives general victories at 1,
                    // ConsecutiveMatchPlaysUsingShotBlockers at 1 and the level 3 handicap streak
                    // at 1. noEnhancer is passed instead of a newly built
                    // ChallengeGameplayEnhancer.
                    return new Challenge(
                        ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_2,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallSilver08,
                        ChallengeImage.ForegroundPuzzleRace,
                        5425,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierShotBlockers),
                        new ContentString("3"),
                        null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        129,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                 StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1,
                                 StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1)
                    );
                // Double shot, handicap level 3 and no resets. It follows the _2 pattern but adds
                // the trailing PuzzleRaceResetsInSession, and it uses the
                // HandicappingNoResetsPlural template instead of HandicappingPlural.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_23:
                    // The completed form shows ConfigurationModifierDoubleShot and "3", with 809
                    // after the bucket.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_23,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver09,
                            ChallengeImage.ForegroundPuzzleRace,
                            5425,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            new ContentString("3"),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // Inside TestStat the arguments run stat, count, stat, count, and so on, with
                    // the resets stat alone at the end. Any new pair goes before
                    // PuzzleRaceResetsInSession to keep the shape shared by every NoResets case
                    // here.
                    return new Challenge(
                        ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_23,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallSilver09,
                        ChallengeImage.ForegroundPuzzleRace,
                        5425,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierDoubleShot),
                        new ContentString("3"),
                        null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                 StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1,
                                 StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1,
                                 StatType.PuzzleRaceResetsInSession)
                    );
                // Three wins over hard bots with shot blockers and rubber banding. This is the
                // first case to use TestStatAndResetStartingValueWhenQueried instead of TestStat.
                // Every such call in this switch has a first count above 1 (here 3), and that
                // count always equals the leading numeric content string.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_8:
                    // The completed form shows "3", RobotHardPlural and the shot-blocker modifier
                    // name. The Plural robot string appears wherever the shown count is above 1.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_8,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver10,
                            ChallengeImage.ForegroundPuzzleRace,
                            5425,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            129,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // The starting value and the test both read
                    // TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, with count 3,
                    // followed by shot-blocker and rubber-banding streak pairs at 1. The
                    // RubberBanding template goes with the rubber-banding stat pair, as in each
                    // Rb-named case.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_8,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallSilver10,
                        ChallengeImage.ForegroundPuzzleRace,
                        5425,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierShotBlockers),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        129,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
                                                                 StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1,
                                                                 StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                    );
                // Two wins over nightmare bots with shot blockers and no rubber banding. The
                // template has no RubberBanding suffix, and the test has no rubber-banding pair.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_9:
                    // The completed form shows "2" and RobotNightmarePlural, and keeps 129 after
                    // the bucket.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_9,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver11,
                            ChallengeImage.ForegroundPuzzleRace,
                            5425,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            129,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // Uses the reset-on-query test with the nightmare-bot victories stat at 2 and
                    // one shot-blocker pair. The 2 has to stay in step with the "2" content
                    // string.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_9,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallSilver11,
                        ChallengeImage.ForegroundPuzzleRace,
                        5425,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierShotBlockers),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        129,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2,
                                                                 StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1)
                    );
                // Same shape as _9, but with toggling blockers and 209 after the bucket. The shown
                // modifier string is ConfigurationModifierTogglingBlockers, while the tested
                // streak is ConsecutiveMatchPlaysUsingFloatingBlockers. The names differ, so edit
                // them together.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_21:
                    // Completed form; this is the first case in the switch with a Gold small
                    // background.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_21,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold01,
                            ChallengeImage.ForegroundPuzzleRace,
                            5425,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // Tests nightmare-bot victories at 2 plus the floating-blockers streak at 1,
                    // through the reset-on-query variant as in _9.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_21,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold01,
                        ChallengeImage.ForegroundPuzzleRace,
                        5425,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        209,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2,
                                                                 StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1)
                    );
                // Random modifiers with handicapping, like _7 but with "5" and
                // ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers. The handicap stays at "2" with
                // Level2or3.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_10:
                    // The completed form uses 5450 and 509 where _7 uses 5400 and 409.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_10,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold02,
                            ChallengeImage.ForegroundPuzzleRace,
                            5450,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("5"),
                            new ContentString("2"),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            509,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // Three pairs at count 1 each. Switching to another random-modifier threshold
                    // stat also means updating the "5" content string in both branches.
                    return new Challenge(
                        ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_10,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold02,
                        ChallengeImage.ForegroundPuzzleRace,
                        5450,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("5"),
                        new ContentString("2"),
                        null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        509,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                 StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1,
                                 StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                    );
                // Toggling blockers with handicap level 3, the _2 pattern with a different
                // modifier. As in _21, the shown string is TogglingBlockers and the tested streak
                // is FloatingBlockers.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_5:
                    // The completed form shows the toggling-blockers name and "3", with 209 after
                    // the bucket.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_5,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundPuzzleRace,
                            5450,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            new ContentString("3"),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // TestStat with general victories, the floating-blockers streak and the level
                    // 3 handicap streak, each at 1.
                    return new Challenge(
                        ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_5,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold03,
                        ChallengeImage.ForegroundPuzzleRace,
                        5450,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        new ContentString("3"),
                        null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        209,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                 StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1,
                                 StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1)
                    );
                // Three wins over hard bots with sprouts and no rubber banding.
                // ConfigurationModifierSprouts is shown and ConsecutiveMatchPlaysUsingSprouts is
                // tested.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_55:
                    // The completed form shows "3", RobotHardPlural and sprouts, with 509 after
                    // the bucket.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_55,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold04,
                            ChallengeImage.ForegroundPuzzleRace,
                            5450,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            509,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // Hard-bot-or-harder victories at 3 through the reset-on-query test, with a
                    // single sprouts pair at 1.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_55,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold04,
                        ChallengeImage.ForegroundPuzzleRace,
                        5450,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierSprouts),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        509,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
                                                                 StatType.ConsecutiveMatchPlaysUsingSprouts, 1)
                    );
                // Same shape as _55, with staggered block lock in place of sprouts and 609 after
                // the bucket.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_67:
                    // The completed form shows "3", RobotHardPlural and
                    // ConfigurationModifierStaggeredBlockLock.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_67,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold05,
                            ChallengeImage.ForegroundPuzzleRace,
                            5450,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            609,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // Tests hard-bot-or-harder victories at 3 with the staggered-block-lock streak
                    // at 1. There is no rubber-banding pair, matching the non-RubberBanding
                    // template.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_67,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold05,
                        ChallengeImage.ForegroundPuzzleRace,
                        5450,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        609,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
                                                                 StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1)
                    );
                // Three wins over hard bots with toggling blockers and rubber banding. This is the
                // _8 pattern with the floating-blockers streak in place of shot blockers, and with
                // 5475.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_20:
                    // The completed form shows "3", RobotHardPlural and
                    // ConfigurationModifierTogglingBlockers, with 209 after the bucket.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_20,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold06,
                            ChallengeImage.ForegroundPuzzleRace,
                            5475,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // Reset-on-query test at 3, then the floating-blockers and rubber-banding
                    // streak pairs, each at 1.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_20,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold06,
                        ChallengeImage.ForegroundPuzzleRace,
                        5475,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        209,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
                                                                 StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1,
                                                                 StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                    );
                // The only handicapping case here with a Singular template and a single numeric
                // content string, "10". No handicap level is shown, and the test uses
                // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, the widest handicap stat in this
                // switch.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_24:
                    // Three nulls follow "10" because this template uses only two content strings.
                    // The integer after the bucket is 1009.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_24,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold07,
                            ChallengeImage.ForegroundPuzzleRace,
                            5475,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("10"),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1009,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // General victories at 1, the 10-or-more random modifier streak at 1, and the
                    // level 1-2-3 handicap streak at 1.
                    return new Challenge(
                        ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_24,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold07,
                        ChallengeImage.ForegroundPuzzleRace,
                        5475,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("10"),
                        null, null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1009,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                 StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1,
                                 StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                    );
                // Three wins over medium bots with row shift and rubber banding. RobotMediumPlural
                // goes with TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_76:
                    // The completed form shows "3", RobotMediumPlural and
                    // ConfigurationModifierRowShift, with 709 after the bucket.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_76,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundPuzzleRace,
                            5475,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // Reset-on-query test on the medium-bot-or-harder stat at 3, then the
                    // row-shift and rubber-banding pairs at 1.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_76,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold08,
                        ChallengeImage.ForegroundPuzzleRace,
                        5475,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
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
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3,
                                                                 StatType.ConsecutiveMatchPlaysUsingRowShift, 1,
                                                                 StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                    );
                // Random modifiers, handicapping and no resets. This is the _7 and _10 pattern
                // with "8", plus the trailing PuzzleRaceResetsInSession and the NoResetsPlural
                // template.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_19:
                    // The completed form shows "8" and "2", with 809 after the bucket.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_19,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundPuzzleRace,
                            5500,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("8"),
                            new ContentString("2"),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // Three count-1 pairs (victories, 8-or-more random modifiers, handicap level
                    // 2-or-3), then the resets stat without a count.
                    return new Challenge(
                        ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_19,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold09,
                        ChallengeImage.ForegroundPuzzleRace,
                        5500,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("8"),
                        new ContentString("2"),
                        null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                 StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1,
                                 StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1,
                                 StatType.PuzzleRaceResetsInSession)
                    );
                // A win against a countdown timer with wildcards. Unlike most cases, the open form
                // builds its own ChallengeGameplayEnhancer instead of passing noEnhancer. The "35"
                // content string equals the enhancer's last argument, 35.
                case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_4:
                    // Like every completed form, this passes null for the enhancer, so an enhancer
                    // object is built only for the open challenge.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_4,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold10,
                            ChallengeImage.ForegroundPuzzleRace,
                            5500,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("35"),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            309,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // The enhancer takes CountdownTimer, ModeType.PuzzleRace and ten more
                    // positional arguments. Its fifth argument is 1 here and 16 in the _6 timer
                    // case, and its last is the same 35 shown as content. Each call creates a new
                    // enhancer instance. The test is general victories at 1 and the wildcards
                    // streak at 1.
                    return new Challenge(
                            ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_4,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold10,
                            ChallengeImage.ForegroundPuzzleRace,
                            5500,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("35"),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            309,
                            statsGPuzzleRaceMatchVictories,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace,
                                                          -1,
                                                          true,
                                                          1,
                                                          0,
                                                          0,
                                                          false,
                                                          PlayerType.None,
                                                          false,
                                                          0,
                                                          35),
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                     StatType.ConsecutiveMatchPlaysUsingWildcards, 1)
                    );
                // One win over the nightmare bot with row shift and no rubber banding. Because the
                // count is 1, the plain TestStat is used, as everywhere in this switch where the
                // first count is 1.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_78:
                    // The completed form shows "1", the singular RobotNightmare and row shift,
                    // with 709 after the bucket.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_78,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold11,
                            ChallengeImage.ForegroundPuzzleRace,
                            5500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotNightmare),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // Tests nightmare-bot victories at 1 and the row-shift streak at 1.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_78,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold11,
                        ChallengeImage.ForegroundPuzzleRace,
                        5500,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("1"),
                        new ContentString(StringId.RobotNightmare),
                        new ContentString(StringId.ConfigurationModifierRowShift),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
                                 StatType.ConsecutiveMatchPlaysUsingRowShift, 1)
                    );
                // The _26 pattern with "9", ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers and
                // 909, using the first Platinum small background.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_27:
                    // The completed form shows "1", RobotNightmare and "9".
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_27,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundPuzzleRace,
                            5500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotNightmare),
                            new ContentString("9"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // Tests nightmare-bot victories at 1 and the 9-or-more random modifier streak
                    // at 1. Keep the "9" content string matched to this threshold stat.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_27,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallPlatinum01,
                        ChallengeImage.ForegroundPuzzleRace,
                        5500,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("1"),
                        new ContentString(StringId.RobotNightmare),
                        new ContentString("9"),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        909,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
                                 StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1)
                    );
                // Timer case with repeated color lock. The "30" content string matches the
                // enhancer's last argument, 30, and the enhancer's fifth argument is 16 rather
                // than the 1 used by _4.
                case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_6:
                    // The completed form shows "30" and ConfigurationModifierRepeatedColorLock,
                    // with 409 after the bucket and no enhancer.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_6,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum02,
                            ChallengeImage.ForegroundPuzzleRace, 5500,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("30"),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // Builds a new CountdownTimer enhancer for this call, then tests general
                    // victories at 1 and the repeated-color-lock streak at 1.
                    return new Challenge(
                            ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_6,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum02,
                            ChallengeImage.ForegroundPuzzleRace, 5500,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("30"),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409,
                            statsGPuzzleRaceMatchVictories,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace,
                                                          -1,
                                                          true,
                                                          16,
                                                          0,
                                                          0,
                                                          false,
                                                          PlayerType.None,
                                                          false,
                                                          0,
                                                          30),
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                     StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1)
                    );
                // The _19 pattern with "9" and the 9-or-more random modifier streak, using the
                // NoResetsPlural template.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_22:
                    // The completed form shows "9" and "2", with 909 after the bucket.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_22,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum03,
                            ChallengeImage.ForegroundPuzzleRace,
                            5500,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("9"),
                            new ContentString("2"),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // Three count-1 pairs (victories, 9-or-more random modifiers, handicap level
                    // 2-or-3), followed by the resets stat alone.
                    return new Challenge(
                        ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_22,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallPlatinum03,
                        ChallengeImage.ForegroundPuzzleRace,
                        5500,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("9"),
                        new ContentString("2"),
                        null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        909,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                 StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1,
                                 StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1,
                                 StatType.PuzzleRaceResetsInSession)
                    );
                // Random modifiers and no resets, without handicapping. The template is
                // QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, and there is one
                // numeric string, "8".
                case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_12:
                    // The completed form uses three trailing nulls, because only the mode and "8"
                    // fill content slots.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_12,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum05,
                            ChallengeImage.ForegroundPuzzleRace,
                            5500,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("8"),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // General victories at 1, the 8-or-more random modifier streak at 1, then
                    // PuzzleRaceResetsInSession without a count.
                    return new Challenge(
                        ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_12,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallPlatinum05,
                        ChallengeImage.ForegroundPuzzleRace,
                        5500,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("8"),
                        null, null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                 StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1,
                                 StatType.PuzzleRaceResetsInSession)
                    );
                // Three wins over medium bots with double shot and rubber banding, the same shape
                // as _76.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_88:
                    // The completed form shows "3", RobotMediumPlural and
                    // ConfigurationModifierDoubleShot, with 809 after the bucket.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_88,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundPuzzleRace, 5500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // Reset-on-query test on medium-bot-or-harder victories at 3, then the
                    // double-shot and rubber-banding pairs at 1.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_88,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallPlatinum06,
                        ChallengeImage.ForegroundPuzzleRace, 5500,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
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
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3,
                                                                 StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1,
                                                                 StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                    );
                // The only case here against humans, using PlayerHumanPlural and
                // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace. It adds column flip and
                // rubber banding, and has the highest fifth argument in the switch, 5525.
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_35:
                    // The completed form shows "3", PlayerHumanPlural and
                    // ConfigurationModifierColumnFlip, with 909 after the bucket.
                    if (isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_35,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum07,
                            ChallengeImage.ForegroundPuzzleRace,
                            5525,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null
                        );
                    }
                    // Reset-on-query test on any-human victories at 3, then the column-flip and
                    // rubber-banding streak pairs at 1.
                    return new Challenge(
                        ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_35,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallPlatinum07,
                        ChallengeImage.ForegroundPuzzleRace,
                        5525,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierColumnFlip),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        909,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
                                                                 StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1,
                                                                 StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                    );
            }
            // Any id without a case above ends here. The method returns null rather than throwing,
            // so callers must check the result.
            return null;
        }
    }
}
