/*
 * Builds the Challenge for each of 24 Tug Of War challenge IDs, in one of two forms chosen by
 * whether the challenge is already completed. GetTugOfWar1516To1539Challenge switches on the ID,
 * then branches on isCompleted. An incomplete challenge gets a tracked stat, a starting value read
 * from that same stat by StartingValueFromStat, and a test built by TestStat or
 * TestStatAndResetStartingValueWhenQueried, along with the static members
 * statsHTugOfWarMatchVictories and noEnhancer. A completed challenge repeats every display
 * argument but passes null and StatType.Null for all tracking arguments. An ID outside these cases
 * yields null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        #region GetChallenge
        #region GetTugOfWar1516To1539Challenge
        /// <summary>
        /// Returns a new Challenge on every call, with nothing cached here, so two calls with the
        /// same arguments give separate objects built from the same values. The isCompleted flag
        /// changes only the last five of the eighteen constructor arguments. Images, template,
        /// content strings, bucket and both numeric arguments stay identical across the two
        /// branches of each case. For example,
        /// H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_72 with isCompleted false
        /// gives a challenge that tests three medium-bot victories. With true, it gives the same
        /// text with no stat, enhancer or test attached.
        /// </summary>
        private static Challenge GetTugOfWar1516To1539Challenge(
            ChallengeAndMedalId challengeId, 
            bool isCompleted)
        {
            // Every case below returns from both its if branch and its else branch, so control
            // never reaches the end of a case section and no break is needed there. Only the
            // default label reaches the break and the final return. Case order does not affect
            // matching. In this file, however, the fifth constructor argument never decreases from
            // one case to the next, running from 4325 up to 4500, so keeping that order keeps the
            // list sorted by it.
            switch (challengeId)
            {
                // One victory over a human player using Sprouts, under handicapping. The
                // incomplete form tests three stats, each at threshold 1: the consecutive
                // any-human victory stat, ConsecutiveMatchPlaysUsingSprouts and
                // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3. The handicap requirement exists
                // only in the test and in the HandicappingSingular template, not in any content
                // string.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_27: // Handicap: Tug Of War - 1 Victory - Human Player Using Sprouts - Handicapping
                    // StartingValueFromStat and TestStat are called from this method only when
                    // isCompleted is false. The tracked stat, the StartingValueFromStat argument
                    // and the first stat in the test all name the same StatType. Changing one of
                    // them without the other two would make the challenge track one counter while
                    // testing another.
                    if (!isCompleted)
                    {
                        // H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_27
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold06,
                            ChallengeImage.ForegroundTugOfWar,
                            4325,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"), // victoriesInARow
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            509,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingSprouts,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
                                1));
                    }
                    else
                    {
                        // Completed form. The first thirteen arguments match the incomplete branch
                        // exactly: the images, 4325, the template, four content strings, null,
                        // TugOfWarBucket and 509. The remaining five become null, null,
                        // StatType.Null, null and null. Any edit to the display arguments above
                        // has to be repeated here, or the challenge will look different once
                        // completed.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold06,
                            ChallengeImage.ForegroundTugOfWar,
                            4325,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"), // victoriesInARow
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            509,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // One victory over a hard-or-harder bot using Second Shot Pass-Through. The
                // opponent string is the singular RobotHard because the required count is 1; cases
                // needing 2 or 3 victories use plural ids such as RobotHardPlural. The displayed
                // "1" and the test threshold 1 are separate literals and must be changed together.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_98: // Second Chance: Tug Of War - 1 Victory - Hard Bot Or Harder Using 2nd Shot Pass-Through
                    // Tests two stats rather than three: the consecutive hard-bot victory count at
                    // 1 and ConsecutiveMatchPlaysUsingSecondShotPassThrough at 1. With no handicap
                    // condition, the template is the plain
                    // QuestMultiplayerMatchVictoryOverPlayerUsingModifier rather than its
                    // Handicapping variant.
                    if (!isCompleted)
                    {
                        // H030_TugOfWarMatchVictoryOverBotUsingModifier_98
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundTugOfWar,
                            4350,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"), // victoriesInARow
                            new ContentString(StringId.RobotHard),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            1009,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStat(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
                                1));
                    }
                    else
                    {
                        // Completed copy of the Second Shot Pass-Through challenge, keeping 1009
                        // in the numeric slot after the bucket. In this file, 1009 accompanies
                        // every case whose modifier string is
                        // ConfigurationModifierSecondShotPassThrough, just as 509 does for
                        // Sprouts.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundTugOfWar,
                            4350,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"), // victoriesInARow
                            new ContentString(StringId.RobotHard),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            1009,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // Three victories over medium bots or harder using Second Shot Pass-Through, under
                // handicapping. This is the first case here that needs more than one victory, and
                // it switches from TestStat to TestStatAndResetStartingValueWhenQueried. In this
                // file, every case with a threshold of 2 or 3 uses that helper, and every
                // threshold-1 case uses TestStat.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_72: // Second Chance Bistro: Tug Of War - 3 Victories - Medium Bots Or Harder Using 2nd Shot Pass-Through - Handicapping
                    // Three conditions are passed as stat and threshold pairs: the consecutive
                    // medium-bot-or-harder victory stat at 3,
                    // ConsecutiveMatchPlaysUsingSecondShotPassThrough at 1 and
                    // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1. The victory stat
                    // appears three times, as the tracked stat, in StartingValueFromStat and as
                    // the first tested stat, and all three must match.
                    if (!isCompleted)
                    {
                        // H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_72
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundTugOfWar,
                            4350,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            1009,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
                                1));
                    }
                    else
                    {
                        // Completed copy for the medium-bot Second Shot challenge. Silver02 and
                        // Gold09, 4350, the plural medium-bot string, the bucket and 1009 all
                        // repeat the branch above. The five tracking arguments become null or
                        // StatType.Null, so nothing is measured.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundTugOfWar,
                            4350,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            1009,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // Three medium-bot-or-harder victories using No Repeated Columns 3, under
                // handicapping. It tracks the same victory stat as
                // H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_72 above, so both
                // challenges read and test one counter. They differ in the modifier stat, the
                // images and the numeric values.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_81: // Four Columns Handicap: Tug Of War - 3 Victories - Medium Bots Or Harder Using No Repeated Columns=3 - Handicapping
                    // Conditions are the medium-bot victory stat at 3,
                    // ConsecutiveMatchPlaysUsingNoRepeatedColumns3 at 1 and
                    // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1. They are built with the
                    // reset helper because the first threshold is above 1.
                    if (!isCompleted)
                    {
                        // H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_81
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold10,
                            ChallengeImage.ForegroundTugOfWar,
                            4375,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            1109,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
                                1));
                    }
                    else
                    {
                        // Completed copy with 4375 and 1109. The value 1109 goes with No Repeated
                        // Columns 3 in both cases of this file that use it.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold10,
                            ChallengeImage.ForegroundTugOfWar,
                            4375,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            1109,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // One victory over a hard-or-harder bot using No Repeated Columns 3, without
                // handicapping. It shares the modifier and the value 1109 with the previous case,
                // but tracks the hard-bot stat instead of the medium-bot one and uses the plain
                // modifier template.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_110: // Four Columns: Tug Of War - 1 Victory - Hard Bots Or Harder Using No Repeated Columns=3
                    // The victory threshold is 1, so TestStat is used. The only other condition is
                    // ConsecutiveMatchPlaysUsingNoRepeatedColumns3 at 1.
                    if (!isCompleted)
                    {
                        // H030_TugOfWarMatchVictoryOverBotUsingModifier_110
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold11,
                            ChallengeImage.ForegroundTugOfWar,
                            4375,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"), // victoriesInARow
                            new ContentString(StringId.RobotHard),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            1109,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStat(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3,
                                1));
                    }
                    else
                    {
                        // Completed copy. Gold11 and 4375 repeat the branch above, and only the
                        // tracking arguments are cleared.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold11,
                            ChallengeImage.ForegroundTugOfWar,
                            4375,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"), // victoriesInARow
                            new ContentString(StringId.RobotHard),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            1109,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // One victory over a human player using Row Shift. The opponent string is the
                // singular PlayerHuman. H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_21 near
                // the end of this switch uses PlayerHumanPlural with the same modifier and the
                // same value 709.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_20: // Row Shift: Tug Of War - 1 Victory - Human Player Using Row Shift
                    // The small background moves to Platinum02 here. From this case on, the small
                    // backgrounds run through the Platinum images, then Rainbow, then Copper. The
                    // big background stays Silver02 until the last two cases switch to Gold01.
                    if (!isCompleted)
                    {
                        // Tests the consecutive any-human victory stat at 1 and
                        // ConsecutiveMatchPlaysUsingRowShift at 1 through TestStat.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum02,
                            ChallengeImage.ForegroundTugOfWar,
                            4375,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"), // victoriesInARow
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            709,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingRowShift,
                                1));
                    }
                    else
                    {
                        // Completed copy with 709 kept. For this ID, the completed and incomplete
                        // challenges differ only in the last five arguments.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum02,
                            ChallengeImage.ForegroundTugOfWar,
                            4375,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"), // victoriesInARow
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            709,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // Three medium-bot-or-harder victories using Double Shot with rubber-banding
                // enabled. The rubber-banding requirement is enforced as the stat condition
                // ConsecutiveMatchPlaysWithRubberBandingEnabled at 1. Its text comes from the
                // RubberBanding variant of the modifier template rather than from a content
                // string.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_76: // Platinum: Tug Of War - 3 Victories - Medium Bots Or Harder Using Double-Shot With Rubber-Banding
                    // Condition pairs are the medium-bot victory stat at 3,
                    // ConsecutiveMatchPlaysUsingDoubleShot at 1 and
                    // ConsecutiveMatchPlaysWithRubberBandingEnabled at 1. With a threshold of 3,
                    // the test is built by TestStatAndResetStartingValueWhenQueried.
                    if (!isCompleted)
                    {
                        // H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_76
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum03,
                            ChallengeImage.ForegroundTugOfWar,
                            4375,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            809,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot,
                                1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                1));
                    }
                    else
                    {
                        // Completed copy carrying 809, the value that also goes with the Double
                        // Shot modifier in H33_TugOfWarMatchVictoryUsingModifierNoResets_6 further
                        // down.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum03,
                            ChallengeImage.ForegroundTugOfWar,
                            4375,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            809,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // Three victories over nightmare bots showing the Toggling Blockers text, under
                // handicapping. The modifier condition passed to the test is
                // ConsecutiveMatchPlaysUsingFloatingBlockers, while the content string is
                // ConfigurationModifierTogglingBlockers. Every Toggling Blockers case in this file
                // uses that same pairing.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_5: // Platinum Handicap: Tug Of War - 3 Victories - Nightmare Bots Using Toggling-Blockers - Handicapping
                    // Conditions are the nightmare-bot consecutive victory stat at 3,
                    // ConsecutiveMatchPlaysUsingFloatingBlockers at 1 and
                    // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1. The fifth argument
                    // rises to 4400 here. The value after the bucket is 209, which is shared by
                    // all four Toggling Blockers cases in this file.
                    if (!isCompleted)
                    {
                        // H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_5
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundTugOfWar,
                            4400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            209,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingFloatingBlockers,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
                                1));
                    }
                    else
                    {
                        // Completed copy with Platinum04, 4400 and 209. It keeps
                        // RobotNightmarePlural, so the finished challenge still names nightmare
                        // bots in the plural to match the count of 3.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundTugOfWar,
                            4400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            209,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // Three victories over human players using Toggling Blockers, under handicapping.
                // It shares the template, modifier, 4400 and 209 with the nightmare-bot case
                // above. It differs in the opponent string, the tracked stat and the small
                // background.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_2: // Platinum Handicap: Tug Of War - 3 Victories - Human Players Using Toggling-Blockers - Handicapping
                    // Tracks the consecutive any-human victory stat, the same counter used by the
                    // one-victory Sprouts case at the top. Here the required count is 3 instead of
                    // 1, with the Floating Blockers and handicap-level stats each at 1.
                    if (!isCompleted)
                    {
                        // H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_2
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundTugOfWar,
                            4400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            209,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingFloatingBlockers,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
                                1));
                    }
                    else
                    {
                        // Completed copy with Platinum06. PlayerHumanPlural matches the displayed
                        // count of 3.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundTugOfWar,
                            4400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            209,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // Three victories over hard-or-harder bots using Toggling Blockers. There is no
                // handicap or rubber-banding condition, so the plain modifier template is used.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_7: // Columnatron: Tug Of War - 3 Victories - Hard Bots Or Harder Using Toggling Blockers
                    // Only two conditions are tested: the consecutive hard-bot victory stat at 3
                    // and ConsecutiveMatchPlaysUsingFloatingBlockers at 1.
                    if (!isCompleted)
                    {
                        // Built with Platinum07 and 4400. The tracking arguments below tie the
                        // victory stat to StartingValueFromStat and to the first pair of the test.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum07,
                            ChallengeImage.ForegroundTugOfWar,
                            4400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            209,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingFloatingBlockers,
                                1));
                    }
                    else
                    {
                        // Completed copy. Its display arguments must stay equal to those of the
                        // incomplete branch above.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum07,
                            ChallengeImage.ForegroundTugOfWar,
                            4400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            209,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // Three victories over hard-or-harder bots with rubber-banding and no
                // configuration modifier. This case tracks
                // TotalMatchVictoriesOverHardBotOrHarderTugOfWar, the only hard-bot stat in this
                // file without Consecutive in its name. Its counter is therefore different from
                // the one used by the other hard-bot cases.
                case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_9: // Platinum Rubber: Tug Of War - 3 Victories - Hard Bots Or Harder Rubber-Banding
                    // With no modifier, the tenth argument is null and the value after the bucket
                    // is -1. In this file, -1 appears only in the three cases that carry no
                    // ConfigurationModifier string: this one,
                    // H50_TugOfWarMatchVictoryOverBotHandicapping_7 and
                    // H00_TugOfWarMatchVictoryOverBot_10.
                    if (!isCompleted)
                    {
                        // QuestMultiplayerMatchVictoryOverPlayerRubberBanding is given three
                        // content strings followed by nulls. The test pairs the hard-bot victory
                        // stat at 3 with ConsecutiveMatchPlaysWithRubberBandingEnabled at 1.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum08,
                            ChallengeImage.ForegroundTugOfWar,
                            4400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotHardPlural),
                            null,
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            -1,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                1));
                    }
                    else
                    {
                        // Completed copy, keeping -1 in the numeric slot and null in both trailing
                        // content slots.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum08,
                            ChallengeImage.ForegroundTugOfWar,
                            4400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotHardPlural),
                            null,
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // Three victories over human players using Toggling Blockers with rubber-banding.
                // The fifth argument rises to 4425 here.
                case ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_3: // Platinum Rubber: Tug Of War - 3 Victories - Human Players Using Toggling-Blockers With Rubber-Banding
                    // Combines the Floating Blockers stat and the rubber-banding stat, each at 1,
                    // with the consecutive any-human victory stat at 3. It uses the same
                    // RubberBanding modifier template as
                    // H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_76.
                    if (!isCompleted)
                    {
                        // Platinum10 small background. The value 209 again matches the Toggling
                        // Blockers modifier.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundTugOfWar,
                            4425,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            209,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingFloatingBlockers,
                                1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                1));
                    }
                    else
                    {
                        // Completed copy of the rubber-banding Toggling Blockers challenge, with
                        // stats, enhancer and test cleared.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundTugOfWar,
                            4425,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            209,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null); 
                    }

                 // Three victories over human players using Repeated Color Lock. The value 409
                 // goes with Repeated Color Lock here and in
                 // H030_TugOfWarMatchVictoryOverBotUsingModifier_30.
                 case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_10: // Platinum Redemption 2: Tug Of War - 3 Victories - Human Players Using Repeated-Color-Lock
                    // Two conditions are tested: the consecutive any-human victory stat at 3 and
                    // ConsecutiveMatchPlaysUsingRepeatedColorLock at 1. They are built by
                    // TestStatAndResetStartingValueWhenQueried because the threshold is above 1.
                    if (!isCompleted)
                    {
                        // Uses Platinum11, the last Platinum background in this switch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum11,
                            ChallengeImage.ForegroundTugOfWar,
                            4425,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            409,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock,
                                1));
                    }
                    else
                    {
                        // Completed copy with 4425 and 409.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum11,
                            ChallengeImage.ForegroundTugOfWar,
                            4425,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            409,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // Three hard-bot-or-harder victories under handicap level 2 or 3, without a
                // modifier. The fourth content string is the literal "2" for the handicap level
                // shown by the HandicappingPlural template. The test checks
                // ConsecutiveMatchPlaysUsingHandicapLevel2or3. The text and the stat are
                // independent, so changing the level means editing both.
                case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_7: // Rainbow Handicap: Tug Of War - 3 Victories - Hard Bots Or Harder Handicap 2 Or 3 - Handicapping
                    // Conditions are the consecutive hard-bot victory stat at 3 and
                    // ConsecutiveMatchPlaysUsingHandicapLevel2or3 at 1. The numeric slot holds -1,
                    // as in the other cases with no ConfigurationModifier string.
                    if (!isCompleted)
                    {
                        // H50_TugOfWarMatchVictoryOverBotHandicapping_7
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow01,
                            ChallengeImage.ForegroundTugOfWar,
                            4425,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString("2"), // handicapLevel
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            -1,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                1));
                    }
                    else
                    {
                        // Completed copy, keeping the handicap literal "2" and the Rainbow01
                        // background.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow01,
                            ChallengeImage.ForegroundTugOfWar,
                            4425,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString("2"), // handicapLevel
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // Three human-player victories using Wildcards, under handicapping. The fifth
                // argument rises to 4450 here. The value 309 goes with Wildcards in all three
                // Wildcards cases in this file.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_11: // Rainbow Handicap: Tug Of War - 3 Victories - Human Players Using Wildcards - Handicapping
                    // Condition pairs are the consecutive any-human victory stat at 3,
                    // ConsecutiveMatchPlaysUsingWildcards at 1 and
                    // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1.
                    if (!isCompleted)
                    {
                        // H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_11
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow02,
                            ChallengeImage.ForegroundTugOfWar,
                            4450,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            309,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingWildcards,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
                                1));
                    }
                    else
                    {
                        // Completed copy with Rainbow02, 4450 and 309.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow02,
                            ChallengeImage.ForegroundTugOfWar,
                            4450,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            309,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // Two victories over nightmare bots with no modifier and no extra condition. It is
                // the only case here whose test has a single stat and threshold. It tracks
                // TotalMatchVictoriesOverNightmareBotTugOfWar, without Consecutive in the name,
                // unlike every other nightmare-bot case in this file.
                case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_10: // Rainbow: Tug Of War - 2 Victories - Nightmare Bots Or Harder
                    // The plain QuestMultiplayerMatchVictoryOverPlayer template is given three
                    // content strings. The fourth and fifth slots are null, and the numeric slot
                    // is -1. The displayed "2" must match the threshold 2 passed to the test.
                    if (!isCompleted)
                    {
                        // H00_TugOfWarMatchVictoryOverBot_10
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow04,
                            ChallengeImage.ForegroundTugOfWar,
                            4450,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"), // victoriesInARow
                            new ContentString(StringId.RobotNightmarePlural),
                            null,
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            -1,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverNightmareBotTugOfWar,
                                2));
                    }
                    else
                    {
                        // Completed copy with Rainbow04 and -1, with the tracking arguments
                        // cleared.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow04,
                            ChallengeImage.ForegroundTugOfWar,
                            4450,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"), // victoriesInARow
                            new ContentString(StringId.RobotNightmarePlural),
                            null,
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // Three human-player victories using Sprouts, without handicapping. It shares the
                // value 509 and the Sprouts modifier with the first case of this switch. It
                // requires 3 victories, so it uses the reset test helper instead of TestStat.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_14: // Silver: Tug Of War - 3 Victories - Human Players Using Sprouts
                    // Conditions are the consecutive any-human victory stat at 3 and
                    // ConsecutiveMatchPlaysUsingSprouts at 1.
                    if (!isCompleted)
                    {
                        // H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_14
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundTugOfWar,
                            4450,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            509,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingSprouts,
                                1));
                    }
                    else
                    {
                        // Completed copy with Rainbow05, 4450 and 509.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundTugOfWar,
                            4450,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            509,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // One Tug Of War victory using Double Shot with no resets, and with no opponent
                // string. Its template, QuestMultiplayerMatchVictoryUsingModifierNoResets, takes
                // the modifier as the second content string, so the argument layout differs from
                // every other case. There is no victory-count string, and the last three content
                // slots are null.
                case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_6: // Silver Reset: Tug Of War - 1 Victory - Double-Shot, No Resets
                    // Tracks TotalMatchVictoriesConsecutiveTugOfWar, which names no opponent. The
                    // test passes the victory stat at 1 and ConsecutiveMatchPlaysUsingDoubleShot
                    // at 1. It then passes StatType.TugOfWarResetsInSession with no threshold
                    // after it, the only unpaired stat in this file's tests.
                    if (!isCompleted)
                    {
                        // Built with Rainbow06, 4475 and 809. The value 809 also goes with Double
                        // Shot in H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_76.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow06,
                            ChallengeImage.ForegroundTugOfWar,
                            4475,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                            new ContentString(StringId.TugOfWar),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            null, // Unneeded
                            null, // Unneeded
                            ChallengeBucketId.TugOfWarBucket,
                            809,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutiveTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot,
                                1,
                                StatType.TugOfWarResetsInSession));
                    }
                    else
                    {
                        // Completed copy that keeps the shifted layout: the Double Shot string
                        // sits in the second content slot, followed by nulls in the three slots
                        // after it.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow06,
                            ChallengeImage.ForegroundTugOfWar,
                            4475,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                            new ContentString(StringId.TugOfWar),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            null, // Unneeded
                            null, // Unneeded
                            ChallengeBucketId.TugOfWarBucket,
                            809,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // Two victories over human players using Staggered Block Lock. In this file, the
                // value 609 appears only with this modifier.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_17: // Rainbow Stagger: Tug Of War - 2 Victories - Human Players Using Staggered-Block-Lock
                    // Condition pairs are the consecutive any-human victory stat at 2 and
                    // ConsecutiveMatchPlaysUsingStaggeredBlockLock at 1. A threshold of 2 already
                    // puts this case on the reset test helper.
                    if (!isCompleted)
                    {
                        // Rainbow08 small background and 4475. The displayed "2" matches the
                        // threshold passed to the test below.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow08,
                            ChallengeImage.ForegroundTugOfWar,
                            4475,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"), // victoriesInARow
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            609,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                2,
                                StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock,
                                1));
                    }
                    else
                    {
                        // Completed copy with 609 kept.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow08,
                            ChallengeImage.ForegroundTugOfWar,
                            4475,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"), // victoriesInARow
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            609,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // Three hard-bot-or-harder victories using Wildcards, without handicapping. It
                // differs from the handicapped Wildcards cases by leaving out the handicap-level
                // condition and by using the plain modifier template.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_19: // Rainbow Wildcards: Tug Of War - 3 Victories - Hard Bots Or Harder Using Wildcards
                    // Conditions are the consecutive hard-bot victory stat at 3 and
                    // ConsecutiveMatchPlaysUsingWildcards at 1.
                    if (!isCompleted)
                    {
                        // Rainbow09 and 4475. The value 309 marks Wildcards, as it does in
                        // H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_11.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow09,
                            ChallengeImage.ForegroundTugOfWar,
                            4475,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            309,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingWildcards,
                                1));
                    }
                    else
                    {
                        // Completed copy, in which only the last five arguments change.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow09,
                            ChallengeImage.ForegroundTugOfWar,
                            4475,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            309,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // Three nightmare-bot victories using Wildcards, under handicapping. The fifth
                // argument reaches 4500, the highest value in this file, and stays there for the
                // remaining cases.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_14: // Rainbow Wildcards Handicap: Tug Of War - 3 Victories - Nightmare Bots Using Wildcards - Handicapping
                    // Condition pairs are the consecutive nightmare-bot victory stat at 3,
                    // ConsecutiveMatchPlaysUsingWildcards at 1 and
                    // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1.
                    if (!isCompleted)
                    {
                        // H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_14
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow10,
                            ChallengeImage.ForegroundTugOfWar,
                            4500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            309,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingWildcards,
                                1, 
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
                                1));
                    }
                    else
                    {
                        // Completed copy with Rainbow10, 4500 and 309.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow10,
                            ChallengeImage.ForegroundTugOfWar,
                            4500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"), // victoriesInARow
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            309,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // One victory over a single nightmare bot using Repeated Color Lock. The singular
                // RobotNightmare matches the count of 1. The value 409 matches the other Repeated
                // Color Lock case, H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_10.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_30: // Redemption 2: Tug Of War - 1 Victory - Nightmare Bot Using Repeated-Color-Lock
                    // The threshold is 1, so TestStat is used, with the consecutive nightmare-bot
                    // victory stat at 1 and ConsecutiveMatchPlaysUsingRepeatedColorLock at 1.
                    if (!isCompleted)
                    {
                        // H030_TugOfWarMatchVictoryOverBotUsingModifier_30
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundTugOfWar,
                            4500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"), // victoriesInARow
                            new ContentString(StringId.RobotNightmare),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            409,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStat(
                                StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock,
                                1));
                    }
                    else
                    {
                        // Completed copy with Rainbow11 and 409.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundTugOfWar,
                            4500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"), // victoriesInARow
                            new ContentString(StringId.RobotNightmare),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            409,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // Two human-player victories using Row Shift. Here the big background changes from
                // BackgroundBigSilver02, used by every earlier case, to BackgroundBigGold01, and
                // the small background moves to the Copper set.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_21: // Copper Row Shift: Tug Of War - 2 Victories - Human Players Using Row Shift
                    // Uses the same tracked any-human victory stat and Row Shift condition as
                    // H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_20. Its victory threshold
                    // is 2, so the reset test helper replaces TestStat.
                    if (!isCompleted)
                    {
                        // PlayerHumanPlural matches the count of 2, and 709 repeats the Row Shift
                        // value.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper02,
                            ChallengeImage.ForegroundTugOfWar,
                            4500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"), // victoriesInARow
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            709,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                2,
                                StatType.ConsecutiveMatchPlaysUsingRowShift,
                                1));
                    }
                    else
                    {
                        // Completed copy with Gold01 and Copper02. Both backgrounds must match
                        // those of the branch above.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper02,
                            ChallengeImage.ForegroundTugOfWar,
                            4500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"), // victoriesInARow
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            709,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                // One victory over a nightmare bot using Sprouts, the last case here. It shares
                // the Gold01 big background with the case before it.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_42: // Copper Sprouts: Tug Of War - 1 Victory - Nightmare Bot Using Sprouts
                    // Conditions are the consecutive nightmare-bot victory stat at 1 and
                    // ConsecutiveMatchPlaysUsingSprouts at 1, tested through TestStat.
                    if (!isCompleted)
                    {
                        // H030_TugOfWarMatchVictoryOverBotUsingModifier_42
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper03,
                            ChallengeImage.ForegroundTugOfWar,
                            4500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"), // victoriesInARow
                            new ContentString(StringId.RobotNightmare),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            509,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStat(
                                StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingSprouts,
                                1));
                    }
                    else
                    {
                        // Completed copy with Copper03 and 509.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper03,
                            ChallengeImage.ForegroundTugOfWar,
                            4500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"), // victoriesInARow
                            new ContentString(StringId.RobotNightmare),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            509,
                            null,
                            null,
                            StatType.Null,
                            null,
                            null);
                    }

                    // Any ID that is not one of the 24 cases above lands here and leaves the
                    // switch without building a challenge.
                    default:

                    // Breaking out of the switch is the only path that reaches the return below.
                    break;
            }

            // Null is returned for any unmatched ID, whatever the value of isCompleted, so a
            // caller has to check for null before using the result.
            return null;
        }
        #endregion
        #endregion
    }
}
