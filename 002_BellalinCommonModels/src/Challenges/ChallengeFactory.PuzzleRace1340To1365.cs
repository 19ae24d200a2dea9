/*
 * Maps each of a range of puzzle-race challenge ids to a newly built Challenge, picking one of two
 * constructor shapes by isCompleted. When the challenge is not completed, the object also carries
 * a stats group, an enhancer, the tracked stat, a starting value read from that same stat, and a
 * test. The test combines the tracked stat's count with one or more per-match condition stats.
 * Once completed, only the display, bucket and numeric fields are passed.
 * statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat, TestStat and
 * TestStatAndResetStartingValueWhenQueried are members of the partial class ChallengeFactory, and
 * ids with no case here yield null.
 */
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Get challenge, completed or not
        /// </summary>
        private static Challenge GetPuzzleRace1340To1365Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // The switch is the whole lookup. Every case returns directly, so nothing falls
            // through, and adding an id only needs its own case block. Each call constructs a new
            // Challenge, so no instance is shared between callers.
            switch (challengeId)
            {
                // Shows '3' with RobotNightmarePlural and the DoubleShot modifier. The open arm
                // tests the nightmare-bot victory stat with count 3 and
                // ConsecutiveMatchPlaysUsingDoubleShot with count 1, so the shown figure and the
                // tested count must be changed together.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_94:
                    // Both arms repeat the same images, 5900, string id, content strings, bucket
                    // and 809; only the open arm appends the tracking arguments. Editing a display
                    // value in one arm but not the other would make the challenge look different
                    // once it is completed.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace,
                            5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace,
                            5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809);

                // Shows '9' and '3' with the random-modifier handicapping text. The test pairs the
                // consecutive-victory stat (count 1) with
                // ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers and
                // ConsecutiveMatchPlaysUsingHandicapLevel3, each with count 1, so '9' and '3'
                // mirror those two stat names rather than a count argument.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_23:
                    // Uses TestStat rather than the reset-on-query variant used by the bot cases.
                    // StartingValueFromStat reads the same stat that TestStat checks first, so
                    // changing the tracked stat means changing all three references in this arm.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace,
                            5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("9"), new ContentString("3"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace,
                            5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("9"), new ContentString("3"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909);

                // Only '10' fills a content slot here, and the remaining three are null. The test
                // adds ConsecutiveMatchPlaysWithRubberBandingEnabled to the 10-or-more
                // random-modifier stat, matching the RubberBanding suffix on the text id.
                case ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_17:
                    // PuzzleRaceResetsInSession is the last TestStat argument. Unlike the stats
                    // before it, no count follows it, so the list ends on a stat rather than on a
                    // number, unlike the stat and count pairs before it.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace,
                             5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("10"), null, null, null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             1009, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                             StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                             TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                 StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1,
                                 StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1,
                                 StatType.PuzzleRaceResetsInSession))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace,
                             5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("10"), null, null, null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             1009);

                // Combines three kinds of condition: ten-or-more random modifiers, handicap level
                // 3 and the session reset stat. The display strings '10' and '3' match the two
                // stat names that carry those figures.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_26:
                    // Same shape as the G33RmRb _17 case above, except that
                    // ConsecutiveMatchPlaysUsingHandicapLevel3 replaces the rubber-banding stat
                    // and the text id drops RubberBanding. The quest text and the tested stats
                    // therefore change in the same place.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace,
                             5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("10"), new ContentString("3"), null, null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             1009, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                             StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                             TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                 StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1,
                                 StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1,
                                 StatType.PuzzleRaceResetsInSession))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace,
                             5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("10"), new ContentString("3"), null, null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             1009);

                // Differs from the other nightmare-bot cases in its count. It uses
                // ContentString("2") and passes count 2 to
                // TestStatAndResetStartingValueWhenQueried, with NoRepeatedColumns3 as the
                // modifier. The _130 case further down uses the same modifier with 3.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_129:
                    // Uses 1109 where the DoubleShot bot case uses 809. This method applies no
                    // rule linking a modifier to this number, so each case carries its own
                    // literal, and a new case must set it explicitly.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace,
                            5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2,
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace,
                            5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1109);

                // First of the timer cases. The open arm builds a ChallengeGameplayEnhancer of
                // type CountdownTimer for ModeType.PuzzleRace instead of passing noEnhancer. The
                // shown '40' equals the enhancer's last argument, so the two must change together.
                case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_13:
                    // The enhancer's fifth argument is 1024 here, while other timer cases pass 8,
                    // 128, 256 or 512. Nothing in this method derives it, so it is set by hand per
                    // case alongside the RowShift modifier string and the
                    // ConsecutiveMatchPlaysUsingRowShift stat.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace,
                            5900, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("40"), new ContentString(StringId.ConfigurationModifierRowShift), null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709, statsGPuzzleRaceMatchVictories,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 1024, 0, 0, true, PlayerType.None, false, 0, 40),
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingRowShift, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace,
                             5900, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("40"), new ContentString(StringId.ConfigurationModifierRowShift), null, null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             709);

                // The modifier name takes the second content slot here instead of a figure,
                // leaving three nulls. The test joins NoRepeatedColumns3, rubber banding and the
                // reset stat to the consecutive-victory stat.
                case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_21:
                    // The tracked victory stat is tested with count 1, unlike the bot cases. The
                    // modifier and rubber-banding conditions are carried by their own
                    // consecutive-play stats, each with count 1, and the reset stat again closes
                    // the list with no count.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace,
                            5900, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                             StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                             TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1,
                                StatType.PuzzleRaceResetsInSession))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace,
                            5900, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             1109);

                // Rubber-banding bot case. The text id ends in RubberBanding, and the test adds
                // ConsecutiveMatchPlaysWithRubberBandingEnabled to the RepeatedColorLock stat,
                // with the nightmare-bot count of 3 matching the shown '3'.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_47:
                    // Carries 409, the smallest value after the bucket in this method, while the
                    // first numeric argument stays 5900. The order of the cases has no effect,
                    // because the switch matches on the id alone.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace,
                            5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace,
                            5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409);

                // The first numeric argument becomes 5925 here and keeps that value through the
                // _130 case. The timer figure '35' matches the enhancer's last argument 35, and
                // the DoubleShot condition joins rubber banding in the test.
                case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_15:
                    // The enhancer passes 8 as its fifth argument. The other enhancer arguments
                    // (-1, true, 0, 0, true, PlayerType.None, false, 0) are the same in every
                    // timer case in this method, so only the fifth and the last vary.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace,
                            5925, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("35"), new ContentString(StringId.ConfigurationModifierDoubleShot), null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809, statsGPuzzleRaceMatchVictories,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 8, 0, 0, true, PlayerType.None, false, 0, 35),
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace,
                            5925, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("35"), new ContentString(StringId.ConfigurationModifierDoubleShot), null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809);

                // Raises the random-modifier figure to '11' and switches to
                // ConsecutiveMatchPlaysUsing11RandomModifiers. That is a separate stat from the
                // 10-or-more one used by the _17 case, so the number shown and the stat chosen
                // must stay in step.
                case ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_19:
                    // Otherwise matches the _17 case in structure. Rubber banding is tested with
                    // count 1 and PuzzleRaceResetsInSession with no count, all tracked on
                    // TotalMatchVictoriesConsecutivePuzzleRace from a starting value read from
                    // that stat.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace,
                            5925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("11"), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1,
                                StatType.PuzzleRaceResetsInSession))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace,
                             5925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("11"), null, null, null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             1109);

                // The only case here that names RobotHardPlural and tracks
                // TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace.
                // StartingValueFromStat and the reset-on-query test use that stat too, so changing
                // the bot level means changing the text and all three stat references.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_128:
                    // Count 3 for the hard-bot stat, plus NoRepeatedColumns3 and rubber banding at
                    // 1 each, gives the open arm the same argument layout as the nightmare-bot
                    // rubber-banding cases. The completed arm keeps the RobotHardPlural text.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace,
                            5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace,
                            5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural),
                             new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             1109);

                // Repeats the _26 handicapping no-resets layout. It uses '11' and
                // ConsecutiveMatchPlaysUsing11RandomModifiers in place of '10' and the 10-or-more
                // stat, and 1109 in place of 1009.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_29:
                    // Handicap level 3 is shown as ContentString("3") and tested through
                    // ConsecutiveMatchPlaysUsingHandicapLevel3. As in the other no-resets cases,
                    // PuzzleRaceResetsInSession closes the TestStat list without a count.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace,
                            5925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("11"), new ContentString("3"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1,
                                StatType.PuzzleRaceResetsInSession))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace,
                             5925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("11"), new ContentString("3"), null, null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             1109);

                // Handicapping without the reset condition. '10' pairs with
                // ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers and '3' with handicap level 3,
                // and TestStat ends on a count rather than on a bare stat.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_26:
                    // Compared with the _23 case, only the small background, 5925, the figure
                    // '10', the modifier stat and 1009 change. The text id and the handicap
                    // condition stay the same.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace,
                             5925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("10"), new ContentString("3"), null, null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             1009, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                             StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                             TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1))
                         : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace,
                             5925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("10"), new ContentString("3"), null, null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             1009);

                // Timer case showing '60' with the ColumnFlip modifier, and the enhancer's last
                // argument is 60. The test checks ConsecutiveMatchPlaysUsingColumnFlip and rubber
                // banding alongside the consecutive-victory stat at count 1.
                case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_17:
                    // The enhancer passes 128 as its fifth argument. The enhancer is constructed
                    // only inside the open arm, so a completed challenge is built with no enhancer
                    // argument at all.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace,
                            5925, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("60"), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909, statsGPuzzleRaceMatchVictories,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 128, 0, 0, true, PlayerType.None, false, 0, 60),
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace,
                             5925, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("60"), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             909);

                // Nightmare-bot rubber-banding case for the Sprouts modifier, testing
                // ConsecutiveMatchPlaysUsingSprouts. The count 3 given to
                // TestStatAndResetStartingValueWhenQueried matches ContentString("3").
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_59:
                    // Uses 509 after the bucket. Apart from that number, the small background, the
                    // modifier string id and the modifier stat, the argument list matches the _71
                    // and _83 cases.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace,
                            5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierSprouts), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            509, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingSprouts, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace,
                            5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierSprouts), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            509);

                // Bot case without rubber banding, for ColumnFlip. The text id lacks
                // RubberBanding, and the test pairs only ConsecutiveMatchPlaysUsingColumnFlip with
                // the nightmare-bot count of 3. It uses BackgroundSmallPlatinum11, the last
                // platinum image before the rainbow series.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_106:
                    // The _107 case later in this method is the rubber-banding counterpart, with
                    // the same modifier and 909. It differs in text id, background, the first
                    // numeric argument and the added rubber-banding stat.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace,
                            5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace,
                            5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909);

                // Handicapping case with '11' and ConsecutiveMatchPlaysUsing11RandomModifiers.
                // Like the _23 and _26 handicapping cases, it has no reset condition, so TestStat
                // ends with the handicap stat's count.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_29:
                    // First small rainbow background. The values 5925 and 1109 match the _29
                    // handicapping no-resets case, which differs only in text id, background and
                    // the added reset stat.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace,
                             5925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("11"), new ContentString("3"), null, null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                             StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                             TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace,
                             5925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("11"), new ContentString("3"), null, null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             1109);

                // Rubber-banding nightmare-bot case for StaggeredBlockLock. It tests
                // ConsecutiveMatchPlaysUsingStaggeredBlockLock and
                // ConsecutiveMatchPlaysWithRubberBandingEnabled at 1 each, on top of the count of
                // 3.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_71:
                    // Carries 609. Across the G030Rb nightmare cases the value after the bucket is
                    // different in each (409, 509, 609, 709, 809, 909, 1009), but the code links
                    // it to nothing, so it stays a literal per case.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPuzzleRace,
                            5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPuzzleRace,
                             5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            609);

                // Bot case without rubber banding, for SecondShotPassThrough, paired with
                // ConsecutiveMatchPlaysUsingSecondShotPassThrough and the nightmare-bot count of
                // 3. The _119 case at the end of the switch is its rubber-banding counterpart.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_118:
                    // Every case that tracks a bot victory stat uses
                    // TestStatAndResetStartingValueWhenQueried, as this one does. Every case that
                    // tracks TotalMatchVictoriesConsecutivePuzzleRace uses TestStat instead.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace,
                            5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1009, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace,
                            5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1009);

                // Timer case showing '60' for SecondShotPassThrough. The enhancer's last argument
                // 60 and fifth argument 256 go with the SecondShotPassThrough and rubber-banding
                // stats in the test.
                case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_19:
                    // Shares its text id and figure with the ColumnFlip timer case, so the content
                    // strings of the two differ only by the modifier. The tested modifier stat,
                    // the enhancer's fifth argument and 1009 also differ.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace,
                            5925, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("60"), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1009, statsGPuzzleRaceMatchVictories,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 256, 0, 0, true, PlayerType.None, false, 0, 60),
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace,
                             5925, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("60"), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             1009);

                // Timer case for NoRepeatedColumns3, showing '60' with an enhancer last argument
                // of 60. The enhancer's fifth argument here is 512.
                case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_21:
                    // As in every timer case, the completed arm keeps '60' in its content strings
                    // even though it passes no enhancer, so the finished challenge still carries
                    // the timer figure in its text.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace,
                             5925, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("60"), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             1109, statsGPuzzleRaceMatchVictories,
                             new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 512, 0, 0, true, PlayerType.None, false, 0, 60),
                             StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                             StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))

                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace,
                             5925, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("60"), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             1109);

                // Rubber-banding nightmare-bot case for RowShift. It tests
                // ConsecutiveMatchPlaysUsingRowShift, the same stat the _13 timer case tests,
                // though that case tracks a different victory stat and builds an enhancer.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_83:
                    // Carries 709, the same value as the _13 RowShift timer case. Otherwise it
                    // follows the G030Rb layout, with count 3 and the rubber-banding stat.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace,
                             5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                             new ContentString(StringId.ConfigurationModifierRowShift), null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             709, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingRowShift, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace,
                             5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                             new ContentString(StringId.ConfigurationModifierRowShift), null,
                             ChallengeBucketId.PuzzleRaceBucket,
                             709);

                // Same modifier and bot level as the _129 case, but with '3' and count 3 instead
                // of '2' and 2, and 5925 in place of 5900. Both keep 1109, and neither includes
                // rubber banding.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_130:
                    // The last case at 5925; the remaining cases use 5950. The tracked stat, its
                    // starting value and the first test argument all name
                    // TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace,
                         5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                         new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                         ChallengeBucketId.PuzzleRaceBucket,
                         1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                         StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                         TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3,
                         StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace,
                        5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1109);

                // Rubber-banding counterpart of the _94 DoubleShot case at the top of the switch.
                // It has the same figure, bot level, modifier and 809, with the RubberBanding text
                // id and the extra rubber-banding stat in the test.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_95:
                    // First of the 5950 cases. Nothing else in its argument list depends on that
                    // number, so the rest follows the 5925 rubber-banding bot cases.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace,
                            5950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace,
                            5950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809);

                // Rubber-banding ColumnFlip bot case with count 3. It pairs with _106, which uses
                // the same modifier without rubber banding.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_107:
                    // The completed arm passes the same ColumnFlip content string and 909 as the
                    // open arm, so a finished challenge carries the same text as an open one.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace,
                            5950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                    : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace,
                            5950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip), null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909);

                // Last case: a rubber-banding SecondShotPassThrough bot challenge at 5950 and
                // 1009, counterpart of _118. BackgroundSmallRainbow10 closes the rainbow series of
                // small backgrounds.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_119:
                    // The test lists the nightmare-bot victory stat with 3, then the
                    // SecondShotPassThrough and rubber-banding stats with 1 each. The completed
                    // arm after it drops all of these.
                    return (!isCompleted)
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace,
                        5950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                         new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null,
                         ChallengeBucketId.PuzzleRaceBucket,
                         1009, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                         StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                         TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3,
                         StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1,
                         StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))

                        : new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace,
                        5950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null,
                         ChallengeBucketId.PuzzleRaceBucket,
                         1009);

                // Any other ChallengeAndMedalId value reaches this branch, including a value cast
                // from an integer that names no enum member.
                default:
                    // Null is the only non-Challenge result, and isCompleted has no effect on it,
                    // so callers must check for null before using the returned object.
                    return null;
            }
        }
    }
}
