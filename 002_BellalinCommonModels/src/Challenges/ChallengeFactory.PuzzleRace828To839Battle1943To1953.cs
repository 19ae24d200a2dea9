/*
 * Builds Challenge objects for a fixed set of twenty-three battle and puzzle-race challenge ids,
 * one switch case per id, as part of the partial ChallengeFactory class. Each case returns one of
 * two Challenge shapes, chosen by isCompleted. The incomplete shape carries tracking data: a stats
 * collection, an enhancer, the stat to watch, a starting value from StartingValueFromStat, and a
 * test from TestStat or TestStatAndResetStartingValueWhenQueried. The completed shape keeps the
 * same id, images, number, text, bucket and following integer, but passes null and StatType.Null
 * in every tracking slot. Any other id falls out of the switch and yields null.
 */
namespace Bellalin.Common.Models.Challenges {
    using System.Xml.Serialization;
    using Bellalin.Common.Models.Games.Modes;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Stats;
    public static partial class ChallengeFactory {
        /// <summary>
        /// Returns a new Challenge for challengeId, or null when the id matches none of the cases
        /// below. isCompleted picks between the tracking shape and the display-only shape in every
        /// case. Both shapes repeat the same leading arguments, so a change to an image, number,
        /// string id, bucket or the integer after it must be made in both branches to keep them
        /// matching.
        /// </summary>
        private static Challenge GetPuzzleRace828To839Battle1943To1953Challenge(ChallengeAndMedalId challengeId, bool isCompleted) {
            // The cases are listed in non-decreasing order of the fourth constructor argument:
            // 4350 up to 4425 for the eleven battle cases, and 450 up to 1400 for the twelve
            // puzzle-race cases. A switch on an enum matches by value, so reordering cases changes
            // no result.
            switch (challengeId) {
                // Timed elimination case. The text arguments "120" and "3" repeat the enhancer's
                // last two arguments (3, 120) and the target 3 given to the test, so all three
                // must change together. With a count of 3, the bot string is the plural
                // RobotNightmarePlural.
                case ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_7:
                    // Only this incomplete branch gets a ChallengeGameplayEnhancer. Its
                    // ModeType.Elimination and PlayerType.RobotNightmare mirror the Elimination
                    // and nightmare-bot text. The tracked stat
                    // TotalMatchVictoriesOverNightmareBotElimination goes both to
                    // StartingValueFromStat and, as the first argument, to the test, with a target
                    // of 3.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_7,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle,
                            4350, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                            new ContentString(StringId.Elimination), new ContentString("120"), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null,
                            ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, true, 0, 0, 0, false, PlayerType.RobotNightmare, false, 3, 120),
                            StatType.TotalMatchVictoriesOverNightmareBotElimination,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
                            ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3));
                    else
                        return new Challenge(ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_7,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle,
                            4350, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                            new ContentString(StringId.Elimination), new ContentString("120"), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null,
                            ChallengeBucketId.BattleBucket, -1,
                            null, null, StatType.Null, null, null);
                // No-mismatch freeplay case over hard bots. It tracks the HardBotOrHarder freeplay
                // victory count, and the displayed "3" equals the target 3 handed to the test.
                case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_9:
                    // The incomplete branch uses noEnhancer instead of a timer. It passes
                    // StatType.MismatchesInSession as a third test argument with no value after
                    // it, the form every no-mismatch case in this method uses. The rubber-banding
                    // cases instead pass a stat followed by 1.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_9,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundBattle,
                            4350, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, null,
                            ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
                            ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3, StatType.MismatchesInSession));
                    else
                        return new Challenge(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_9,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundBattle,
                            4350, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, null,
                            ChallengeBucketId.BattleBucket, -1,
                            null, null, StatType.Null, null, null);
                // Rubber-banding freeplay case. There is no time text here, so the text list holds
                // only mode, count and bot, followed by two nulls.
                case ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_11:
                    // The test gets four arguments: the nightmare freeplay victory stat, a target
                    // of 3, ConsecutiveMatchPlaysWithRubberBandingEnabled and 1. The same 4375 and
                    // BackgroundSmallGold06 appear in the completed branch, which drops all four
                    // test inputs.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_11,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundBattle,
                            4375, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null,
                            ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotFreeplay,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
                            ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    else
                        return new Challenge(ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_11,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundBattle,
                            4375, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null,
                            ChallengeBucketId.BattleBucket, -1,
                            null, null, StatType.Null, null, null);
                // Elimination counterpart of the hard-bot no-mismatch freeplay case. It keeps the
                // target 3 and the MismatchesInSession argument, but uses
                // statsIEliminationMatchVictories and the HardBotOrHarder elimination stat, with
                // 4375 instead of 4350.
                case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_9:
                    // StartingValueFromStat and the test both read
                    // TotalMatchVictoriesOverHardBotOrHarderElimination. Every incomplete branch
                    // that tracks a stat passes the same stat to both calls; changing only one
                    // would take the starting value and the tested value from different counters.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_9,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundBattle,
                            4375, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, null,
                            ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderElimination,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
                            ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3, StatType.MismatchesInSession));
                    else
                        return new Challenge(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_9,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundBattle,
                            4375, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, null,
                            ChallengeBucketId.BattleBucket, -1,
                            null, null, StatType.Null, null, null);
                // Timed freeplay case. The time text "45" matches the enhancer's final argument
                // 45, which is shorter than the 120 and 90 given to the timed elimination cases.
                // The enhancer's ModeType.Freeplay matches the Freeplay text.
                case ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_7:
                    // The enhancer's count argument and the test target are both 3, matching the
                    // displayed "3". For example, raising the target to 4 means changing the
                    // ContentString, the enhancer and the test in this branch, and the
                    // ContentString in the completed branch.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_7,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundBattle,
                            4375, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                            new ContentString(StringId.Freeplay), new ContentString("45"), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null,
                            ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, true, 0, 0, 0, false, PlayerType.RobotNightmare, false, 3, 45),
                            StatType.TotalMatchVictoriesOverNightmareBotFreeplay,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
                            ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3));
                    else
                        return new Challenge(ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_7,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundBattle,
                            4375, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                            new ContentString(StringId.Freeplay), new ContentString("45"), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null,
                            ChallengeBucketId.BattleBucket, -1,
                            null, null, StatType.Null, null, null);
                // Rubber-banding elimination case. It mirrors the freeplay rubber-banding case
                // above, using Elimination text, statsIEliminationMatchVictories and the nightmare
                // elimination stat, with the same number 4375 but image BackgroundSmallPlatinum05.
                case ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_11:
                    // The last two test arguments, ConsecutiveMatchPlaysWithRubberBandingEnabled
                    // and 1, match the freeplay rubber-banding case. They also match the
                    // puzzle-race rubber-banding case further down, which passes them to TestStat
                    // instead.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_11,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundBattle,
                            4375, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null,
                            ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotElimination,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
                            ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    else
                        return new Challenge(ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_11,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundBattle,
                            4375, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null,
                            ChallengeBucketId.BattleBucket, -1,
                            null, null, StatType.Null, null, null);
                // Two-win no-mismatch elimination case against nightmare bots. Both the text "2"
                // and the target passed to the test are 2, while the bot string stays plural.
                case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_10:
                    // Same argument layout as the hard-bot no-mismatch elimination case. The
                    // number rises to 4400, the image is now BackgroundSmallPlatinum09, the bot
                    // text and stat switch to the nightmare ones, and the target drops from 3 to
                    // 2.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_10,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundBattle,
                            4400, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Elimination), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), null, null,
                            ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotElimination,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
                            ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 2, StatType.MismatchesInSession));
                    else
                        return new Challenge(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_10,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundBattle,
                            4400, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Elimination), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), null, null,
                            ChallengeBucketId.BattleBucket, -1,
                            null, null, StatType.Null, null, null);
                // Freeplay twin of the two-win nightmare no-mismatch case, using
                // statsIFreeplayMatchVictories and TotalMatchVictoriesOverNightmareBotFreeplay
                // with a target of 2.
                case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_10:
                    // BackgroundSmallRainbow01 is the first rainbow image in the battle run, which
                    // goes Silver10, Gold03, Gold06, Gold09, Platinum02, Platinum05, Platinum09,
                    // Rainbow01, Rainbow05, Rainbow08, Rainbow11. The big background is
                    // BackgroundBigRainbow02 in all eleven battle cases.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_10,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundBattle,
                            4400, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Freeplay), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), null, null,
                            ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotFreeplay,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
                            ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 2, StatType.MismatchesInSession));
                    else
                        return new Challenge(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_10,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundBattle,
                            4400, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Freeplay), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), null, null,
                            ChallengeBucketId.BattleBucket, -1,
                            null, null, StatType.Null, null, null);
                // Three-win no-mismatch elimination case against nightmare bots. It differs from
                // the two-win case only in its small image (Rainbow05), the text "3" and the
                // target 3; the number stays 4400.
                case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_11:
                    // MismatchesInSession again follows the target in the test. This case and the
                    // hard-bot elimination case therefore share the three-argument test form and
                    // differ only in the victory stat.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_11,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundBattle,
                            4400, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null,
                            ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotElimination,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
                            ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3, StatType.MismatchesInSession));
                    else
                        return new Challenge(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_11,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundBattle,
                            4400, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null,
                            ChallengeBucketId.BattleBucket, -1,
                            null, null, StatType.Null, null, null);
                // Three-win no-mismatch freeplay case against nightmare bots, the freeplay side of
                // the elimination case just above.
                case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_11:
                    // Compared with the two-win freeplay case, only the small image (Rainbow08),
                    // the text "3" and the test target 3 change. The stat and the number 4400 stay
                    // the same.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_11,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundBattle,
                            4400, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null,
                            ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotFreeplay,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
                            ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3, StatType.MismatchesInSession));
                    else
                        return new Challenge(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_11,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundBattle,
                            4400, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null,
                            ChallengeBucketId.BattleBucket, -1,
                            null, null, StatType.Null, null, null);
                // Second timed elimination case. The time text drops from "120" to "90" and the
                // enhancer's last argument drops with it, while the count stays 3.
                case ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_8:
                    // This case has the largest number in the battle run, 4425. Its enhancer
                    // argument list matches the 120-second case except for the final 90.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_8,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundBattle,
                            4425, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                            new ContentString(StringId.Elimination), new ContentString("90"), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null,
                            ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, true, 0, 0, 0, false, PlayerType.RobotNightmare, false, 3, 90),
                            StatType.TotalMatchVictoriesOverNightmareBotElimination,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
                            ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3));
                    else
                        return new Challenge(ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_8,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundBattle,
                            4425, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                            new ContentString(StringId.Elimination), new ContentString("90"), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null,
                            ChallengeBucketId.BattleBucket, -1,
                            null, null, StatType.Null, null, null);
                // First puzzle-race case. From here on, every case uses BackgroundBigCopper01,
                // ForegroundPuzzleRace, PuzzleRaceBucket and, when incomplete,
                // statsGPuzzleRaceMatchVictories. Only the PuzzleRace text argument is filled when
                // there is no bot or modifier to name.
                case ChallengeAndMedalId.G0_PuzzleRaceMatchVictory_0:
                    // The incomplete branch calls TestStat on TotalMatchVictoriesPuzzleRace with a
                    // target of 1. In this method, every case with a target of 1 uses TestStat,
                    // and every case with a target of 2 or 3 uses
                    // TestStatAndResetStartingValueWhenQueried.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.G0_PuzzleRaceMatchVictory_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPuzzleRace,
                            450, StringId.QuestMultiplayerMatchVictory,
                            new ContentString(StringId.PuzzleRace), null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesPuzzleRace,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesPuzzleRace),
                            ChallengeFactory.TestStat(StatType.TotalMatchVictoriesPuzzleRace, 1));
                    else
                        return new Challenge(ChallengeAndMedalId.G0_PuzzleRaceMatchVictory_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPuzzleRace,
                            450, StringId.QuestMultiplayerMatchVictory,
                            new ContentString(StringId.PuzzleRace), null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            null, null, StatType.Null, null, null);
                // Rubber-banding puzzle-race case. It watches
                // TotalMatchVictoriesConsecutivePuzzleRace instead of the plain victory total, and
                // its text holds PuzzleRace alone.
                case ChallengeAndMedalId.G0Rb_PuzzleRaceMatchVictoryRubberBanding_0:
                    // TestStat gets the same trailing
                    // ConsecutiveMatchPlaysWithRubberBandingEnabled and 1 as the two battle
                    // rubber-banding cases, with a target of 1. The starting value is read from
                    // the same consecutive stat.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.G0Rb_PuzzleRaceMatchVictoryRubberBanding_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPuzzleRace,
                            650, StringId.QuestMultiplayerMatchVictoryRubberBanding,
                            new ContentString(StringId.PuzzleRace), null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    else
                        return new Challenge(ChallengeAndMedalId.G0Rb_PuzzleRaceMatchVictoryRubberBanding_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPuzzleRace,
                            650, StringId.QuestMultiplayerMatchVictoryRubberBanding,
                            new ContentString(StringId.PuzzleRace), null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            null, null, StatType.Null, null, null);
                // First puzzle-race case against a bot. The text gains "1" and the singular
                // RobotEasy, matching the target 1.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_0:
                    // TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace is also read by the two-win
                    // easy-bot case and by both no-reset easy-bot cases, so all four test the same
                    // counter. Here TestStat runs with a target of 1.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPuzzleRace,
                            750, StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
                            ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, 1));
                    else
                        return new Challenge(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPuzzleRace,
                            750, StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            null, null, StatType.Null, null, null);
                // Two-win easy-bot case. The count rises to "2", the bot string switches to the
                // plural RobotEasyPlural, and the number rises to 850.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_1:
                    // With a target of 2, this is the first puzzle-race case to use
                    // TestStatAndResetStartingValueWhenQueried instead of TestStat. The stat
                    // passed to it and to StartingValueFromStat is the EasyBotOrHarder puzzle-race
                    // count.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_1,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPuzzleRace,
                            850, StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
                            ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, 2));
                    else
                        return new Challenge(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_1,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPuzzleRace,
                            850, StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            null, null, StatType.Null, null, null);
                // No-reset puzzle-race case. It reuses TotalMatchVictoriesPuzzleRace from the
                // first case but adds a condition stat to the test.
                case ChallengeAndMedalId.G3_PuzzleRaceMatchVictoryNoResets_0:
                    // PuzzleRaceResetsInSession is the third TestStat argument, with no value
                    // after it. It takes the same position that MismatchesInSession takes in the
                    // battle no-mismatch cases.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.G3_PuzzleRaceMatchVictoryNoResets_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace,
                            950, StringId.QuestMultiplayerMatchVictoryNoResets,
                            new ContentString(StringId.PuzzleRace), null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesPuzzleRace,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesPuzzleRace),
                            ChallengeFactory.TestStat(StatType.TotalMatchVictoriesPuzzleRace, 1, StatType.PuzzleRaceResetsInSession));
                    else
                        return new Challenge(ChallengeAndMedalId.G3_PuzzleRaceMatchVictoryNoResets_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace,
                            950, StringId.QuestMultiplayerMatchVictoryNoResets,
                            new ContentString(StringId.PuzzleRace), null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            null, null, StatType.Null, null, null);
                // Handicapping puzzle-race case. It uses the singular
                // QuestMultiplayerMatchVictoryHandicappingSingular text, a target of 1, and
                // PuzzleRace as its only text argument.
                case ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_0:
                    // Unlike the other incomplete branches, this one passes StatType.Null and a
                    // null starting value instead of a tracked stat, so StartingValueFromStat is
                    // not called. TestStat still receives
                    // TotalMatchVictoriesConsecutivePuzzleRace, target 1,
                    // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 and 1.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace,
                            1000, StringId.QuestMultiplayerMatchVictoryHandicappingSingular,
                            new ContentString(StringId.PuzzleRace), null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StatType.Null,
                            null,
                            ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    else
                        return new Challenge(ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace,
                            1000, StringId.QuestMultiplayerMatchVictoryHandicappingSingular,
                            new ContentString(StringId.PuzzleRace), null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            null, null, StatType.Null, null, null);
                // No-reset case against one easy bot. It combines the bot text of the first
                // easy-bot case with the PuzzleRaceResetsInSession condition of the plain no-reset
                // case.
                case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_0:
                    // TestStat gets the EasyBotOrHarder stat, target 1 and
                    // PuzzleRaceResetsInSession. The displayed "1" and singular RobotEasy go with
                    // that target.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace,
                            1075, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
                            ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, 1, StatType.PuzzleRaceResetsInSession));
                    else
                        return new Challenge(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace,
                            1075, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            null, null, StatType.Null, null, null);
                // First modifier case. The second text argument names
                // ConfigurationModifierShotBlockers instead of a count. The argument after the
                // bucket is 129 here, rather than the -1 used by every case without a modifier.
                case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_0:
                    // The 129 is repeated in the completed branch, so both shapes carry it.
                    // TestStat reads the consecutive puzzle-race stat with
                    // ConsecutiveMatchPlaysUsingShotBlockers and 1.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace,
                            1150, StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 129, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1));
                    else
                        return new Challenge(ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace,
                            1150, StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 129,
                            null, null, StatType.Null, null, null);
                // Medium-bot case. It has the same layout as the one-easy-bot case, with
                // RobotMedium text, the number 1225 and a target of 1.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_2:
                    // StartingValueFromStat and TestStat both take
                    // TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, a different counter from
                    // the EasyBotOrHarder one that the easy-bot cases share.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_2,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace,
                            1225, StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace),
                            ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, 1));
                    else
                        return new Challenge(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_2,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace,
                            1225, StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            null, null, StatType.Null, null, null);
                // Second modifier case, with ConfigurationModifierTogglingBlockers as the modifier
                // text and 209 after the bucket in both branches.
                case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_1:
                    // The condition stat passed to TestStat is
                    // ConsecutiveMatchPlaysUsingFloatingBlockers, followed by 1. The first stat
                    // and the target 1 match the shot-blocker case.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_1,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPuzzleRace,
                            1300, StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
                    else
                        return new Challenge(ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_1,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPuzzleRace,
                            1300, StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 209,
                            null, null, StatType.Null, null, null);
                // Two-win no-reset easy-bot case: target 2, the plural RobotEasyPlural text, and
                // the number 1325.
                case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_1:
                    // With a target of 2, it moves to TestStatAndResetStartingValueWhenQueried. It
                    // keeps PuzzleRaceResetsInSession as the third argument, the same
                    // three-argument form as the battle no-mismatch cases.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_1,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace,
                            1325, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
                            ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, 2, StatType.PuzzleRaceResetsInSession));
                    else
                        return new Challenge(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_1,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace,
                            1325, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            null, null, StatType.Null, null, null);
                // Handicapping case against three easy bots: text "3" with RobotEasyPlural and
                // target 3. Its small image, BackgroundSmallSilver01, is the first silver one
                // after the run from Copper01 to Copper11.
                case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_0:
                    // This is the only case that watches
                    // TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace. It passes that
                    // stat to StartingValueFromStat and to the reset test, together with
                    // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 and 1, the same condition
                    // pair as the single-win handicapping case.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPuzzleRace,
                            1400, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                            new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace, //Usage of Consecutive => reset
                            ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace),
                            ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    else
                        return new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPuzzleRace,
                            1400, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                            new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            null, null, StatType.Null, null, null);
            }
            // Reached only for an id that matches none of the twenty-three cases, since each case
            // returns from both its branches. The result is null regardless of isCompleted.
            return null;
        }
    }
}
