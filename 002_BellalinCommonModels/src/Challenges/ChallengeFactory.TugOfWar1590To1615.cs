/*
 * Maps one group of Tug of War challenge ids to new Challenge objects, with one switch case per
 * id, and returns null for any id outside the group. Each case builds the same display data twice.
 * The not-completed branch adds tracking arguments: a stat set, an enhancer, a progress stat, that
 * stat's starting value and a completion test. The completed branch stops after the bucket and the
 * number that follows it. The cases draw on members of the partial ChallengeFactory class:
 * statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat, TestStat and
 * TestStatAndResetStartingValueWhenQueried. No state is kept between calls.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        #region 35a Challenges

        /// <summary>
        /// Returns a new Challenge for challengeId. When isCompleted is false it returns the
        /// tracking variant, and when it is true it returns the display-only variant. Wherever an
        /// opponent is named, the opponent text matches the win stat family: PlayerHuman or
        /// PlayerHumanPlural goes with OverAnyHuman, RobotHardPlural with HardBotOrHarder,
        /// RobotMediumPlural with MediumBotOrHarder and RobotNightmarePlural with NightmareBot. The
        /// count string after TugOfWar equals the test's first threshold. Keep these pairings in
        /// step when editing. For example, H50 shows "3" and RobotHardPlural and tests
        /// HardBotOrHarder against 3.
        /// </summary>
        private static Challenge GetTugOfWar1590To1615Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // The first numeric argument never decreases down the list, running from 4800 to 4950.
            // The small background steps from Silver through Gold and Platinum to Rainbow.
            // BackgroundBigGold02 and ForegroundTugOfWar are the same in every case. The choice of
            // test helper depends only on the threshold: every case testing for 1 uses TestStat,
            // and every case testing for 2 or 3 uses TestStatAndResetStartingValueWhenQueried,
            // however many extra stats follow.
            switch (challengeId)
            {
                // The tracking test needs TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar at 2,
                // plus StaggeredBlockLock and HandicapLevel1or2or3 play stats at 1 each. The 609
                // after the bucket follows the modifier, and each modifier keeps one such number
                // throughout the method: StaggeredBlockLock 609, SecondShotPassThrough 1009,
                // ColumnFlip 909, NoRepeatedColumns3 1109, Wildcards 309, Sprouts 509, RowShift
                // 709, DoubleShot 809, TogglingBlockers 209 and RepeatedColorLock 409. The
                // modifier-free H50 case uses -1.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_37:
                    // The ternary puts the tracking variant first. The completed branch after the
                    // colon repeats every leading display argument and omits everything from
                    // statsHTugOfWarMatchVictories onward, so any edit to images, the 4800 value,
                    // strings, bucket or 609 must be copied to both branches. The singular
                    // handicapping text takes no level string, so the fifth content slot is null
                    // and the test accepts HandicapLevel1or2or3.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_37,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundTugOfWar,
                            4800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2,
                                StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_37,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundTugOfWar,
                            4800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609);

                // A single win. The threshold 1 matches the "1" content string and the singular
                // PlayerHuman text, and because the count is 1 the case uses TestStat. The only
                // play stat beside the win count is
                // ConsecutiveMatchPlaysUsingSecondShotPassThrough at 1, matching the
                // ConfigurationModifierSecondShotPassThrough string. No handicap stat is tested,
                // because the text id is the plain UsingModifier one.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_32:
                    // The stat passed just after noEnhancer is also the one given to
                    // StartingValueFromStat and the first one given to the test. This holds in
                    // every tracking branch here, so changing one of the three without the other
                    // two breaks the pairing.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_32,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar,
                            4800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1,
                                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_32,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar,
                            4800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009);

                // This is the only case without a modifier. It uses the non-modifier
                // HandicappingPlural quest text, puts the handicap level "3" in the fourth content
                // slot rather than the fifth, and passes -1 where the other cases pass their
                // modifier's number.
                case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_8:
                    // Traced: three wins over RobotHardPlural map to
                    // TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar with threshold 3.
                    // The only other stat tested is ConsecutiveMatchPlaysUsingHandicapLevel3 at 1,
                    // matching the level string "3". The reset helper is chosen because the
                    // threshold is above 1.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_8,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar,
                            4800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural),
                            new ContentString("3"), null, ChallengeBucketId.TugOfWarBucket, -1,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_8,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar,
                            4800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural),
                            new ContentString("3"), null, ChallengeBucketId.TugOfWarBucket, -1);

                // Medium-bot variant. RobotMediumPlural pairs with
                // TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar. The plural
                // handicapping text carries both a modifier string (ColumnFlip) and a level string
                // ("3"), in the fourth and fifth content slots.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_66:
                    // Traced: the test needs the medium-bot win stat at 3,
                    // ConsecutiveMatchPlaysUsingColumnFlip at 1 and
                    // ConsecutiveMatchPlaysUsingHandicapLevel3 at 1. The level string "3" is why
                    // HandicapLevel3 is tested rather than HandicapLevel1or2or3. ColumnFlip
                    // carries 909, as in the other ColumnFlip cases.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_66,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundTugOfWar,
                            4800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket, 909,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_66,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundTugOfWar,
                            4800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket, 909);

                // No opponent is named, so the second content slot holds the modifier string and
                // the fourth and fifth slots are null. The progress stat is
                // TotalMatchVictoriesConsecutiveTugOfWar, which has no opponent qualifier.
                case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_9:
                    // This TestStat call takes a trailing StatType.TugOfWarResetsInSession with no
                    // paired number after the usual win and NoRepeatedColumns3 pairs. It is the
                    // only test in this method shaped that way, and it goes with the NoResets
                    // quest text. The threshold is 1, so TestStat is used and no count string is
                    // shown.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_9,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar, 4800,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                            new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                            null, null, ChallengeBucketId.TugOfWarBucket, 1109,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1,
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.TugOfWarResetsInSession))
                        :
                        new Challenge(ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_9,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar, 4800,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                            new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                            null, null, ChallengeBucketId.TugOfWarBucket, 1109);

                // Two wins over hard bots, with ColumnFlip and no handicap. The value 4825 starts
                // here. From this case on, the values run 4825, 4850, 4875, 4900 and 4925, ending
                // at 4950.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_89:
                    // Traced: the count "2" with RobotHardPlural gives
                    // TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar at 2, plus
                    // ConsecutiveMatchPlaysUsingColumnFlip at 1. Because 2 is above 1, the reset
                    // helper is chosen.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_89,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar, 4825,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 2,
                                StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_89,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar, 4825,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909);

                // The Rb ids use the RubberBanding quest text. They add
                // ConsecutiveMatchPlaysWithRubberBandingEnabled at 1 as the second extra stat, in
                // the place where handicap cases put a handicap stat. The fifth content slot stays
                // null because no level is shown.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_100:
                    // Traced: three medium-bot wins, SecondShotPassThrough at 1 and rubber banding
                    // at 1, in the order win count, modifier, rubber banding.
                    // SecondShotPassThrough keeps its 1009 value after the bucket.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_100,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar,
                            4825,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket,
                            1009,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_100,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar,
                            4825,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket,
                            1009);

                // Rubber-banding case against humans. PlayerHumanPlural with "3" pairs with
                // TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar at 3, and
                // ConfigurationModifierSprouts pairs with ConsecutiveMatchPlaysUsingSprouts.
                case ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_15:
                    // First small gold background. The completed branch keeps
                    // BackgroundSmallGold01 and 509 identical to the tracking branch, so both
                    // variants show the same images and bucket values whether or not the challenge
                    // is done.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_15,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundTugOfWar,
                            4825,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3,
                                StatType.ConsecutiveMatchPlaysUsingSprouts, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_15,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundTugOfWar,
                            4825,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509);

                // Hard bots with singular handicapping text. The fifth slot is null and the
                // handicap stat is HandicapLevel1or2or3, following the rule that singular
                // handicapping text never names a level here.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_74:
                    // Traced: TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar at 3,
                    // SecondShotPassThrough at 1 and HandicapLevel1or2or3 at 1, through the reset
                    // helper. The value 4850 first appears in this case.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_74,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar,
                            4850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket,
                            1009,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3,
                                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_74,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar,
                            4850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket,
                            1009);

                // This is the only case that builds its own ChallengeGameplayEnhancer instead of
                // passing noEnhancer. The enhancer is of type CountdownTimer for
                // ModeType.TugOfWar, and its final argument 35 equals the "35" content string
                // shown by the Timer quest text.
                case ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_1:
                    // Keep the 35 in the content string and the 35 at the end of the enhancer
                    // arguments in step. The completed branch carries the string but no enhancer,
                    // since every argument from statsHTugOfWarMatchVictories onward is dropped
                    // there. The test counts TotalMatchVictoriesConsecutiveTugOfWar at 1 plus
                    // Wildcards at 1, so TestStat is used.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_1,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 4850,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                            new ContentString(StringId.TugOfWar), new ContentString("35"), new ContentString(StringId.ConfigurationModifierWildcards),
                            null, null, ChallengeBucketId.TugOfWarBucket, 309,
                            statsHTugOfWarMatchVictories,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.TugOfWar, -1, true, 1, 0, 0, false,
                                PlayerType.None, false, 0, 35),
                            StatType.TotalMatchVictoriesConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1,
                                StatType.ConsecutiveMatchPlaysUsingWildcards, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_1,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 4850,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                            new ContentString(StringId.TugOfWar), new ContentString("35"), new ContentString(StringId.ConfigurationModifierWildcards),
                            null, null, ChallengeBucketId.TugOfWarBucket, 309);

                // Second medium-bot rubber-banding case. It has the same shape as H030Rb_100 but
                // uses NoRepeatedColumns3 and that modifier's 1109 value.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_112:
                    // Traced: three RobotMediumPlural wins counted in
                    // TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                    // NoRepeatedColumns3 at 1 and rubber banding at 1. The threshold is 3, so the
                    // reset helper is used.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_112,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundTugOfWar, 4850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_112,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundTugOfWar, 4850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109);

                // A single human win with NoRepeatedColumns3 and no handicap or rubber banding, so
                // only one play stat follows the win count.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_36:
                    // Threshold 1 with singular PlayerHuman leads to TestStat. This matches the
                    // H031_32 case, which differs only in the modifier, its number after the
                    // bucket and the small background.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_36,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 4850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1,
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_36,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 4850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109);

                // Two human wins with RowShift and any handicap from level 1 to 3. RowShift
                // appears only in this case and carries 709.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_46:
                    // Traced: PlayerHumanPlural with "2" gives the human win stat at 2,
                    // ConsecutiveMatchPlaysUsingRowShift at 1 and HandicapLevel1or2or3 at 1. The
                    // fifth slot is null for the singular handicapping text.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_46,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundTugOfWar, 4850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2,
                                StatType.ConsecutiveMatchPlaysUsingRowShift, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_46,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundTugOfWar, 4850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709);

                // Hard bots with NoRepeatedColumns3 and singular handicapping. The value 4875
                // first appears here.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_83:
                    // Traced: three hard-bot wins, NoRepeatedColumns3 at 1 and
                    // HandicapLevel1or2or3 at 1. The reset helper is used because the count is 3.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_83,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundTugOfWar, 4875,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3,
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_83,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundTugOfWar, 4875,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109);

                // A single human win with DoubleShot, the only DoubleShot case, carrying 809 after
                // the bucket.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_54:
                    // Three stats are tested even though the threshold is 1. TestStat still takes
                    // the win count first, then each play stat with its own 1. The threshold, not
                    // the number of stats, decides between TestStat and the reset helper.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_54,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundTugOfWar, 4875,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_54,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundTugOfWar, 4875,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809);

                // First platinum small background and first 4900 value. Otherwise this case has
                // the same shape as H531_54, with ColumnFlip and 909.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_63:
                    // Traced: human win stat at 1, ColumnFlip at 1 and HandicapLevel1or2or3 at 1,
                    // via TestStat because the threshold is 1.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_63,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundTugOfWar,
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1,
                                StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_63,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundTugOfWar,
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909);

                // Nightmare bots. RobotNightmarePlural pairs with
                // TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, which, unlike the hard
                // and medium stats, has no OrHarder in its name.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_7:
                    // The display string is ConfigurationModifierTogglingBlockers, while the
                    // tested stat is ConsecutiveMatchPlaysUsingFloatingBlockers. All three
                    // TogglingBlockers cases use this pairing, with 209. The plural handicapping
                    // text shows level "2", so the test uses HandicapLevel2or3.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_7,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundTugOfWar,
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket, 209,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3,
                                StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_7,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundTugOfWar,
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket, 209);

                // Human version of the TogglingBlockers handicap case. With "2" opponents and
                // level "2", the test needs the human win stat at 2, FloatingBlockers at 1 and
                // HandicapLevel2or3 at 1.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_4:
                    // Both the opponent count and the handicap level are "2" here. The count sits
                    // in the second content slot and sets the test's first threshold. The level
                    // sits in the fifth slot and selects HandicapLevel2or3.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_4,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundTugOfWar,
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket, 209,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2,
                                StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_4,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundTugOfWar,
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket, 209);

                // Wildcards with level-2 handicapping against two humans. The 309 value is on the
                // line after the bucket but is still the argument just before
                // statsHTugOfWarMatchVictories.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_13:
                    // Traced: human wins at 2, ConsecutiveMatchPlaysUsingWildcards at 1 and
                    // HandicapLevel2or3 at 1, through the reset helper.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_13,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundTugOfWar,
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), ChallengeBucketId.TugOfWarBucket,
                            309, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2,
                                StatType.ConsecutiveMatchPlaysUsingWildcards, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_13,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundTugOfWar,
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), ChallengeBucketId.TugOfWarBucket,
                            309);

                // Same modifier and level as H531_13 but against three nightmare bots. Only the
                // opponent string, the count, the win stat and the small background change.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_16:
                    // Traced: TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar at 3,
                    // Wildcards at 1 and HandicapLevel2or3 at 1.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_16,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar,
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), ChallengeBucketId.TugOfWarBucket,
                            309, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3,
                                StatType.ConsecutiveMatchPlaysUsingWildcards, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_16,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar,
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), ChallengeBucketId.TugOfWarBucket,
                            309);

                // RepeatedColorLock with level "3", so HandicapLevel3 is tested instead of
                // HandicapLevel2or3. RepeatedColorLock carries 409.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_24:
                    // Traced: three hard-bot wins, RepeatedColorLock at 1 and HandicapLevel3 at 1,
                    // via the reset helper.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_24,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundTugOfWar,
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket, 409,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3,
                                StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_24,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundTugOfWar,
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket, 409);

                // Nightmare bots with TogglingBlockers and no handicap. The case uses the plain
                // UsingModifier text and a null fifth slot, with only the FloatingBlockers play
                // stat beside the win count.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_9:
                    // Traced: "2" with RobotNightmarePlural gives the nightmare win stat at 2 and
                    // FloatingBlockers at 1, so the reset helper is used.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_9,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar,
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 2,
                                StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_9,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar,
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209);

                // Sprouts with level-3 handicapping against three hard bots. The shape is the same
                // as H530_24 apart from the modifier, 509 and the background.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_33:
                    // Traced: hard-bot wins at 3, ConsecutiveMatchPlaysUsingSprouts at 1 and
                    // HandicapLevel3 at 1.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_33,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundTugOfWar,
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("3"), ChallengeBucketId.TugOfWarBucket,
                            509, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3,
                                StatType.ConsecutiveMatchPlaysUsingSprouts, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_33,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundTugOfWar,
                            4900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("3"), ChallengeBucketId.TugOfWarBucket,
                            509);

                // Nightmare bots with Wildcards and no handicap. The value 4925 first appears
                // here.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_21:
                    // Traced: nightmare win stat at 2 and Wildcards at 1. This is the same shape
                    // as H030_9 with a different modifier and 309 in place of 209.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_21,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundTugOfWar,
                            4925,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 2,
                                StatType.ConsecutiveMatchPlaysUsingWildcards, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_21,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundTugOfWar,
                            4925,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309);

                // First rainbow small background. Three nightmare bots, StaggeredBlockLock with
                // its 609, and singular handicapping, so the fifth slot is null.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_41:
                    // Traced: nightmare wins at 3, StaggeredBlockLock at 1 and
                    // HandicapLevel1or2or3 at 1, through the reset helper.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_41,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundTugOfWar,
                            4925,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3,
                                StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_41,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundTugOfWar,
                            4925,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609);

                // Last listed id and the only 4950 value. It pairs a single human win with the
                // plural handicapping text, which here shows level "2".
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_21:
                    // Although the opponent text is the singular PlayerHuman, the handicap text id
                    // is the Plural one. In this method that text id always comes with a level
                    // string in the fifth slot. With a threshold of 1 the test uses TestStat and
                    // checks RepeatedColorLock and HandicapLevel2or3 at 1 each.
                    return !isCompleted ?
                        new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_21,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundTugOfWar,
                            4950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket, 409,
                            statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1,
                                StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1))
                        :
                        new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_21,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundTugOfWar,
                            4950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket, 409);
                // Any id not handled above returns null, whatever isCompleted is, rather than
                // throwing. Adding an id to this group means adding a case here with both
                // branches.
                default:
                    return null;
            }
        }

        #endregion 35a Challenges
    }
}
