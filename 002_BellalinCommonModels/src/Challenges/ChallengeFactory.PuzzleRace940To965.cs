/*
 * Builds the Challenge object for each puzzle race challenge id in this group, choosing one of two
 * constructor calls by whether the player has already completed it. Both calls pass the same
 * images, the same rising fifth number, the same text template and content strings and the same
 * bucket value. Only the in-progress call adds the tracking arguments: the stat to watch, a
 * starting value read from that same stat, and a test built by TestStat or
 * TestStatAndResetStartingValueWhenQueried. Ids not listed in the switch give null. The method
 * keeps no state of its own, and every matched call returns a newly built Challenge.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns a new Challenge for an id in this group, or null for any other id. The
        /// isCompleted flag only picks which constructor call runs. A completed challenge shows the
        /// same images and text but carries null tracking objects, StatType.Null and no starting
        /// value or test. StartingValueFromStat, TestStat and
        /// TestStatAndResetStartingValueWhenQueried run only on the in-progress path, so building a
        /// completed challenge never reads a stat.
        /// </summary>
        private static Challenge GetPuzzleRace940To965Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Each case passes the id it matches as the first constructor argument, in both
            // branches, and nothing here checks that they agree, so keep all three in step when
            // copying a case. In every in-progress call, the tracked stat, the argument to
            // StartingValueFromStat and the first stat in the test are the same StatType. In the
            // order listed, the fifth argument rises in steps of 25 from 3975 to 4225 and never
            // falls.
            switch (challengeId)
            {
                // The text uses the over-player modifier template with "2" and the plural human
                // noun, and the test wants 2 on
                // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace plus 1 on
                // ConsecutiveMatchPlaysUsingStaggeredBlockLock. In this file,
                // TestStatAndResetStartingValueWhenQueried is used exactly where the target is
                // above 1 (here 2, and 3 in one case), and every case with a target of 1 uses
                // TestStat.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_21:
                    // The completed branch passes null for statsGPuzzleRaceMatchVictories and
                    // noEnhancer, StatType.Null for the stat, and null for the starting value and
                    // the test. Every display argument and the bucket value 609 are copied
                    // unchanged from the in-progress branch, so any change to text, images or
                    // bucket must be made in both calls, or a challenge will look different once
                    // completed.
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_21, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 3975,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null,
                            ChallengeBucketId.PuzzleRaceBucket, 609, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_21, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 3975,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null,
                            ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));

                // This case tracks the non-consecutive stat
                // TotalMatchVictoriesOverAnyHumanPuzzleRace with a target of 2, so it uses the
                // reset variant of the test. PuzzleRaceResetsInSession is passed last with no
                // number after it. That trailing stat without a threshold appears in every
                // NoResets case in this file and in no other. The bucket value is -1, which in
                // this file appears only on the three cases whose tests name no modifier stat.
                case ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_1:
                    // Both branches pass BackgroundSmallCopper06 and 4000. The fourth and fifth
                    // content slots are null because this template takes only the mode, the count
                    // and the opponent noun.
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 4000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 4000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 2, StatType.PuzzleRaceResetsInSession));

                // This case tracks the same stat as the case above but with a target of 1, so it
                // switches to plain TestStat. It adds
                // ConsecutiveMatchPlaysWithRubberBandingEnabled at 1 and keeps
                // PuzzleRaceResetsInSession as the trailing stat. The text pairs "1" with the
                // singular PlayerHuman, while the target-2 cases pair "2" with PlayerHumanPlural.
                // Keep the shown count, the noun form and the test target matched when editing any
                // of them.
                case ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_0:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 4000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 4000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));

                // The test wants 1 on the consecutive over-human stat and 1 on
                // ConsecutiveMatchPlaysUsingColumnFlip, with no reset condition. The bucket value
                // is 909. In this file, cases naming the same modifier pass the same bucket value,
                // so a new column flip case would be expected to use 909 as well.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_32:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_32, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace, 4000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierColumnFlip), null,
                            ChallengeBucketId.PuzzleRaceBucket, 909, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_32, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace, 4000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierColumnFlip), null,
                            ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));

                // This case has the same shape as the column flip case above: a single human, a
                // target of 1, TestStat, and one modifier stat at 1. Here the modifier is
                // ConsecutiveMatchPlaysUsingSecondShotPassThrough, with a bucket value of 1009,
                // the largest in this file. The fifth argument steps up to 4025 here.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_36:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_36, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace, 4025,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null,
                            ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_36, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace, 4025,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null,
                            ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));

                // This case uses the handicapping plural template with content "3", the plural
                // human noun and "2". The test asks for 3 on the consecutive over-human stat,
                // which is the only target of 3 in this file and so uses the reset variant. It
                // also asks for 1 on ConsecutiveMatchPlaysUsingHandicapLevel2or3, whose name
                // starts at the same 2 shown in the text. The bucket value is -1 because no
                // modifier stat is tested.
                case ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_1:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPuzzleRace, 4025,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("2"), null,
                            ChallengeBucketId.PuzzleRaceBucket, -1, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPuzzleRace, 4025,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("2"), null,
                            ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));

                // This case names no opponent, so it tracks
                // TotalMatchVictoriesConsecutivePuzzleRace rather than an over-human or over-bot
                // stat. The singular handicapping template pairs with
                // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3. Throughout this file, every
                // Singular handicapping template uses Level1or2or3, and every Plural one carries
                // "2" and uses Level2or3. The wildcards condition is 1, and 309 matches the later
                // wildcards case.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_6:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_6, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace, 4025,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 309, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_6, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace, 4025,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));

                // This case is built like the sprouts case further down, which uses the same
                // modifier, bucket 509 and conditions. The differences are the NoResets template
                // and the trailing PuzzleRaceResetsInSession in TestStat. So the test here takes
                // three stat-and-threshold pairs plus one bare stat. It is the first case that
                // uses BackgroundSmallSilver01 and 4050.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_12:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_12, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPuzzleRace, 4050,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 509, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_12, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPuzzleRace, 4050,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));

                // This case uses the random modifier template with "2", the plural human noun and
                // "3". The "3" matches ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers in the
                // test, and the 2 matches the target, which therefore uses the reset variant.
                // Across the random modifier cases in this file, a count of n pairs with bucket n
                // times 100 plus 9. For example, 3 gives 309 here, and 7 gives 709 further down.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_5:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_5, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPuzzleRace, 4075,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null,
                            ChallengeBucketId.PuzzleRaceBucket, 309, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_5, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPuzzleRace, 4075,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null,
                            ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1));

                // This case uses the repeated color lock modifier with the singular handicapping
                // template, so the handicap condition is Level1or2or3 at 1. Resets are not tested.
                // The bucket value 409 is shared with the plural repeated color lock case below,
                // in line with the same-modifier, same-bucket pattern.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_9:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPuzzleRace, 4075,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 409, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPuzzleRace, 4075,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));

                // The plural template carries "2" in the third content slot, and the test
                // accordingly uses ConsecutiveMatchPlaysUsingHandicapLevel2or3. It also requires 1
                // on ConsecutiveMatchPlaysUsingShotBlockers and ends with the bare
                // PuzzleRaceResetsInSession. The bucket value 129 is shared with the other shot
                // blockers case and does not follow the hundreds-plus-9 step of most other values.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_1:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPuzzleRace, 4100,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierShotBlockers), new ContentString("2"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 129, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPuzzleRace, 4100,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierShotBlockers), new ContentString("2"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 129, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));

                // This is the first case against a bot. The opponent noun is RobotMedium, and the
                // tracked stat becomes
                // TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, so a win over any
                // human does not feed it. The text reuses the over-player modifier template used
                // for human opponents. The row shift condition is 1, and the bucket is 709.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_72:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_72, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPuzzleRace, 4100,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierRowShift), null,
                            ChallengeBucketId.PuzzleRaceBucket, 709, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_72, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPuzzleRace, 4100,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierRowShift), null,
                            ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));

                // This case uses the staggered block lock modifier with bucket 609, the same as
                // the first case in the switch. It differs in tracking
                // TotalMatchVictoriesConsecutivePuzzleRace with no opponent, adding the
                // Level1or2or3 handicap condition because the template is Singular, and ending
                // with the reset stat.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_15:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_15, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPuzzleRace, 4100,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 609, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_15, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPuzzleRace, 4100,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));

                // This case uses the random modifier handicapping template with "4" and no
                // opponent. The test pairs ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers at 1
                // with Level1or2or3 at 1 and ends with PuzzleRaceResetsInSession. The bucket value
                // 409 follows the random count pattern, because 4 gives 409.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_6:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_6, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPuzzleRace, 4100,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("4"), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 409, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_6, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPuzzleRace, 4100,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("4"), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));

                // This case uses two humans and "2" random modifiers. The test asks for 2 on the
                // consecutive over-human stat, using the reset variant, and 1 on
                // ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers. The bucket value is 209. The
                // fifth argument reaches 4125, and this is the only case with that value.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_1:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPuzzleRace, 4125,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("2"), null,
                            ChallengeBucketId.PuzzleRaceBucket, 209, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPuzzleRace, 4125,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("2"), null,
                            ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1));

                // This case uses the plural template with "2", the Level2or3 handicap condition,
                // and the trailing reset stat. The bucket value is 209, and the background is
                // BackgroundSmallSilver09. It sits at 4150, as do the next two cases.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_4:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_4, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPuzzleRace, 4150,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 209, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_4, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPuzzleRace, 4150,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));

                // This case pairs a single human with "7" random modifiers and
                // ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers. Because the target is 1, it
                // uses plain TestStat even though the other over-human random modifier cases use
                // the reset variant with a target of 2. The bucket value 709 fits the count-7
                // pattern.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_20:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_20, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPuzzleRace, 4150,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString("7"), null,
                            ChallengeBucketId.PuzzleRaceBucket, 709, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_20, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPuzzleRace, 4150,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString("7"), null,
                            ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1));

                // This is the second medium bot case and is built exactly like the row shift one.
                // It tracks the same over-medium-bot consecutive stat with a target of 1, but the
                // condition is ConsecutiveMatchPlaysUsingDoubleShot and the bucket is 809. The
                // background is the last silver small image before the gold ones begin.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_84:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_84, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPuzzleRace, 4150,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierDoubleShot), null,
                            ChallengeBucketId.PuzzleRaceBucket, 809, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_84, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPuzzleRace, 4150,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierDoubleShot), null,
                            ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));

                // This case uses "5" random modifiers with the Singular handicapping NoResets
                // template. The test requires 5OrMoreRandomModifiers at 1 and Level1or2or3 at 1,
                // and ends with the reset stat. The bucket 509 follows the random count pattern.
                // BackgroundSmallGold01 starts the gold small images, and the fifth argument is
                // 4175.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_9:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPuzzleRace, 4175,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("5"), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 509, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPuzzleRace, 4175,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("5"), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));

                // This is the only NoResets case without handicapping. Its test has a single
                // modifier condition, ConsecutiveMatchPlaysUsingShotBlockers at 1, followed by the
                // bare PuzzleRaceResetsInSession. The template
                // QuestMultiplayerMatchVictoryUsingModifierNoResets takes only the mode and the
                // modifier name. The bucket 129 matches the earlier shot blockers case.
                case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_0:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPuzzleRace, 4200,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 129, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPuzzleRace, 4200,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 129, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1, StatType.PuzzleRaceResetsInSession));

                // This case uses the wildcards modifier with the plural template and "2". In line
                // with the plural rule, the handicap condition is Level2or3, and the trailing
                // reset stat is present. The bucket 309 matches the singular wildcards case
                // earlier in the switch, and the fifth argument is 4200.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_7:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_7, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPuzzleRace, 4200,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 309, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_7, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPuzzleRace, 4200,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));

                // This case mirrors the earlier sprouts NoResets case, with the same modifier, the
                // same Level1or2or3 condition and the same bucket 509. It drops the NoResets
                // template and the trailing PuzzleRaceResetsInSession. Comparing the two shows
                // that the reset condition is carried only by that bare final argument in the test
                // and the template choice.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_12:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_12, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPuzzleRace, 4200,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 509, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_12, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPuzzleRace, 4200,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));

                // This case uses the repeated color lock modifier with the plural template and
                // "2", so the handicap condition is Level2or3 and the reset stat is last. The
                // bucket 409 matches the singular repeated color lock case. Apart from the
                // modifier, the bucket and the background, it matches the plural wildcards case
                // above.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_10:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_10, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPuzzleRace, 4200,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("2"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 409, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_10, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPuzzleRace, 4200,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("2"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));

                // This case uses "6" random modifiers with the Singular handicapping NoResets
                // template. The test needs 6OrMoreRandomModifiers at 1 and Level1or2or3 at 1, then
                // the reset stat. The bucket value 609 follows the count pattern. It is the last
                // case at 4200.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_12:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_12, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace, 4200,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("6"), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 609, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_12, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace, 4200,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("6"), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));

                // This is the only random modifier handicapping case without the NoResets
                // requirement. Its test has two conditions, 2OrMoreRandomModifiers at 1 and
                // Level1or2or3 at 1, and no trailing stat. The bucket 209 follows the count-2
                // pattern, and the fifth argument reaches 4225.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_0:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace, 4225,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("2"), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 209, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace, 4225,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("2"), null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));

                // This is the last case. It uses two humans and "4" random modifiers. The test
                // asks for 2 on the consecutive over-human stat through the reset variant and 1 on
                // ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers. The bucket 409 matches the
                // other count-4 case even though that one is a handicapping one.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_9:
                    return isCompleted
                        ? new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace, 4225,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("4"), null,
                            ChallengeBucketId.PuzzleRaceBucket, 409, null, null, StatType.Null, null, null)
                        : new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace, 4225,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("4"), null,
                            ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1));

                // Any id not matched above lands here. It is not an error here: the result is
                // null, and neither branch's constructor runs.
                default:
                    // Callers receive null for ids outside this group, so they must check for null
                    // before using the result.
                    return null;
            }
        }
    }
}
