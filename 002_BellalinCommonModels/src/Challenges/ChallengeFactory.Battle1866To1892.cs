/*
 * Builds a new Challenge for one group of battle challenges from its id, or returns null when the
 * id is not in the group. Each case holds the same display data twice. The open version also
 * carries a stats list, a gameplay enhancer, the tracked StatType, a starting value and a
 * completion test. The completed version passes null or StatType.Null in all five of those slots.
 * StartingValueFromStat and the test factories are only called on the open path, so building a
 * completed challenge reads no stats. The shared members noEnhancer,
 * statsIEliminationMatchVictories and statsIFreeplayMatchVictories belong to the wider partial
 * ChallengeFactory class.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns a freshly constructed Challenge on each call; nothing is cached, so two calls
        /// with the same arguments give two distinct objects. isCompleted only chooses which of a
        /// case's two constructor calls runs: false keeps the tracking arguments and true drops
        /// them, while the id, images, fifth value, template and text arguments stay the same. A
        /// null result therefore means the id is not one of the ids listed here, not that building
        /// failed.
        /// </summary>
        private static Challenge GetBattle1866To1892Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // The fifth constructor argument never decreases from one case to the next, running
            // from 3400 in the first case to 3800 in the last. Every case uses
            // ChallengeBucketId.BattleBucket with the -1 after it and
            // ChallengeImage.ForegroundBattle. The big background is BackgroundBigGold01 for the
            // first eight cases, BackgroundBigGold02 for the next sixteen and
            // BackgroundBigPlatinum01 for the last three, while the small background changes from
            // case to case.
            switch (challengeId)
            {
                // Elimination wins over hard bots with a countdown. The timer template takes five
                // text slots in this order: mode, the time value "180", the count "3", the
                // opponent and a trailing null. The enhancer ends with the same pair, 3 and 180,
                // and names PlayerType.RobotHard to match RobotHardPlural. The text and the
                // enhancer are separate arguments, so changing the time or the count means editing
                // both of them.
                case ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_2:
                    // Only an open challenge gets live tracking. When isCompleted is true, control
                    // skips this block and reaches the stripped constructor call below. That call
                    // still shows the same text but passes nothing to measure.
                    if (!isCompleted)
                    {
                        // TotalMatchVictoriesOverHardBotOrHarderElimination is passed three times:
                        // as the tracked StatType, as the source for StartingValueFromStat and as
                        // the subject of the test. The test target 3 equals the displayed "3" and
                        // the enhancer count. For example, raising the goal to 4 needs the string,
                        // the enhancer's count argument and the test's 3 all changed, or the text
                        // and the check will disagree.
                        return new Challenge(ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundBattle, 3400,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                                                                new ContentString( StringId.Elimination ),
                                                                new ContentString("180"),
                                                                new ContentString("3"),
                                                                new ContentString( StringId.RobotHardPlural ),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIEliminationMatchVictories,
                                                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, true, 0, 0, 0, false, PlayerType.RobotHard, false, 3, 180),
                                                                StatType.TotalMatchVictoriesOverHardBotOrHarderElimination,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3));
                    }
                    // The completed form repeats the id, the BackgroundSmallGold09 image, the
                    // value 3400, the timer template and all five text arguments. Any wording
                    // change must therefore be made in both returns of this case. The stats list,
                    // enhancer, starting value and test are null and the StatType is
                    // StatType.Null, so nothing in the result refers to a live stat.
                    return new Challenge(ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundBattle, 3400,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                                                            new ContentString( StringId.Elimination ),
                                                            new ContentString("180"),
                                                            new ContentString("3"),
                                                            new ContentString( StringId.RobotHardPlural ),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Elimination wins over any human with rubber banding, and no timer. Because the
                // rubber-banding template has no time value, the count "3" sits in the second text
                // slot and the fourth and fifth slots are null. noEnhancer takes the place of a
                // gameplay enhancer, as in every case here that has no countdown.
                case ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_2:
                    // Open branch only: this is the one case in the file that adds the
                    // rubber-banding stat to its test.
                    if (!isCompleted)
                    {
                        // The test joins two conditions: 3 on
                        // TotalMatchVictoriesOverAnyHumanElimination, and
                        // ConsecutiveMatchPlaysWithRubberBandingEnabled passed together with the
                        // value 1. Every handicap case in this file also passes 1 after its
                        // condition stat. By contrast, the no-mismatch cases pass
                        // MismatchesInSession with no value after it.
                        return new Challenge(ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundBattle, 3400,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                                                                new ContentString( StringId.Elimination ),
                                                                new ContentString("3"),
                                                                new ContentString( StringId.PlayerHumanPlural ),
                                                                null,
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIEliminationMatchVictories,
                                                                noEnhancer,
                                                                StatType.TotalMatchVictoriesOverAnyHumanElimination,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // The completed copy keeps BackgroundSmallPlatinum02, the value 3400 and the
                    // three text arguments exactly as in the open branch. Every tracking slot is
                    // dropped.
                    return new Challenge(ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundBattle, 3400,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                                                            new ContentString( StringId.Elimination ),
                                                            new ContentString("3"),
                                                            new ContentString( StringId.PlayerHumanPlural ),
                                                            null,
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Elimination wins over humans while handicapped. The plural handicap template
                // takes a fourth text value, here "2". In every case of this file, a "2" in that
                // slot goes with ConsecutiveMatchPlaysUsingHandicapLevel2or3 in the test, and a
                // "3" goes with ConsecutiveMatchPlaysUsingHandicapLevel3.
                case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_4:
                    if (!isCompleted)
                    {
                        // The target 2 appears as the second text slot and as the test threshold
                        // on TotalMatchVictoriesOverAnyHumanElimination. The condition stat
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 is passed with 1. No
                        // countdown applies, so the enhancer slot is noEnhancer and only the fifth
                        // text slot is null.
                        return new Challenge(ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_4, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundBattle, 3400,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                                                                new ContentString( StringId.Elimination ),
                                                                new ContentString("2"),
                                                                new ContentString( StringId.PlayerHumanPlural ),
                                                                new ContentString("2"),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIEliminationMatchVictories,
                                                                noEnhancer,
                                                                StatType.TotalMatchVictoriesOverAnyHumanElimination,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 2, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // The completed copy keeps both count strings, "2" for wins and "2" for the
                    // handicap text, along with the handicap template and
                    // BackgroundSmallPlatinum05. All tracking slots are removed.
                    return new Challenge(ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_4, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundBattle, 3400,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                                                            new ContentString( StringId.Elimination ),
                                                            new ContentString("2"),
                                                            new ContentString( StringId.PlayerHumanPlural ),
                                                            new ContentString("2"),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Elimination wins over humans with a countdown of 90 and a target of 2. In every
                // human-opponent timer case here, the enhancer's player slot holds
                // PlayerType.Local. The bot timer cases put the matching robot type in that slot
                // instead.
                case ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_1:
                    // On the open path the enhancer below is a new ChallengeGameplayEnhancer
                    // instance built on each call. noEnhancer, used elsewhere, is the same shared
                    // member each time.
                    if (!isCompleted)
                    {
                        // The fifth constructor value steps up to 3450 with this case. The
                        // enhancer's fourth argument is true here. It is false only in the four
                        // TimerNoMismatch cases further down, so it is one of the fields that
                        // differs between a plain timer case and a no-mismatch timer case. The
                        // text "90" and "2" match the enhancer's closing 2, 90 and the test target
                        // 2.
                        return new Challenge(ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_1, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundBattle, 3450,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                                                                new ContentString( StringId.Elimination ),
                                                                new ContentString("90"),
                                                                new ContentString("2"),
                                                                new ContentString( StringId.PlayerHumanPlural ),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIEliminationMatchVictories,
                                                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, true, 0, 0, 0, false, PlayerType.Local, false, 2, 90),
                                                                StatType.TotalMatchVictoriesOverAnyHumanElimination,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 2));
                    }
                    // The completed copy keeps "90", "2" and PlayerHumanPlural in the text and
                    // drops the enhancer with the rest of the tracking.
                    return new Challenge(ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_1, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundBattle, 3450,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                                                            new ContentString( StringId.Elimination ),
                                                            new ContentString("90"),
                                                            new ContentString("2"),
                                                            new ContentString( StringId.PlayerHumanPlural ),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // The first Freeplay case. The stats list becomes statsIFreeplayMatchVictories and
                // the enhancer mode becomes ModeType.Freeplay, matching the Freeplay mode text.
                // Throughout the file, Freeplay cases pair those two members, and Elimination
                // cases pair statsIEliminationMatchVictories with ModeType.Elimination.
                case ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_2:
                    // When isCompleted is false, the open branch below returns; otherwise control
                    // falls to the completed copy.
                    if (!isCompleted)
                    {
                        // The strings "75" and "3" fill the timer template, and the enhancer ends
                        // with 3, 75. The test requires 3 on
                        // TotalMatchVictoriesOverHardBotOrHarderFreeplay. All three places agree
                        // on a three-win goal with the value 75, and the enhancer names
                        // PlayerType.RobotHard to match RobotHardPlural.
                        return new Challenge(ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundBattle, 3450,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                                                                new ContentString( StringId.Freeplay ),
                                                                new ContentString("75"),
                                                                new ContentString("3"),
                                                                new ContentString( StringId.RobotHardPlural ),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIFreeplayMatchVictories,
                                                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, true, 0, 0, 0, false, PlayerType.RobotHard, false, 3, 75),
                                                                StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3));
                    }
                    // The completed copy repeats BackgroundSmallRainbow01, the value 3450 and the
                    // Freeplay timer text. Stats, enhancer and test are removed.
                    return new Challenge(ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundBattle, 3450,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                                                            new ContentString( StringId.Freeplay ),
                                                            new ContentString("75"),
                                                            new ContentString("3"),
                                                            new ContentString( StringId.RobotHardPlural ),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Elimination wins over humans with no mismatches. The no-mismatch condition is
                // expressed only in the test, through a third argument,
                // StatType.MismatchesInSession, with no value after it. No countdown applies.
                case ChallengeAndMedalId.I50_EliminationMatchVictoryOverAnyHumanNoMismatch_1:
                    if (!isCompleted)
                    {
                        // Two wins are needed, so the opponent text is PlayerHumanPlural. The
                        // no-mismatch template without a timer uses three text slots, leaving the
                        // fourth and fifth null. The stats list is the Elimination one, and the
                        // tracked stat is repeated for the starting value and the test.
                        return new Challenge(ChallengeAndMedalId.I50_EliminationMatchVictoryOverAnyHumanNoMismatch_1, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundBattle, 3500,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                                                                new ContentString( StringId.Elimination ),
                                                                new ContentString("2"),
                                                                new ContentString( StringId.PlayerHumanPlural ),
                                                                null,
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIEliminationMatchVictories,
                                                                noEnhancer,
                                                                StatType.TotalMatchVictoriesOverAnyHumanElimination,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 2, StatType.MismatchesInSession));
                    }
                    // The completed copy uses the same template and text, BackgroundSmallRainbow05
                    // and the value 3500, with every tracking slot emptied.
                    return new Challenge(ChallengeAndMedalId.I50_EliminationMatchVictoryOverAnyHumanNoMismatch_1, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundBattle, 3500,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                                                            new ContentString( StringId.Elimination ),
                                                            new ContentString("2"),
                                                            new ContentString( StringId.PlayerHumanPlural ),
                                                            null,
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Freeplay wins over humans with a countdown of 75 and a target of 3, tracked on
                // TotalMatchVictoriesOverAnyHumanFreeplay.
                case ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_2:
                    if (!isCompleted)
                    {
                        // This has the same shape as the Freeplay bot timer case above. It differs
                        // only in the opponent text, PlayerHumanPlural; the enhancer player slot,
                        // PlayerType.Local; the tracked stat; the small background; and the fifth
                        // value, 3500. Both the enhancer's closing 3, 75 and the test's 3 match
                        // the text.
                        return new Challenge(ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundBattle, 3500,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                                                                new ContentString( StringId.Freeplay ),
                                                                new ContentString("75"),
                                                                new ContentString("3"),
                                                                new ContentString( StringId.PlayerHumanPlural ),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIFreeplayMatchVictories,
                                                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, true, 0, 0, 0, false, PlayerType.Local, false, 3, 75),
                                                                StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 3));
                    }
                    // The completed copy keeps the Freeplay timer text "75" and "3" and the
                    // BackgroundSmallRainbow08 image, with no tracking.
                    return new Challenge(ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundBattle, 3500,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                                                            new ContentString( StringId.Freeplay ),
                                                            new ContentString("75"),
                                                            new ContentString("3"),
                                                            new ContentString( StringId.PlayerHumanPlural ),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Elimination wins over hard bots while handicapped, with a target of 3 and a
                // handicap text of "2". This is the last case that uses BackgroundBigGold01.
                case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_7:
                    if (!isCompleted)
                    {
                        // The test joins 3 wins on
                        // TotalMatchVictoriesOverHardBotOrHarderElimination with
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 and 1, which fits the "2"
                        // handicap text. The handicap template does not carry a timer, so
                        // noEnhancer is passed.
                        return new Challenge(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_7, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundBattle, 3500,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                                                                new ContentString( StringId.Elimination ),
                                                                new ContentString("3"),
                                                                new ContentString( StringId.RobotHardPlural ),
                                                                new ContentString("2"),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIEliminationMatchVictories,
                                                                noEnhancer,
                                                                StatType.TotalMatchVictoriesOverHardBotOrHarderElimination,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // The completed copy keeps both text counts and BackgroundSmallRainbow11 and
                    // drops the stats, enhancer and test.
                    return new Challenge(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_7, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundBattle, 3500,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                                                            new ContentString( StringId.Elimination ),
                                                            new ContentString("3"),
                                                            new ContentString( StringId.RobotHardPlural ),
                                                            new ContentString("2"),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Freeplay win over a single human with both a countdown and no mismatches, using
                // the combined TimerNoMismatch template. Both the timer enhancer and the mismatch
                // test apply. This is the first case with BackgroundBigGold02.
                case ChallengeAndMedalId.I91_FreeplayMatchVictoryOverAnyPlayerTimerNoMismatches_0:
                    // The enhancer and the two-condition test are only built when isCompleted is
                    // false.
                    if (!isCompleted)
                    {
                        // With a count of 1 the opponent text is the singular PlayerHuman. Every
                        // case here that shows "1" uses a singular opponent string, and the counts
                        // of 2 or 3 use plural ones. The enhancer's fourth argument is false, a
                        // pattern shared by all four TimerNoMismatch cases. The test pairs target
                        // 1 on TotalMatchVictoriesOverAnyHumanFreeplay with MismatchesInSession.
                        return new Challenge(ChallengeAndMedalId.I91_FreeplayMatchVictoryOverAnyPlayerTimerNoMismatches_0, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle, 3550,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
                                                                new ContentString( StringId.Freeplay ),
                                                                new ContentString("60"),
                                                                new ContentString("1"),
                                                                new ContentString( StringId.PlayerHuman ),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIFreeplayMatchVictories,
                                                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, false, 0, 0, 0, false, PlayerType.Local, false, 1, 60),
                                                                StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 1, StatType.MismatchesInSession));
                    }
                    // The completed copy repeats "60", "1" and PlayerHuman under the
                    // TimerNoMismatch template, with BackgroundSmallCopper04 and the value 3550,
                    // and strips all tracking.
                    return new Challenge(ChallengeAndMedalId.I91_FreeplayMatchVictoryOverAnyPlayerTimerNoMismatches_0, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle, 3550,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
                                                            new ContentString( StringId.Freeplay ),
                                                            new ContentString("60"),
                                                            new ContentString("1"),
                                                            new ContentString( StringId.PlayerHuman ),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Freeplay wins over hard bots with no extra condition: two wins, no timer, no
                // handicap and no mismatch rule.
                case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_7:
                    if (!isCompleted)
                    {
                        // This uses the shortest test form in the file:
                        // TestStatAndResetStartingValueWhenQueried with only the stat and the
                        // target 2. The basic QuestMultiplayerMatchVictoryOverPlayer template
                        // takes mode, count and opponent, so the last two text slots are null and
                        // noEnhancer fills the enhancer slot.
                        return new Challenge(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_7, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle, 3550,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayer,
                                                                new ContentString( StringId.Freeplay ),
                                                                new ContentString("2"),
                                                                new ContentString( StringId.RobotHardPlural ),
                                                                null,
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIFreeplayMatchVictories,
                                                                noEnhancer,
                                                                StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 2));
                    }
                    // The completed copy keeps the basic template, "2", RobotHardPlural and
                    // BackgroundSmallCopper07, with nothing tracked.
                    return new Challenge(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_7, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle, 3550,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                                                            new ContentString( StringId.Freeplay ),
                                                            new ContentString("2"),
                                                            new ContentString( StringId.RobotHardPlural ),
                                                            null,
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Freeplay timer over nightmare bots. It uses the same 75 and 3 as
                // I8_FreeplayMatchVictoryOverBotTimer_2 but swaps in RobotNightmarePlural,
                // PlayerType.RobotNightmare and a nightmare Freeplay stat.
                case ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_3:
                    if (!isCompleted)
                    {
                        // The tracked stat is TotalMatchVictoriesOverNightmareBotFreeplay rather
                        // than one of the OrHarder stats used by the hard-bot cases. The same stat
                        // goes to the starting value and to the test with target 3. The fifth
                        // value here is 3575.
                        return new Challenge(ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_3, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle, 3575,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                                                                new ContentString( StringId.Freeplay ),
                                                                new ContentString("75"),
                                                                new ContentString("3"),
                                                                new ContentString( StringId.RobotNightmarePlural ),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIFreeplayMatchVictories,
                                                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, true, 0, 0, 0, false, PlayerType.RobotNightmare, false, 3, 75),
                                                                StatType.TotalMatchVictoriesOverNightmareBotFreeplay,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3));
                    }
                    // The completed copy keeps the nightmare text and BackgroundSmallCopper11 and
                    // passes no enhancer or stat.
                    return new Challenge(ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_3, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle, 3575,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                                                            new ContentString( StringId.Freeplay ),
                                                            new ContentString("75"),
                                                            new ContentString("3"),
                                                            new ContentString( StringId.RobotNightmarePlural ),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Elimination timer against humans with 180 and a target of 3. The counterpart
                // I70_EliminationMatchVictoryOverAnyPlayerTimer_1 above uses 90 and 2.
                case ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_2:
                    if (!isCompleted)
                    {
                        // The text "180" and "3" match the enhancer's closing 3, 180 and the test
                        // target 3 on TotalMatchVictoriesOverAnyHumanElimination. The enhancer
                        // uses PlayerType.Local for the human opponent, and its fourth argument is
                        // true.
                        return new Challenge(ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_2, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle, 3600,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                                                                new ContentString( StringId.Elimination ),
                                                                new ContentString("180"),
                                                                new ContentString("3"),
                                                                new ContentString( StringId.PlayerHumanPlural ),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIEliminationMatchVictories,
                                                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, true, 0, 0, 0, false, PlayerType.Local, false, 3, 180),
                                                                StatType.TotalMatchVictoriesOverAnyHumanElimination,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 3));
                    }
                    // The completed copy keeps BackgroundSmallSilver03, the value 3600 and the
                    // timer text, without tracking.
                    return new Challenge(ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_2, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle, 3600,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                                                            new ContentString( StringId.Elimination ),
                                                            new ContentString("180"),
                                                            new ContentString("3"),
                                                            new ContentString( StringId.PlayerHumanPlural ),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Elimination timer over nightmare bots with 180 and 3. It mirrors
                // I7_EliminationMatchVictoryOverBotTimer_2 but uses the nightmare opponent text,
                // enhancer player type and stat.
                case ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_3:
                    if (!isCompleted)
                    {
                        // TotalMatchVictoriesOverNightmareBotElimination is passed as the tracked
                        // stat, to StartingValueFromStat and to the test with target 3. The
                        // enhancer names PlayerType.RobotNightmare and keeps ModeType.Elimination,
                        // in line with the Elimination stats list.
                        return new Challenge(ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_3, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle, 3600,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                                                                new ContentString( StringId.Elimination ),
                                                                new ContentString("180"),
                                                                new ContentString("3"),
                                                                new ContentString( StringId.RobotNightmarePlural ),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIEliminationMatchVictories,
                                                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, true, 0, 0, 0, false, PlayerType.RobotNightmare, false, 3, 180),
                                                                StatType.TotalMatchVictoriesOverNightmareBotElimination,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3));
                    }
                    // The completed copy keeps the nightmare text, BackgroundSmallSilver07 and the
                    // value 3600, with all tracking slots empty.
                    return new Challenge(ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_3, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle, 3600,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                                                            new ContentString( StringId.Elimination ),
                                                            new ContentString("180"),
                                                            new ContentString("3"),
                                                            new ContentString( StringId.RobotNightmarePlural ),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Freeplay wins over medium bots with no mismatches, with a target of 2 and no
                // timer.
                case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_4:
                    if (!isCompleted)
                    {
                        // The test pairs 2 on TotalMatchVictoriesOverMediumBotOrHarderFreeplay
                        // with MismatchesInSession. RobotMediumPlural follows from the count 2.
                        // noEnhancer is used, and the fourth and fifth text slots are null under
                        // the no-mismatch template.
                        return new Challenge(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_4, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle, 3625,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                                                                new ContentString( StringId.Freeplay ),
                                                                new ContentString("2"),
                                                                new ContentString( StringId.RobotMediumPlural ),
                                                                null,
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIFreeplayMatchVictories,
                                                                noEnhancer,
                                                                StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 2, StatType.MismatchesInSession));
                    }
                    // The completed copy uses BackgroundSmallSilver10 and the value 3625 with the
                    // same text and no tracking.
                    return new Challenge(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_4, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle, 3625,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                                                            new ContentString( StringId.Freeplay ),
                                                            new ContentString("2"),
                                                            new ContentString( StringId.RobotMediumPlural ),
                                                            null,
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Elimination counterpart of the medium-bot no-mismatch case above, with the same
                // target of 2.
                case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_4:
                    if (!isCompleted)
                    {
                        // Only the mode text, stats list, tracked stat, small background and fifth
                        // value differ from I6_FreeplayMatchVictoryOverBotNoMismatch_4. The test
                        // here is 2 on TotalMatchVictoriesOverMediumBotOrHarderElimination
                        // together with MismatchesInSession.
                        return new Challenge(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_4, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundBattle, 3650,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                                                                new ContentString( StringId.Elimination ),
                                                                new ContentString("2"),
                                                                new ContentString( StringId.RobotMediumPlural ),
                                                                null,
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIEliminationMatchVictories,
                                                                noEnhancer,
                                                                StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 2, StatType.MismatchesInSession));
                    }
                    // The completed copy keeps BackgroundSmallGold03 and the value 3650 and drops
                    // all tracking.
                    return new Challenge(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_4, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundBattle, 3650,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                                                            new ContentString( StringId.Elimination ),
                                                            new ContentString("2"),
                                                            new ContentString( StringId.RobotMediumPlural ),
                                                            null,
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Freeplay win over one human at handicap text "3". This case and
                // I41_EliminationMatchVictoryOverAnyHumanHandicapping_5 are the only ones in the
                // file whose open branch calls TestStat rather than
                // TestStatAndResetStartingValueWhenQueried. The argument order is unchanged: stat,
                // target, condition stat, 1.
                case ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_5:
                    // The choice between TestStat and the other test factory only shows on this
                    // open path, because the completed copy passes no test at all.
                    if (!isCompleted)
                    {
                        // The fourth text slot "3" pairs with
                        // ConsecutiveMatchPlaysUsingHandicapLevel3, where the "2" slots elsewhere
                        // pair with ConsecutiveMatchPlaysUsingHandicapLevel2or3. The count 1 takes
                        // the singular PlayerHuman, even though the template is the plural
                        // handicap one. The target 1 applies to
                        // TotalMatchVictoriesOverAnyHumanFreeplay.
                        return new Challenge(ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_5, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundBattle, 3650,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                                                                new ContentString( StringId.Freeplay ),
                                                                new ContentString("1"),
                                                                new ContentString( StringId.PlayerHuman ),
                                                                new ContentString("3"),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIFreeplayMatchVictories,
                                                                noEnhancer,
                                                                StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                                                                TestStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // The completed copy keeps "1", PlayerHuman and the handicap text "3" with
                    // BackgroundSmallGold06, and no tracking.
                    return new Challenge(ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_5, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundBattle, 3650,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                                                            new ContentString( StringId.Freeplay ),
                                                            new ContentString("1"),
                                                            new ContentString( StringId.PlayerHuman ),
                                                            new ContentString("3"),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Elimination counterpart of the single-human level-3 handicap case above. It also
                // builds its test with TestStat.
                case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_5:
                    if (!isCompleted)
                    {
                        // The arguments match I42_FreeplayMatchVictoryOverAnyHumanHandicapping_5
                        // apart from the Elimination text, stats list and
                        // TotalMatchVictoriesOverAnyHumanElimination stat. The test condition is
                        // ConsecutiveMatchPlaysUsingHandicapLevel3 with 1, and the fifth value
                        // rises to 3675.
                        return new Challenge(ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_5, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundBattle, 3675,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                                                                new ContentString( StringId.Elimination ),
                                                                new ContentString("1"),
                                                                new ContentString( StringId.PlayerHuman ),
                                                                new ContentString("3"),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIEliminationMatchVictories,
                                                                noEnhancer,
                                                                StatType.TotalMatchVictoriesOverAnyHumanElimination,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                                                                TestStat(StatType.TotalMatchVictoriesOverAnyHumanElimination, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // The completed copy keeps BackgroundSmallGold09 and the handicap text, with
                    // all tracking removed.
                    return new Challenge(ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_5, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundBattle, 3675,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                                                            new ContentString( StringId.Elimination ),
                                                            new ContentString("1"),
                                                            new ContentString( StringId.PlayerHuman ),
                                                            new ContentString("3"),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Freeplay wins over humans with no mismatches, with a target of 2. It is the
                // Freeplay counterpart of I50_EliminationMatchVictoryOverAnyHumanNoMismatch_1.
                case ChallengeAndMedalId.I60_FreeplayMatchVictoryOverAnyHumanNoMismatch_1:
                    if (!isCompleted)
                    {
                        // The test is 2 on TotalMatchVictoriesOverAnyHumanFreeplay together with
                        // MismatchesInSession. The text is mode, "2" and PlayerHumanPlural,
                        // followed by two null slots, and the fifth value is 3700.
                        return new Challenge(ChallengeAndMedalId.I60_FreeplayMatchVictoryOverAnyHumanNoMismatch_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundBattle, 3700,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                                                                new ContentString( StringId.Freeplay ),
                                                                new ContentString("2"),
                                                                new ContentString( StringId.PlayerHumanPlural ),
                                                                null,
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIFreeplayMatchVictories,
                                                                noEnhancer,
                                                                StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2, StatType.MismatchesInSession));
                    }
                    // The completed copy keeps BackgroundSmallPlatinum02 and the no-mismatch text
                    // without any tracking.
                    return new Challenge(ChallengeAndMedalId.I60_FreeplayMatchVictoryOverAnyHumanNoMismatch_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundBattle, 3700,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                                                            new ContentString( StringId.Freeplay ),
                                                            new ContentString("2"),
                                                            new ContentString( StringId.PlayerHumanPlural ),
                                                            null,
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Elimination wins over hard bots with no extra condition. It is the counterpart
                // of I10_FreeplayMatchVictoryOverBot_7.
                case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_7:
                    if (!isCompleted)
                    {
                        // The test takes only the stat
                        // TotalMatchVictoriesOverHardBotOrHarderElimination and the target 2. The
                        // basic template and noEnhancer mean no timer and no handicap or mismatch
                        // condition apply.
                        return new Challenge(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_7, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundBattle, 3700,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayer,
                                                                new ContentString( StringId.Elimination ),
                                                                new ContentString("2"),
                                                                new ContentString( StringId.RobotHardPlural ),
                                                                null,
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIEliminationMatchVictories,
                                                                noEnhancer,
                                                                StatType.TotalMatchVictoriesOverHardBotOrHarderElimination,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 2));
                    }
                    // The completed copy keeps BackgroundSmallPlatinum05 and the value 3700, with
                    // nothing tracked.
                    return new Challenge(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_7, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundBattle, 3700,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                                                            new ContentString( StringId.Elimination ),
                                                            new ContentString("2"),
                                                            new ContentString( StringId.RobotHardPlural ),
                                                            null,
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Freeplay wins over hard bots while handicapped, with a target of 3 and a
                // handicap text of "2". It is the counterpart of
                // I4_EliminationMatchVictoryOverBotHandicapping_7.
                case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_7:
                    if (!isCompleted)
                    {
                        // The test joins 3 on TotalMatchVictoriesOverHardBotOrHarderFreeplay with
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 and 1, in line with the "2"
                        // text. The fifth value is 3725.
                        return new Challenge(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_7, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundBattle, 3725,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                                                                new ContentString( StringId.Freeplay ),
                                                                new ContentString("3"),
                                                                new ContentString( StringId.RobotHardPlural ),
                                                                new ContentString("2"),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIFreeplayMatchVictories,
                                                                noEnhancer,
                                                                StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // The completed copy keeps both text counts and BackgroundSmallPlatinum09 and
                    // drops all tracking.
                    return new Challenge(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_7, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundBattle, 3725,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                                                            new ContentString( StringId.Freeplay ),
                                                            new ContentString("3"),
                                                            new ContentString( StringId.RobotHardPlural ),
                                                            new ContentString("2"),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Elimination win over one human with both a countdown and no mismatches. It is
                // the Elimination counterpart of
                // I91_FreeplayMatchVictoryOverAnyPlayerTimerNoMismatches_0, with the same 60 and
                // 1.
                case ChallengeAndMedalId.I90_EliminationMatchVictoryOverAnyPlayerTimerNoMismatches_0:
                    if (!isCompleted)
                    {
                        // The enhancer ends with 1, 60 to match the text "60" and "1". Its fourth
                        // argument is false, as in the other TimerNoMismatch cases. The test is 1
                        // on TotalMatchVictoriesOverAnyHumanElimination together with
                        // MismatchesInSession.
                        return new Challenge(ChallengeAndMedalId.I90_EliminationMatchVictoryOverAnyPlayerTimerNoMismatches_0, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundBattle, 3725,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
                                                                new ContentString( StringId.Elimination ),
                                                                new ContentString("60"),
                                                                new ContentString("1"),
                                                                new ContentString( StringId.PlayerHuman ),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIEliminationMatchVictories,
                                                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, false, 0, 0, 0, false, PlayerType.Local, false, 1, 60),
                                                                StatType.TotalMatchVictoriesOverAnyHumanElimination,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 1, StatType.MismatchesInSession));
                    }
                    // The completed copy keeps the TimerNoMismatch text, PlayerHuman and
                    // BackgroundSmallRainbow01, with no enhancer or test.
                    return new Challenge(ChallengeAndMedalId.I90_EliminationMatchVictoryOverAnyPlayerTimerNoMismatches_0, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundBattle, 3725,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
                                                            new ContentString( StringId.Elimination ),
                                                            new ContentString("60"),
                                                            new ContentString("1"),
                                                            new ContentString( StringId.PlayerHuman ),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Freeplay timer against a single human with 45 and a target of 1. It is a plain
                // timer case, not a no-mismatch one.
                case ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_3:
                    if (!isCompleted)
                    {
                        // Although the count of 1 matches the TimerNoMismatch cases, this
                        // enhancer's fourth argument is true and the test passes only the stat and
                        // the target, with no MismatchesInSession. The text "45" and "1" match the
                        // enhancer's closing 1, 45.
                        return new Challenge(ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_3, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundBattle, 3750,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                                                                new ContentString( StringId.Freeplay ),
                                                                new ContentString("45"),
                                                                new ContentString("1"),
                                                                new ContentString( StringId.PlayerHuman ),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIFreeplayMatchVictories,
                                                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, true, 0, 0, 0, false, PlayerType.Local, false, 1, 45),
                                                                StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 1));
                    }
                    // The completed copy keeps "45", "1" and PlayerHuman with
                    // BackgroundSmallRainbow05 and the value 3750, without tracking.
                    return new Challenge(ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_3, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundBattle, 3750,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                                                            new ContentString( StringId.Freeplay ),
                                                            new ContentString("45"),
                                                            new ContentString("1"),
                                                            new ContentString( StringId.PlayerHuman ),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Elimination win over medium bots with both a countdown of 180 and no mismatches,
                // with a target of 3.
                case ChallengeAndMedalId.I9_EliminationMatchVictoryOverBotTimerNoMismatches_1:
                    if (!isCompleted)
                    {
                        // The enhancer names PlayerType.RobotMedium with a false fourth argument
                        // and ends with 3, 180. The test pairs 3 on
                        // TotalMatchVictoriesOverMediumBotOrHarderElimination with
                        // MismatchesInSession, so both the timer and the mismatch rule are
                        // attached.
                        return new Challenge(ChallengeAndMedalId.I9_EliminationMatchVictoryOverBotTimerNoMismatches_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundBattle, 3775,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
                                                                new ContentString( StringId.Elimination ),
                                                                new ContentString("180"),
                                                                new ContentString("3"),
                                                                new ContentString( StringId.RobotMediumPlural ),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIEliminationMatchVictories,
                                                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, false, 0, 0, 0, false, PlayerType.RobotMedium, false, 3, 180),
                                                                StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3, StatType.MismatchesInSession));
                    }
                    // The completed copy keeps the TimerNoMismatch text, BackgroundSmallRainbow08
                    // and the value 3775, with all tracking slots empty.
                    return new Challenge(ChallengeAndMedalId.I9_EliminationMatchVictoryOverBotTimerNoMismatches_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundBattle, 3775,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
                                                            new ContentString( StringId.Elimination ),
                                                            new ContentString("180"),
                                                            new ContentString("3"),
                                                            new ContentString( StringId.RobotMediumPlural ),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Freeplay counterpart of the medium-bot TimerNoMismatch case above, with the same
                // 180 and 3. It is the last case with BackgroundBigGold02.
                case ChallengeAndMedalId.I90_FreeplayMatchVictoryOverBotTimerNoMismatches_1:
                    if (!isCompleted)
                    {
                        // This differs from I9_EliminationMatchVictoryOverBotTimerNoMismatches_1
                        // only in the Freeplay text, statsIFreeplayMatchVictories,
                        // ModeType.Freeplay in the enhancer, the
                        // TotalMatchVictoriesOverMediumBotOrHarderFreeplay stat and
                        // BackgroundSmallRainbow11. The fifth value stays at 3775.
                        return new Challenge(ChallengeAndMedalId.I90_FreeplayMatchVictoryOverBotTimerNoMismatches_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundBattle, 3775,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
                                                                new ContentString( StringId.Freeplay ),
                                                                new ContentString("180"),
                                                                new ContentString("3"),
                                                                new ContentString( StringId.RobotMediumPlural ),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIFreeplayMatchVictories,
                                                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, false, 0, 0, 0, false, PlayerType.RobotMedium, false, 3, 180),
                                                                StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3, StatType.MismatchesInSession));
                    }
                    // The completed copy keeps the Freeplay TimerNoMismatch text and drops the
                    // enhancer and test.
                    return new Challenge(ChallengeAndMedalId.I90_FreeplayMatchVictoryOverBotTimerNoMismatches_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundBattle, 3775,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
                                                            new ContentString( StringId.Freeplay ),
                                                            new ContentString("180"),
                                                            new ContentString("3"),
                                                            new ContentString( StringId.RobotMediumPlural ),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Freeplay win over one hard bot with no mismatches. This is the first of three
                // cases with BackgroundBigPlatinum01, and the fifth value reaches 3800.
                case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_5:
                    if (!isCompleted)
                    {
                        // The count of 1 takes the singular RobotHard text. The test is 1 on
                        // TotalMatchVictoriesOverHardBotOrHarderFreeplay together with
                        // MismatchesInSession, and noEnhancer is used because no timer applies.
                        return new Challenge(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_5, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle, 3800,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                                                                new ContentString( StringId.Freeplay ),
                                                                new ContentString("1"),
                                                                new ContentString( StringId.RobotHard ),
                                                                null,
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIFreeplayMatchVictories,
                                                                noEnhancer,
                                                                StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 1, StatType.MismatchesInSession));
                    }
                    // The completed copy keeps BackgroundSmallCopper04, "1" and RobotHard, with
                    // nothing tracked.
                    return new Challenge(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_5, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle, 3800,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                                                            new ContentString( StringId.Freeplay ),
                                                            new ContentString("1"),
                                                            new ContentString( StringId.RobotHard ),
                                                            null,
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Freeplay wins over humans while handicapped, with a target of 3 and a handicap
                // text of "2".
                case ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_6:
                    if (!isCompleted)
                    {
                        // The test joins 3 on TotalMatchVictoriesOverAnyHumanFreeplay with
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 and 1. Unlike the two
                        // single-win level-3 cases, it uses
                        // TestStatAndResetStartingValueWhenQueried.
                        return new Challenge(ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_6, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle, 3800,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                                                                new ContentString( StringId.Freeplay ),
                                                                new ContentString("3"),
                                                                new ContentString( StringId.PlayerHumanPlural ),
                                                                new ContentString("2"),
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIFreeplayMatchVictories,
                                                                noEnhancer,
                                                                StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // The completed copy keeps BackgroundSmallCopper07, "3", PlayerHumanPlural and
                    // "2", with no tracking.
                    return new Challenge(ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_6, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle, 3800,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                                                            new ContentString( StringId.Freeplay ),
                                                            new ContentString("3"),
                                                            new ContentString( StringId.PlayerHumanPlural ),
                                                            new ContentString("2"),
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Elimination wins over nightmare bots while handicapped, using the singular
                // handicap template QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular.
                // That template gets no level text, so the fourth text slot is null here, unlike
                // the plural handicap cases.
                case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_8:
                    if (!isCompleted)
                    {
                        // This is the only case in the file whose test uses
                        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, again passed with 1,
                        // beside 3 on TotalMatchVictoriesOverNightmareBotElimination. The absence
                        // of a level string goes together with that broader condition stat.
                        return new Challenge(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_8, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle, 3800,
                                                                StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                                                                new ContentString( StringId.Elimination ),
                                                                new ContentString("3"),
                                                                new ContentString( StringId.RobotNightmarePlural ),
                                                                null,
                                                                null,
                                                                ChallengeBucketId.BattleBucket, -1,
                                                                statsIEliminationMatchVictories,
                                                                noEnhancer,
                                                                StatType.TotalMatchVictoriesOverNightmareBotElimination,
                                                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
                                                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    // The completed copy keeps the singular handicap template, "3",
                    // RobotNightmarePlural and BackgroundSmallCopper11, with all tracking slots
                    // emptied.
                    return new Challenge(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_8, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle, 3800,
                                                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                                                            new ContentString( StringId.Elimination ),
                                                            new ContentString("3"),
                                                            new ContentString( StringId.RobotNightmarePlural ),
                                                            null,
                                                            null,
                                                            ChallengeBucketId.BattleBucket, -1,
                                                            null,
                                                            null,
                                                            StatType.Null,
                                                            null,
                                                            null);
                // Every ChallengeAndMedalId value not listed above reaches this branch, and so
                // does an integer cast to the enum that names no member. No exception is thrown
                // for either.
                default:
                    // Callers get null for any id this method does not handle and must check for
                    // it before using the result as a Challenge.
                    return null;
            }
        }
    }
}
