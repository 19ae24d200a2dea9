/*
 * Builds the Challenge for one tug-of-war challenge id out of a fixed switch table, and returns
 * null for any id the table does not list. Each of the 24 cases builds the same Challenge in two
 * forms, and isCompleted picks one. The uncompleted form also carries the tracking inputs: the
 * shared statsHTugOfWarMatchVictories value, noEnhancer, a stat type, a starting value read
 * through StartingValueFromStat, and a test built by TestStat or
 * TestStatAndResetStartingValueWhenQueried. The completed form leaves all five of those slots
 * empty. Texts, images, bucket and the two numeric arguments are written out in both forms, so
 * they have to be kept in step by hand.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Maps challengeId to a newly constructed Challenge on each call, so callers never share
        /// an instance through this method. The id alone decides which case runs, and isCompleted
        /// decides only which of that case's two constructor calls runs. Callers must expect null
        /// back for any id outside the listed cases. The method neither throws nor logs in that
        /// situation.
        /// </summary>
        private static Challenge GetTugOfWar1466To1489Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case fills the constructor in the same order. First come the id, the big
            // background (always BackgroundBigSilver01), the small background and the foreground
            // (always ForegroundTugOfWar). Next is a number that never decreases down the switch,
            // from 3800 at the top to 4100 at the bottom in steps of 25. Then come the quest
            // string id, five ContentString display slots and ChallengeBucketId.TugOfWarBucket.
            // After the bucket is a number shared by all cases naming the same modifier, or -1
            // when no modifier is named. The five tracking slots come last.
            switch (challengeId)
            {
                // Requires three straight wins over medium-or-harder bots while playing with
                // StaggeredBlockLock. The display count "3" and the target 3 given to the test
                // helper must match. RobotMediumPlural in the third display slot matches the
                // medium-bot stat that is counted. The value 609 after the bucket appears in each
                // case of this switch that names StaggeredBlockLock.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_51:
                    // Only the chosen arm of the conditional is evaluated, so
                    // StartingValueFromStat and the test helper are called only when isCompleted
                    // is false. Within that arm C# evaluates arguments left to right, so the
                    // starting value is read before the test object is built. Trace: with
                    // isCompleted false, the Challenge tracks
                    // TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar toward 3, with a
                    // ConsecutiveMatchPlaysUsingStaggeredBlockLock requirement of 1. With
                    // isCompleted true, it gets the same texts and images, with null, null,
                    // Stats.StatType.Null, null, null in the tracking slots.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_51
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallSilver08
                            , ChallengeImage.ForegroundTugOfWar
                            , 3800
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierStaggeredBlockLock)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 609
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar)
                            , TestStatAndResetStartingValueWhenQueried(
                                Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                                , 3
                                , Stats.StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_51
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallSilver08
                            , ChallengeImage.ForegroundTugOfWar
                            , 3800
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierStaggeredBlockLock)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 609
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Same requirement shape as the StaggeredBlockLock case above, with RowShift in
                // its place. The modifier text, the ConsecutiveMatchPlaysUsingRowShift stat and
                // the value 709 change together. Swapping the modifier of a case means changing
                // all three, plus the copies in the completed arm. Otherwise the displayed
                // modifier and the checked one differ.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_63:
                    // Target 3 goes to TestStatAndResetStartingValueWhenQueried. Across this
                    // switch that helper is used exactly where the target is 2 or 3, and TestStat
                    // exactly where the target is 1. The small background Silver09 follows the
                    // Silver08 of the case above, and the fifth argument steps from 3800 to 3825.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_63
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallSilver09
                            , ChallengeImage.ForegroundTugOfWar
                            , 3825
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierRowShift)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 709
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar)
                            , TestStatAndResetStartingValueWhenQueried(
                                Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                                , 3
                                , Stats.StatType.ConsecutiveMatchPlaysUsingRowShift
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_63
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallSilver09
                            , ChallengeImage.ForegroundTugOfWar
                            , 3825
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierRowShift)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 709
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // One win against a hard-or-harder bot with DoubleShot. Because the target is 1,
                // TestStat is used rather than the other helper. Its argument list has the same
                // layout: counted stat, target, then stat and threshold pairs. Singular RobotHard
                // goes with the count "1", while the cases showing "3" use the plural text ids.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_74:
                    // The counted stat TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar
                    // is named three times in the uncompleted arm. It is the tracked stat type,
                    // the input of StartingValueFromStat and the first argument of TestStat. Every
                    // case in this switch repeats one stat in these three places. Editing only one
                    // of them would make the starting value or the test read a different stat from
                    // the one tracked. 809 is the DoubleShot value, shared with the later handicap
                    // DoubleShot case.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_74
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallSilver10
                            , ChallengeImage.ForegroundTugOfWar
                            , 3850
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("1")
                            , new ContentString(StringId.RobotHard)
                            , new ContentString(StringId.ConfigurationModifierDoubleShot)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 809
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar)
                            , TestStat(
                                Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysUsingDoubleShot
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_74
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallSilver10
                            , ChallengeImage.ForegroundTugOfWar
                            , 3850
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("1")
                            , new ContentString(StringId.RobotHard)
                            , new ContentString(StringId.ConfigurationModifierDoubleShot)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 809
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Handicapping form with the Singular quest string: three wins over hard-or-harder
                // bots with Sprouts while a handicap is on. After the modifier pair, the test gets
                // a second requirement pair, ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1.
                // In every Singular handicapping case here, the fifth display slot is null and
                // this level-1-or-2-or-3 stat is the one checked.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_29:
                    // With two requirement pairs, the test helper takes six arguments: counted
                    // stat, target, modifier stat, its threshold, handicap stat, its threshold.
                    // Every handicap case keeps the modifier pair first. 509 is the Sprouts value,
                    // shared with the later no-resets, rubber-banding and one-human Sprouts cases.
                    // The fifth argument steps to 3875, shared with the next two cases.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_29
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallSilver11
                            , ChallengeImage.ForegroundTugOfWar
                            , 3875
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotHardPlural)
                            , new ContentString(StringId.ConfigurationModifierSprouts)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 509
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar)
                            , TestStatAndResetStartingValueWhenQueried(
                                Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar
                                , 3
                                , Stats.StatType.ConsecutiveMatchPlaysUsingSprouts
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_29
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallSilver11
                            , ChallengeImage.ForegroundTugOfWar
                            , 3875
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotHardPlural)
                            , new ContentString(StringId.ConfigurationModifierSprouts)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 509
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Against people rather than bots: PlayerHuman with the count "1", counted through
                // TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar. The target is 1, so TestStat
                // is used even though two requirement pairs follow it: Wildcards and handicap
                // level 1-or-2-or-3. The choice between the two test helpers follows the target
                // alone, not the number of pairs.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_9:
                    // From this case on, the small background leaves the Silver series for Gold,
                    // and further down it moves to Platinum and then Rainbow. Within each series
                    // the image numbers only rise along the switch, though some numbers are
                    // skipped. 309 is the value every Wildcards case here carries, and the
                    // completed arm repeats it unchanged.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_9
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallGold02
                            , ChallengeImage.ForegroundTugOfWar
                            , 3875
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("1")
                            , new ContentString(StringId.PlayerHuman)
                            , new ContentString(StringId.ConfigurationModifierWildcards)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 309
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar)
                            , TestStat(
                                Stats.StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysUsingWildcards
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_9
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallGold02
                            , ChallengeImage.ForegroundTugOfWar
                            , 3875
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("1")
                            , new ContentString(StringId.PlayerHuman)
                            , new ContentString(StringId.ConfigurationModifierWildcards)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 309
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Plural handicapping form: the fifth display slot holds "2" and the test checks
                // ConsecutiveMatchPlaysUsingHandicapLevel2or3. Every Plural handicapping case with
                // a modifier pairs that "2" with the Level2or3 stat, so the shown text and the
                // check move together. Otherwise the requirements repeat the first
                // StaggeredBlockLock case: three medium-or-harder bot wins, the StaggeredBlockLock
                // pair and 609.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_37:
                    // Both arms pass a value in all five ContentString slots here. Cases without a
                    // handicap level or without a modifier put null in the trailing slots instead,
                    // and the same nulls appear in both arms. Gold03 and 3875 continue the rising
                    // runs of the small image and the fifth argument.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_37
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallGold03
                            , ChallengeImage.ForegroundTugOfWar
                            , 3875
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierStaggeredBlockLock)
                            , new ContentString("2")
                            , ChallengeBucketId.TugOfWarBucket
                            , 609
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar)
                            , TestStatAndResetStartingValueWhenQueried(
                                Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                                , 3
                                , Stats.StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_37
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallGold03
                            , ChallengeImage.ForegroundTugOfWar
                            , 3875
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierStaggeredBlockLock)
                            , new ContentString("2")
                            , ChallengeBucketId.TugOfWarBucket
                            , 609
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // One win over a hard-or-harder bot with ColumnFlip, again through TestStat
                // because the target is 1. ColumnFlip carries 909 here and in the later Singular
                // handicap ColumnFlip case. The fifth argument rises to 3900, shared with the next
                // two cases.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_86:
                    // As in every case, the completed arm passes Stats.StatType.Null in the
                    // stat-type slot and plain null in the other four tracking slots. Because that
                    // arm contains no helper calls, nothing is read from stats when a finished
                    // challenge is built.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_86
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallGold04
                            , ChallengeImage.ForegroundTugOfWar
                            , 3900
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("1")
                            , new ContentString(StringId.RobotHard)
                            , new ContentString(StringId.ConfigurationModifierColumnFlip)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 909
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar)
                            , TestStat(
                                Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysUsingColumnFlip
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_86
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallGold04
                            , ChallengeImage.ForegroundTugOfWar
                            , 3900
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("1")
                            , new ContentString(StringId.RobotHard)
                            , new ContentString(StringId.ConfigurationModifierColumnFlip)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 909
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Plural handicapping with RowShift: three medium-or-harder bot wins, RowShift at
                // 1 and handicap level 2-or-3 at 1, with "2" in the fifth slot. Its requirements
                // differ from the earlier plain RowShift case only by the added handicap pair, and
                // both carry 709.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_46:
                    // Gold06 follows the Gold04 of the case above, with Gold05 not used in this
                    // switch. The image number therefore cannot be computed from the case position
                    // and has to be written per case. The two arms differ only after 709, exactly
                    // as in every other case.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_46
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallGold06
                            , ChallengeImage.ForegroundTugOfWar
                            , 3900
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierRowShift)
                            , new ContentString("2")
                            , ChallengeBucketId.TugOfWarBucket
                            , 709
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar)
                            , TestStatAndResetStartingValueWhenQueried(
                                Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                                , 3
                                , Stats.StatType.ConsecutiveMatchPlaysUsingRowShift
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_46
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallGold06
                            , ChallengeImage.ForegroundTugOfWar
                            , 3900
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierRowShift)
                            , new ContentString("2")
                            , ChallengeBucketId.TugOfWarBucket
                            , 709
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Handicap without a modifier. The quest string id has no UsingModifier part, the
                // fourth display slot holds "3" where other cases name a modifier, and the only
                // requirement pair is ConsecutiveMatchPlaysUsingHandicapLevel3 at 1. That "3" sits
                // beside the level-3 stat just as the "2" sits beside the Level2or3 stat in the
                // Plural modifier cases.
                case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_5:
                    // With no modifier named, the number after the bucket is -1, as in the other
                    // two cases without a modifier. Three medium-or-harder bot wins are needed, so
                    // the reset-named helper is used. The "3" in the second display slot matches
                    // the test target. The "3" in the fourth slot goes with the handicap stat, and
                    // the two are separate values.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_5
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallGold07
                            , ChallengeImage.ForegroundTugOfWar
                            , 3900
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString("3")
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , -1
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar)
                            , TestStatAndResetStartingValueWhenQueried(
                                Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                                , 3
                                , Stats.StatType.ConsecutiveMatchPlaysUsingHandicapLevel3
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_5
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallGold07
                            , ChallengeImage.ForegroundTugOfWar
                            , 3900
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString("3")
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , -1
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Singular handicapping with DoubleShot against medium-or-harder bots, three wins.
                // The handicap pair is level 1-or-2-or-3, matching the Singular string id and the
                // null fifth slot. The fifth argument steps to 3925, the only case at that value.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_54:
                    // DoubleShot appears both here and in the earlier one-win hard-bot case. Both
                    // carry 809 and both test ConsecutiveMatchPlaysUsingDoubleShot at 1. The
                    // counted stat, target, helper and extra handicap pair differ, so the two
                    // tests are built from different inputs.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_54
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallGold08
                            , ChallengeImage.ForegroundTugOfWar
                            , 3925
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierDoubleShot)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 809
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar)
                            , TestStatAndResetStartingValueWhenQueried(
                                Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                                , 3
                                , Stats.StatType.ConsecutiveMatchPlaysUsingDoubleShot
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_54
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallGold08
                            , ChallengeImage.ForegroundTugOfWar
                            , 3925
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierDoubleShot)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 809
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Rubber-banding form: the quest string id ends in RubberBanding, and the test
                // adds ConsecutiveMatchPlaysWithRubberBandingEnabled at 1 after the
                // RepeatedColorLock pair. No display slot mentions rubber banding; only the string
                // id and the extra pair carry it. Every case whose id contains Rb uses a
                // RubberBanding string id and that rubber-banding requirement.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_28:
                    // 409 is the RepeatedColorLock value, shared with the later one-human
                    // RepeatedColorLock case. Three medium-or-harder bot wins go through the
                    // reset-named helper. The fifth argument moves to 3950 for this case and the
                    // next two.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_28
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallGold10
                            , ChallengeImage.ForegroundTugOfWar
                            , 3950
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierRepeatedColorLock)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 409
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar)
                            , TestStatAndResetStartingValueWhenQueried(
                                Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                                , 3
                                , Stats.StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_28
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallGold10
                            , ChallengeImage.ForegroundTugOfWar
                            , 3950
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierRepeatedColorLock)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 409
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // No opponent is named. The quest string id is the NoResets one, the second
                // display slot names Sprouts instead of a count, and the remaining three slots are
                // null. The counted stat is TotalMatchVictoriesConsecutiveTugOfWar, which has no
                // bot or human qualifier, and the target is 1.
                case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_3:
                    // TestStat receives five arguments here: the counted stat, target 1,
                    // ConsecutiveMatchPlaysUsingSprouts with threshold 1, then
                    // Stats.StatType.TugOfWarResetsInSession with no threshold after it. It is the
                    // only call in the switch that ends on a stat without a following number, so
                    // it relies on TestStat accepting that shape. Unlike every other case, the
                    // target count appears in none of the display texts.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_3
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallGold11
                            , ChallengeImage.ForegroundTugOfWar
                            , 3950
                            , StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString(StringId.ConfigurationModifierSprouts)
                            , null
                            , null
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 509
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesConsecutiveTugOfWar)
                            , TestStat(
                                Stats.StatType.TotalMatchVictoriesConsecutiveTugOfWar
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysUsingSprouts
                                , 1
                                , Stats.StatType.TugOfWarResetsInSession))
                        : new Challenge(
                            ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_3
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallGold11
                            , ChallengeImage.ForegroundTugOfWar
                            , 3950
                            , StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString(StringId.ConfigurationModifierSprouts)
                            , null
                            , null
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 509
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Two straight wins over human players with Wildcards. The count "2" pairs with
                // PlayerHumanPlural, and the target of 2 selects the reset-named helper. Only the
                // Wildcards requirement is added. Unlike the earlier one-human Wildcards case,
                // there is no handicap pair.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_5:
                    // The small background starts the Platinum series with Platinum01, and the
                    // Wildcards value 309 is repeated in both arms. statsHTugOfWarMatchVictories
                    // is passed even though the counted stat is the human one rather than a bot
                    // one. The same holds for every human case in this switch.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_5
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallPlatinum01
                            , ChallengeImage.ForegroundTugOfWar
                            , 3950
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("2")
                            , new ContentString(StringId.PlayerHumanPlural)
                            , new ContentString(StringId.ConfigurationModifierWildcards)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 309
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar)
                            , TestStatAndResetStartingValueWhenQueried(
                                Stats.StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar
                                , 2
                                , Stats.StatType.ConsecutiveMatchPlaysUsingWildcards
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_5
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallPlatinum01
                            , ChallengeImage.ForegroundTugOfWar
                            , 3950
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("2")
                            , new ContentString(StringId.PlayerHumanPlural)
                            , new ContentString(StringId.ConfigurationModifierWildcards)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 309
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Two wins over medium-or-harder bots with SecondShotPassThrough, the only case
                // here naming that modifier. The value after its bucket is 1009. The target of 2
                // uses the reset-named helper, and the fifth argument is 3975, also used by no
                // other case.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_97:
                    // The test checks ConsecutiveMatchPlaysUsingSecondShotPassThrough at 1. That
                    // name matches ConfigurationModifierSecondShotPassThrough in the fourth
                    // display slot, and the text appears in both arms. A rename on the stat side
                    // or the text side has to be carried through all three places.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_97
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallPlatinum02
                            , ChallengeImage.ForegroundTugOfWar
                            , 3975
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("2")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierSecondShotPassThrough)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 1009
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar)
                            , TestStatAndResetStartingValueWhenQueried(
                                Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                                , 2
                                , Stats.StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_97
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallPlatinum02
                            , ChallengeImage.ForegroundTugOfWar
                            , 3975
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("2")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierSecondShotPassThrough)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 1009
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Two wins over medium-or-harder bots with NoRepeatedColumns3. Its value after the
                // bucket is 1109, the largest in this switch and used by no other case. The fifth
                // argument reaches 4000, shared with the next two cases.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_109:
                    // The "3" inside the modifier names is part of the identifiers, not the target
                    // count. The target here is 2, passed separately to the test helper. Trace for
                    // isCompleted false: the tracked stat, the starting value and the test all use
                    // the medium-bot stat with target 2, plus the NoRepeatedColumns3 stat at 1.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_109
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallPlatinum04
                            , ChallengeImage.ForegroundTugOfWar
                            , 4000
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("2")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 1109
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar)
                            , TestStatAndResetStartingValueWhenQueried(
                                Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                                , 2
                                , Stats.StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_109
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallPlatinum04
                            , ChallengeImage.ForegroundTugOfWar
                            , 4000
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("2")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 1109
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // One win over a human with RepeatedColorLock; the target of 1 means TestStat. 409
                // again marks RepeatedColorLock, and the singular PlayerHuman pairs with "1".
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_8:
                    // The counted any-human stat is also the input to StartingValueFromStat. The
                    // completed arm drops it along with the other tracking values, so nothing
                    // about that stat is passed to the constructor for a finished challenge.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_8
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallPlatinum05
                            , ChallengeImage.ForegroundTugOfWar
                            , 4000
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("1")
                            , new ContentString(StringId.PlayerHuman)
                            , new ContentString(StringId.ConfigurationModifierRepeatedColorLock)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 409
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar)
                            , TestStat(
                                Stats.StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_8
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallPlatinum05
                            , ChallengeImage.ForegroundTugOfWar
                            , 4000
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("1")
                            , new ContentString(StringId.PlayerHuman)
                            , new ContentString(StringId.ConfigurationModifierRepeatedColorLock)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 409
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Singular handicapping with ColumnFlip: three medium-or-harder bot wins,
                // ColumnFlip at 1 and handicap level 1-or-2-or-3 at 1, with null in the fifth
                // slot. 909 ties it to the earlier one-win ColumnFlip case, though the counted
                // stat and target differ.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_63:
                    // The fifth argument 4000 is the last of three cases at that value. Platinum06
                    // follows the Platinum05 of the case above, and both arms repeat both values.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_63
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallPlatinum06
                            , ChallengeImage.ForegroundTugOfWar
                            , 4000
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierColumnFlip)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 909
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar)
                            , TestStatAndResetStartingValueWhenQueried(
                                Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                                , 3
                                , Stats.StatType.ConsecutiveMatchPlaysUsingColumnFlip
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_63
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallPlatinum06
                            , ChallengeImage.ForegroundTugOfWar
                            , 4000
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierColumnFlip)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 909
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Rubber-banding form with Sprouts: three medium-or-harder bot wins, Sprouts at 1,
                // then rubber banding enabled at 1. Its requirement pairs mirror the
                // RepeatedColorLock rubber-banding case with only the modifier changed, including
                // 509 in place of 409.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_40:
                    // The fifth argument steps to 4025, shared by this case and the next two.
                    // Platinum07 is not used in this switch, so the small image goes from
                    // Platinum06 to Platinum08.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_40
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallPlatinum08
                            , ChallengeImage.ForegroundTugOfWar
                            , 4025
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierSprouts)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 509
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar)
                            , TestStatAndResetStartingValueWhenQueried(
                                Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                                , 3
                                , Stats.StatType.ConsecutiveMatchPlaysUsingSprouts
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_40
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallPlatinum08
                            , ChallengeImage.ForegroundTugOfWar
                            , 4025
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotMediumPlural)
                            , new ContentString(StringId.ConfigurationModifierSprouts)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 509
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // One win over a human with Sprouts; the target of 1 means TestStat, with only the
                // Sprouts pair. This is the fourth case in the switch carrying 509 for Sprouts.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_12:
                    // Compared with the Wildcards and RepeatedColorLock one-human cases, only the
                    // modifier text, its stat and the number after the bucket change. The string
                    // id, the opponent text and the counted stat stay the same.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_12
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallPlatinum09
                            , ChallengeImage.ForegroundTugOfWar
                            , 4025
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("1")
                            , new ContentString(StringId.PlayerHuman)
                            , new ContentString(StringId.ConfigurationModifierSprouts)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 509
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar)
                            , TestStat(
                                Stats.StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysUsingSprouts
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_12
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallPlatinum09
                            , ChallengeImage.ForegroundTugOfWar
                            , 4025
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("1")
                            , new ContentString(StringId.PlayerHuman)
                            , new ContentString(StringId.ConfigurationModifierSprouts)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 509
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Rubber banding without a modifier: one win over a hard-or-harder bot, counted
                // through TotalMatchVictoriesOverHardBotOrHarderTugOfWar. It is the only counted
                // stat in this switch whose name lacks Consecutive. The fourth and fifth display
                // slots are null, and the number after the bucket is -1, like the other cases that
                // name no modifier.
                case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_5:
                    // The single requirement pair is ConsecutiveMatchPlaysWithRubberBandingEnabled
                    // at 1, passed to TestStat because the target is 1. Platinum10 closes the
                    // Platinum series before the Rainbow images start.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_5
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallPlatinum10
                            , ChallengeImage.ForegroundTugOfWar
                            , 4025
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("1")
                            , new ContentString(StringId.RobotHard)
                            , null
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , -1
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar)
                            , TestStat(
                                Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_5
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallPlatinum10
                            , ChallengeImage.ForegroundTugOfWar
                            , 4025
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("1")
                            , new ContentString(StringId.RobotHard)
                            , null
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , -1
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Plural handicapping with the TogglingBlockers text: three wins over
                // hard-or-harder bots, "2" in the fifth slot and handicap level 2-or-3 at 1. The
                // modifier requirement is ConsecutiveMatchPlaysUsingFloatingBlockers at 1. 209 is
                // carried here and in the later two-human case with the same text.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_4:
                    // The small background starts the Rainbow series with Rainbow01. The fifth
                    // argument moves to 4050, the only case at that value.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_4
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallRainbow01
                            , ChallengeImage.ForegroundTugOfWar
                            , 4050
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotHardPlural)
                            , new ContentString(StringId.ConfigurationModifierTogglingBlockers)
                            , new ContentString("2")
                            , ChallengeBucketId.TugOfWarBucket
                            , 209
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar)
                            , TestStatAndResetStartingValueWhenQueried(
                                Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar
                                , 3
                                , Stats.StatType.ConsecutiveMatchPlaysUsingFloatingBlockers
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_4
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallRainbow01
                            , ChallengeImage.ForegroundTugOfWar
                            , 4050
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotHardPlural)
                            , new ContentString(StringId.ConfigurationModifierTogglingBlockers)
                            , new ContentString("2")
                            , ChallengeBucketId.TugOfWarBucket
                            , 209
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Plural handicapping with Wildcards against hard-or-harder bots: three wins,
                // Wildcards at 1, handicap level 2-or-3 at 1, and "2" shown in the fifth slot.
                // RobotHardPlural matches the hard-bot counted stat, as in the other hard-bot
                // cases.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_13:
                    // 309 again marks Wildcards. The fifth argument steps to 4075, shared with the
                    // next case.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_13
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallRainbow02
                            , ChallengeImage.ForegroundTugOfWar
                            , 4075
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotHardPlural)
                            , new ContentString(StringId.ConfigurationModifierWildcards)
                            , new ContentString("2")
                            , ChallengeBucketId.TugOfWarBucket
                            , 309
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar)
                            , TestStatAndResetStartingValueWhenQueried(
                                Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar
                                , 3
                                , Stats.StatType.ConsecutiveMatchPlaysUsingWildcards
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_13
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallRainbow02
                            , ChallengeImage.ForegroundTugOfWar
                            , 4075
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotHardPlural)
                            , new ContentString(StringId.ConfigurationModifierWildcards)
                            , new ContentString("2")
                            , ChallengeBucketId.TugOfWarBucket
                            , 309
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Singular handicapping against humans with the TogglingBlockers text. The target
                // is two wins, so it uses the reset-named helper, while the earlier one-human
                // handicap case uses TestStat. The handicap pair is level 1-or-2-or-3 with null in
                // the fifth slot, and 209 is shared with the hard-bot TogglingBlockers case.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_1:
                    // PlayerHumanPlural goes with the count "2". Every human case here counts the
                    // same any-human stat, so only the target and the requirement pairs set this
                    // challenge's test apart from theirs.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_1
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallRainbow03
                            , ChallengeImage.ForegroundTugOfWar
                            , 4075
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("2")
                            , new ContentString(StringId.PlayerHumanPlural)
                            , new ContentString(StringId.ConfigurationModifierTogglingBlockers)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 209
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar)
                            , TestStatAndResetStartingValueWhenQueried(
                                Stats.StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar
                                , 2
                                , Stats.StatType.ConsecutiveMatchPlaysUsingFloatingBlockers
                                , 1
                                , Stats.StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_1
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallRainbow03
                            , ChallengeImage.ForegroundTugOfWar
                            , 4075
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("2")
                            , new ContentString(StringId.PlayerHumanPlural)
                            , new ContentString(StringId.ConfigurationModifierTogglingBlockers)
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , 209
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Handicap without a modifier, Singular form: three wins over hard-or-harder bots,
                // with handicap level 1-or-2-or-3 at 1 as the only requirement pair. The fourth
                // display slot is null here. The Plural no-modifier case shows "3" in that slot,
                // next to its level-3 stat.
                case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_6:
                    // The last listed case, with the highest fifth argument (4100) and Rainbow04.
                    // The number after the bucket is -1 because no modifier is named.
                    return !isCompleted
                        ? new Challenge(
                            ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_6
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallRainbow04
                            , ChallengeImage.ForegroundTugOfWar
                            , 4100
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotHardPlural)
                            , null
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , -1
                            , statsHTugOfWarMatchVictories
                            , noEnhancer
                            , Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar
                            , StartingValueFromStat(Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar)
                            , TestStatAndResetStartingValueWhenQueried(
                                Stats.StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar
                                , 3
                                , Stats.StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3
                                , 1))
                        : new Challenge(
                            ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_6
                            , ChallengeImage.BackgroundBigSilver01
                            , ChallengeImage.BackgroundSmallRainbow04
                            , ChallengeImage.ForegroundTugOfWar
                            , 4100
                            , StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular
                            , new ContentString(StringId.TugOfWar)
                            , new ContentString("3")
                            , new ContentString(StringId.RobotHardPlural)
                            , null
                            , null
                            , ChallengeBucketId.TugOfWarBucket
                            , -1
                            , null
                            , null
                            , Stats.StatType.Null
                            , null
                            , null);
                // Any ChallengeAndMedalId value not matched by the 24 cases above falls through
                // here. That includes values cast from integers that match no named member of the
                // enum.
                default:
                    // Null is returned for such ids whatever isCompleted is. The flag is not read
                    // and no helper is called on this path.
                    return null;
            }
        }
    }
}
