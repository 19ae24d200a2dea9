/*
 * Builds the Challenge object for each of a fixed set of Puzzle Race challenge ids, with one
 * switch case per id. Each case has two constructions chosen by isCompleted. The completed form
 * carries only display data: images, a number, a text id with up to five text arguments, the
 * bucket and a trailing number. The incomplete form repeats that display data and adds the
 * class-level statsGPuzzleRaceMatchVictories value, an enhancer, a starting stat and value, and a
 * test built from stat thresholds. The method keeps no state of its own, and ids it does not
 * handle produce null.
 */
namespace Bellalin.Common.Models.Challenges
{
    using Bellalin.Common.Models.Games.Modes;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Stats;

    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Gets its result purely from the two arguments: challengeId picks the case and
        /// isCompleted picks the short or the long constructor inside it. Nothing is cached, so
        /// each call builds a new Challenge. In the incomplete path each call also evaluates
        /// StartingValueFromStat and a test builder again. For example, calling with
        /// G01_PuzzleRaceMatchVictoryOverAnyHuman_0 and false reads the starting value of
        /// TotalMatchVictoriesOverAnyHumanPuzzleRace at that moment and builds a test for one
        /// victory.
        /// </summary>
        private static Challenge GetPuzzleRace840To865Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // The switch has 26 cases. Every case uses BackgroundBigCopper01, ForegroundPuzzleRace
            // and PuzzleRaceBucket. The small background steps through Silver02 to Silver11,
            // Gold01 to Gold11 and Platinum01 to Platinum05 in case order. The first numeric
            // argument never decreases from one case to the next, running from 1475 to 2500. Some
            // neighbouring cases share a value, such as 1600, 1825 and 2400.
            switch (challengeId)
            {
                // The modifier text here is Wildcards with a trailing 309. The G031 ..._8 case
                // further down pairs the same Wildcards text with the same 309. In this method
                // each named modifier is always paired with the same trailing number, so a change
                // to one pairing should be repeated wherever that modifier appears.
                case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_2:
                    // An early return keeps the completed path from evaluating
                    // StartingValueFromStat or TestStat, so a finished challenge carries display
                    // data only. Passing challengeId is equivalent to the enum literal used in the
                    // incomplete branch, because the case label has already matched it. A copied
                    // case therefore needs only its label and literal changed.
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPuzzleRace,
                        1475,
                        StringId.QuestMultiplayerMatchVictoryUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierWildcards),
                        null, null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        309);

                    // Every display argument of the completed branch is repeated before the
                    // progress arguments are appended. An edit to the text id, images, numbers or
                    // bucket must be made in both branches, or the two states of one challenge
                    // would differ. The test passes two stat and threshold pairs: one consecutive
                    // Puzzle Race victory and one consecutive match played with Wildcards.
                    return new Challenge(
ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPuzzleRace,
                        1475,
                        StringId.QuestMultiplayerMatchVictoryUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierWildcards),
                        null, null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        309, 
                        statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingWildcards, 1));


                        // In this bot-victory case the displayed "3" and the threshold 3 in the
                        // test are separate literals that must be kept equal by hand. If only one
                        // changes, the text shown to the player no longer matches what the test
                        // checks.
                        case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_3:
                    // The text arguments fill five slots in order, and unused slots are null. Here
                    // the mode name, the count and the opponent use three slots, so two nulls
                    // follow before the bucket.
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPuzzleRace,
                            1525,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotEasyPlural),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1);

                    // In this method the variant named TestStatAndResetStartingValueWhenQueried
                    // appears only where the required count is above one (3 here), while every
                    // TestStat call asks for 1. StartingValueFromStat reads
                    // TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, the same stat the test
                    // checks, so the starting point and the threshold refer to one counter.
                    return new Challenge(
ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPuzzleRace,
                            1525,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotEasyPlural),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, 3));

                        // A single win against a human: one stat, one threshold of 1 and no extra
                        // condition. The displayed "1" matches that threshold, and the trailing -1
                        // follows the rule that -1 appears only in cases whose text names no
                        // modifier.
                        case ChallengeAndMedalId.G01_PuzzleRaceMatchVictoryOverAnyHuman_0:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPuzzleRace,
                            1600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1);

                    // StartingValueFromStat is an ordinary argument expression, so it runs on
                    // every call that takes this branch rather than once per id. Callers that
                    // build the same incomplete challenge twice may get different starting values
                    // if the stat has changed in between.
                    return new Challenge(
ChallengeAndMedalId.G01_PuzzleRaceMatchVictoryOverAnyHuman_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPuzzleRace,
                            1600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 1));

                    // This case uses the same text id as the Wildcards case but names
                    // RepeatedColorLock as the modifier, with 409 as the trailing number. The G031
                    // ..._12 case pairs RepeatedColorLock with 409 as well.
                    case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_3:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPuzzleRace,
                            1600,
                            StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409);

                    // The test has the same shape as the other single-modifier victories: the
                    // consecutive Puzzle Race victory stat at 1, plus
                    // ConsecutiveMatchPlaysUsingRepeatedColorLock at 1. Only the second stat and
                    // the trailing number change from one modifier case to the next.
                    return new Challenge(
ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPuzzleRace,
                            1600,
                            StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409, 
                        statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                    TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));

                                    // A win over a human with a modifier uses four text arguments:
                                    // the mode, the count "1", the human opponent and the
                                    // ShotBlockers modifier. That leaves one null slot. The
                                    // trailing 129 is paired with ShotBlockers here and again in
                                    // G030 ..._0.
                                    case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_0:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPuzzleRace,
                            1675,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            129);

                    // The starting stat and the first stat in the test are both
                    // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, at threshold 1. The
                    // second pair asks for one consecutive match played with ShotBlockers.
                    return new Challenge(
ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPuzzleRace,
                            1675,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            129,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                   TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1));

                                        // A timed victory. The displayed "60" and the final
                                        // argument of the enhancer in the incomplete branch are
                                        // the same literal, so the shown time and the configured
                                        // enhancer stay in step only if both are edited together.
                                        case ChallengeAndMedalId.G2_PuzzleRaceMatchVictoryTimer_0:
                    // The completed branch does not build the ChallengeGameplayEnhancer, so a
                    // finished timed challenge holds no timer configuration, only its text.
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPuzzleRace,
                            1725,
                            StringId.QuestMultiplayerMatchVictoryTimer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("60"),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1);

                    // This is the only case in the method that passes a newly built
                    // ChallengeGameplayEnhancer instead of noEnhancer. It is typed CountdownTimer
                    // for ModeType.PuzzleRace, followed by positional values as given and ending
                    // in 60. The test needs one win on the plain TotalMatchVictoriesPuzzleRace
                    // stat, with no modifier condition.
                    return new Challenge(
ChallengeAndMedalId.G2_PuzzleRaceMatchVictoryTimer_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPuzzleRace,
                            1725,
                            StringId.QuestMultiplayerMatchVictoryTimer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("60"),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                                ModeType.PuzzleRace, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 60), StatType.TotalMatchVictoriesPuzzleRace,
                        StartingValueFromStat(StatType.TotalMatchVictoriesPuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesPuzzleRace, 1));

                        // A no-resets win over a medium bot. The test gives
                        // StatType.PuzzleRaceResetsInSession as a third argument with no threshold
                        // after it, unlike the stat and threshold pairs used for modifier
                        // conditions.
                        case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_2:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPuzzleRace,
                            1775,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotMedium),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1);

                    // The starting value and the tested stat are both
                    // TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, at threshold 1. The text
                    // shows "1" and the singular RobotMedium to match.
                    return new Challenge(
ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPuzzleRace,
                            1775,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotMedium),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace,1,
                                    StatType.PuzzleRaceResetsInSession ));

                                    // This has the same text shape as G031 ..._0, with
                                    // TogglingBlockers as the modifier and 209 as the trailing
                                    // number. G030 ..._12 pairs the TogglingBlockers text with 209
                                    // as well.
                                    case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_4:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPuzzleRace,
                            1825,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209);

                    // The starting value and the first test pair use the over-any-human
                    // consecutive victory stat at 1. The second pair is a consecutive-play stat at
                    // 1, as in the other human-with-modifier cases.
                    return new Challenge(
ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPuzzleRace,
                            1825,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209, 
                        statsGPuzzleRaceMatchVictories, noEnhancer, 
                        StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                        TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1,
                                       StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));

                                       // A handicap victory. Only the mode and the count "2" are
                                       // text arguments, and three null slots follow. The trailing
                                       // -1 fits the rule that cases with no named modifier use
                                       // -1.
                                       case ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_1:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPuzzleRace,
                            1825,
                            StringId.QuestMultiplayerMatchVictoryHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1);

                    // Unlike the other incomplete branches, this one passes StatType.Null as the
                    // starting stat and null as the starting value, so no StartingValueFromStat
                    // call happens here. The test still passes two pairs: consecutive victories at
                    // 1, and plays at handicap level 2 or 3 at 1.
                    return new Challenge(
ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPuzzleRace,
                            1825,
                            StringId.QuestMultiplayerMatchVictoryHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.Null, null,
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                       StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));

                                        // Two wins against medium bots. The displayed "2" and the
                                        // plural RobotMediumPlural match the threshold 2 given to
                                        // the reset variant of the test. This follows the pattern
                                        // that counts above one use that variant.
                                        case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_4:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPuzzleRace,
                            1900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotMediumPlural),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1);

                    // The same stat, TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, serves as
                    // the starting stat here and in G30 ..._2. The two challenges differ in their
                    // required count and in the resets condition.
                    return new Challenge(
ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPuzzleRace,
                            1900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotMediumPlural),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, 2));

                                // The Sprouts modifier is paired with 509. It is the first case
                                // with a gold small background (BackgroundSmallGold01), which
                                // comes right after Silver11.
                                case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_4:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPuzzleRace,
                            1950,
                            StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            509);

                    // The consecutive victory stat at 1 is combined with
                    // ConsecutiveMatchPlaysUsingSprouts at 1. This is the same two-pair shape as
                    // the other single-modifier cases in this method.
                    return new Challenge(
ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPuzzleRace,
                            1950,
                            StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            509, 
                        statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingSprouts, 1));

                                    // A rubber-banding win over a human uses its own text id,
                                    // QuestMultiplayerMatchVictoryOverPlayerRubberBanding. The
                                    // text arguments match the plain human-victory case: the mode,
                                    // "1" and PlayerHuman.
                                    case ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_0:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPuzzleRace,
                                    2000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1);

                    // The test pairs one win over any human with one consecutive match played with
                    // rubber banding enabled. The starting value comes from the over-any-human
                    // victory stat, which the case G01_..._0 also uses.
                    return new Challenge(
ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPuzzleRace,
                        2000,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 1,
                       StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));

                       // A random-modifier victory where the displayed "2" corresponds to
                       // ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers in the test. No specific
                       // modifier is named in the text, yet the trailing number is 209 rather than
                       // -1.
                       case ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_0:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPuzzleRace,
                            2025,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209);

                    // The starting stat is the consecutive victory stat, and the thresholds are 1
                    // for the victory and 1 for the random-modifier play stat.
                    return new Challenge(
ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPuzzleRace,
                        2025,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209, 
                        statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1));

                                    // The StaggeredBlockLock modifier is paired with 609. Across
                                    // the plain modifier cases the trailing numbers rise in case
                                    // order: 309, 409, 509, 609 and then 709.
                                    case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_5:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPuzzleRace,
                            2050,
                            StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            609);

                    // The two test pairs are one consecutive victory and one consecutive play
                    // using StaggeredBlockLock, each at threshold 1.
                    return new Challenge(
ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPuzzleRace,
                        2050,
                        StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            609, 
                        statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));

                                        // The second random-modifier case. The displayed "3"
                                        // corresponds to
                                        // ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, and
                                        // the trailing number here is 309, against 209 for the "2"
                                        // case.
                                        case ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_1:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPuzzleRace,
                            2100,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            309);

                    // This case has the same structure as G03Rm ..._0. Only the display count, the
                    // small background, the trailing number and the random-modifier stat differ.
                    return new Challenge(
ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPuzzleRace,
                        2100,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            309, 
                        statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1));

                                    // A medium-bot win with ShotBlockers. It keeps the 129 pairing
                                    // used in G031 ..._0 and has four text arguments, leaving one
                                    // null slot.
                                    case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_0:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPuzzleRace,
                            2125,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotMedium),
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            129);

                    // The starting stat and the first test stat are
                    // TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace. The second
                    // pair asks for one consecutive play with ShotBlockers.
                    return new Challenge(
ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPuzzleRace,
                            2125,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotMedium),
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            129,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1,
                                   StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1));

                                   // A handicap win over bots with four text arguments: the mode,
                                   // the count "3", RobotEasyPlural and "2". The test threshold 3
                                   // matches the displayed count.
                                   case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_1:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace,
                            2175,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotEasyPlural),
                            new ContentString("2"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1);

                    // The reset variant takes a second stat and threshold pair,
                    // ConsecutiveMatchPlaysUsingHandicapLevel2or3 at 1, after the main count of 3.
                    // This is the same pair-after-count argument order that TestStat uses.
                    return new Challenge(
ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace,
                            2175,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotEasyPlural),
                            new ContentString("2"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1, 
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace), 
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace, 3,
                                   StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));

                                   // Wildcards against a human. It keeps the 309 pairing from G03
                                   // ..._2, with four text arguments and one null slot.
                                   case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_8:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace,
                            2225,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            309);

                    // The test pairs the over-any-human consecutive victory stat at 1 with
                    // ConsecutiveMatchPlaysUsingWildcards at 1, the same modifier stat that G03
                    // ..._2 uses.
                    return new Challenge(
ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_8, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace,
                            2225,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            309, 
                        statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                    TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingWildcards, 1));

                                    // A no-resets win over three easy bots. The displayed "3"
                                    // matches the threshold 3 in the reset variant below.
                                    case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_3:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace,
                            2250,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotEasyPlural),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1);

                    // The reset variant here is given PuzzleRaceResetsInSession as a trailing stat
                    // with no threshold after it. G30 ..._2 passes that stat to TestStat in the
                    // same way.
                    return new Challenge(
ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace,
                            2250,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotEasyPlural),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, 3,
                                    StatType.PuzzleRaceResetsInSession ));

                                    // A medium-bot win with TogglingBlockers, keeping the 209
                                    // pairing used in G031 ..._4.
                                    case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_12:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace,
                            2300,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotMedium),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209);

                    // The starting stat and the first test stat are the medium-bot consecutive
                    // victory stat at 1. The same second condition stat appears in G031 ..._4.
                    return new Challenge(
ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_12, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace,
                            2300,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotMedium),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1,
                                   StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));

                                   // RepeatedColorLock against a human, keeping the 409 pairing
                                   // from G03 ..._3. The small background is Gold11, the last gold
                                   // image before the platinum series begins.
                                   case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_12:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace,
                            2325,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409);

                    // The test pairs the over-any-human consecutive victory stat at 1 with
                    // ConsecutiveMatchPlaysUsingRepeatedColorLock at 1.
                    return new Challenge(
ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_12, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace,
                            2325,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                    TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));

                                    // This handicap no-resets victory uses a singular text id and
                                    // passes only the mode as a text argument, so all four
                                    // remaining slots are null. It is the first case with a
                                    // platinum small background.
                                    case ChallengeAndMedalId.G6_PuzzleRaceMatchVictoryHandicappingNoResets_0:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace,
                            2375,
                            StringId.QuestMultiplayerMatchVictoryHandicappingNoResetsSingular,
                            new ContentString(StringId.PuzzleRace),
                            null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1);

                    // The test has three conditions: a consecutive victory at 1, a play at
                    // handicap level 1, 2 or 3 at 1, and PuzzleRaceResetsInSession with no
                    // threshold. It is the only call in this method that combines a stat pair with
                    // the resets stat.
                    return new Challenge(
ChallengeAndMedalId.G6_PuzzleRaceMatchVictoryHandicappingNoResets_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace,
                            2375,
                            StringId.QuestMultiplayerMatchVictoryHandicappingNoResetsSingular,
                            new ContentString(StringId.PuzzleRace),
                            null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1, 
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                    TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                       StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));

                                       // A rubber-banding win over three easy bots. It reuses the
                                       // rubber-banding text id from G01Rb ..._0, with "3" and
                                       // RobotEasyPlural as arguments.
                                       case ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_3:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace,
                            2400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotEasyPlural),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1);

                    // Because the count is 3, the reset variant is used, with a trailing pair of
                    // ConsecutiveMatchPlaysWithRubberBandingEnabled at 1.
                    return new Challenge(
ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace,
                            2400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotEasyPlural),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1, 
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, 3,
                                    StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));

                                    // Two wins against humans. The first numeric argument, 2400,
                                    // equals that of the previous case, so neighbouring cases may
                                    // share a value.
                                    case ChallengeAndMedalId.G01_PuzzleRaceMatchVictoryOverAnyHuman_1:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace,
                           2400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1);

                    // The reset variant with count 2 matches the displayed "2" and
                    // PlayerHumanPlural. The starting value comes from the same over-any-human
                    // stat as G01_..._0.
                    return new Challenge(
ChallengeAndMedalId.G01_PuzzleRaceMatchVictoryOverAnyHuman_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace,
                            2400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),                        
                                    TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 2));

                                // A single win against a hard bot. The displayed "1" and RobotHard
                                // match a TestStat threshold of 1 on
                                // TotalMatchVictoriesOverHardBotOrHarderPuzzleRace.
                                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_5:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace,
                           2450,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotHard),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1);

                    return new Challenge(
ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace,
                            2450,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotHard),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace,1));

                        // RowShift is paired with 709. This is the last case, with
                        // BackgroundSmallPlatinum05 and the highest first numeric argument, 2500.
                        case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_6:
                    if (isCompleted)
                        return new Challenge(
challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace,
                           2500,
                            StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709);

                    // The two test pairs are one consecutive victory and one consecutive play
                    // using RowShift, each at threshold 1.
                    return new Challenge(
ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_6, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace,
                            2500,
                            StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709, 
                        statsGPuzzleRaceMatchVictories, noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                    TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
            }

            // This is reached only when no case matched, because every case returns from both of
            // its branches. Any other id therefore yields null rather than an exception, and
            // callers must check for null before using the result.
            return null;
        }
    }
}
