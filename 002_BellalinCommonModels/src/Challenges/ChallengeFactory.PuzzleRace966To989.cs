/*
 * Builds the Puzzle Race challenge definitions for one group of challenge ids and returns a new
 * Challenge for the id it is given, in one of two shapes. While a challenge is not completed, the
 * object gets its display data plus a stat set, an enhancer, a locking stat, a starting value
 * taken from that stat, and a test made of stat and count pairs. Once it is completed, the object
 * gets the display data alone. Every case uses the same big background, foreground, bucket, stat
 * set and enhancer. Ids outside the switch give null, so the caller has to handle a missing
 * result.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
        /// <summary>
        /// Each return builds a new Challenge, so two calls with the same id give two separate
        /// objects. isCompleted only picks which constructor shape is used: the long one for an
        /// open challenge, or the short one that drops every stat and test argument. The two shapes
        /// repeat the display values by hand. Any change to an image, sort order, string or bucket
        /// order in one branch of a case must be copied to its twin in the other branch.
        /// </summary>
        private static Challenge GetPuzzleRace966To989Challenge (ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // The cases are listed in rising sortOrder, from 4225 to 4425 in steps of 25. Across
            // the same cases the small background runs Gold10, Gold11, Platinum01 to Platinum11,
            // then Rainbow01 to Rainbow11. The switch does not rely on this order, but keeping it
            // makes it easy to place a new entry's sort order and image. Several cases share one
            // sortOrder, for example the four at 4275 and the five at 4300.
            switch (challengeId) 
            {
                // The locking stat, the stat given to StartingValueFromStat and the first stat of
                // the test are all TotalMatchVictoriesConsecutivePuzzleRace. The test then adds
                // ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers with a count of 1. The "10" in
                // description2 matches the 10 in that stat name, not the win count of 1, because
                // here description3 and description4 are left null.
                case ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_8:
                    // Only the not-completed branch passes the stat set, enhancer, locking stat,
                    // starting value and test. The else branch calls the short constructor, which
                    // receives none of them.
                    if(!isCompleted)
                    {
                        // TestStat gets a win count of 1 followed by one extra stat and count
                        // pair. Every TestStat call in this file has a first count of 1. Cases
                        // that need 2 or more wins use TestStatAndResetStartingValueWhenQueried
                        // instead. If this case's count is raised above 1, check which helper the
                        // other cases would suggest.
                        return new Challenge(
                            ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_8, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallGold10, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4225, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("10"), // description2 
                            null, // description3 
                            null, // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            1009, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1) // test
                        );
                    }
                    else
                    {
                        // This is the completed twin. It passes the same thirteen display values
                        // and stops after contentBucketOrder, so the stats, enhancer, locking
                        // stat, starting value and test are all left out. 1009 is the last
                        // argument here, which is why it has no trailing comma.
                        return new Challenge(
                            ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_8, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallGold10, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4225, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("10"), // description2 
                            null, // description3 
                            null, // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            1009 // contentBucketOrder
                        );
                    }

                // The test requires 2 wins on
                // TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace plus 1 on
                // ConsecutiveMatchPlaysUsingShotBlockers. The "2" in description2 and the
                // RobotHardPlural text in description3 match that count and opponent.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_5:
                    // The same bool test appears in every case. Flipping it sends the object down
                    // the short constructor with no test attached.
                    if(!isCompleted)
                    {
                        // This case needs more than one win, so it uses
                        // TestStatAndResetStartingValueWhenQueried, which every multi-win case in
                        // this file does. Its contentBucketOrder of 129 is shared with the other
                        // shot blockers case, G031Rb_3.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_5, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallGold11, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4250, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("2"), // description2 
                            new ContentString(StringId.RobotHardPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierShotBlockers), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            129, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1) // test
                        );
                    }
                    else
                    {
                        // The completed twin keeps the ShotBlockers text in description4 and the
                        // 129 bucket order, but drops the win count of 2 that existed only in the
                        // test.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_5, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallGold11, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4250, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("2"), // description2 
                            new ContentString(StringId.RobotHardPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierShotBlockers), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            129 // contentBucketOrder
                        );
                    }

                // The stat set is for wins over any human: 3 on
                // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace and 1 on
                // ConsecutiveMatchPlaysUsingWildcards. The displayed "3" with PlayerHumanPlural
                // mirrors the 3 in the test call.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_10:
                    // Same branch rule as above. The open form carries the test and the completed
                    // form does not.
                    if(!isCompleted)
                    {
                        // This case uses the reset variant because its first count is 3. Its
                        // bucket order 309 is the same as G030_27, the other Wildcards case in
                        // this file. Across this file, cases that name the same modifier share one
                        // contentBucketOrder.
                        return new Challenge(
                            ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_10, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum01, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4275, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("3"), // description2 
                            new ContentString(StringId.PlayerHumanPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierWildcards), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            309, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1) // test
                        );
                    }
                    else
                    {
                        // The completed form repeats the Wildcards text and bucket order 309
                        // exactly. If the display changes, both returns of this case must change
                        // together.
                        return new Challenge(
                            ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_10, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum01, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4275, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("3"), // description2 
                            new ContentString(StringId.PlayerHumanPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierWildcards), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            309 // contentBucketOrder
                        );
                    }

                // A single win over a medium or harder bot is needed:
                // TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace with 1. It is
                // paired with ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers with 1. In
                // description4 the literal "8" echoes that stat name, while description2 "1"
                // echoes the win count.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_6:
                    // The bool only picks the constructor shape here. The id and all display
                    // values are the same in both branches.
                    if(!isCompleted)
                    {
                        // For random-modifier cases the contentBucketOrder follows the modifier
                        // count: 8 gives 809 here, 10 gave 1009 above, 4 gives 409 further down. A
                        // new random-modifier entry that follows the same pattern would use its
                        // count followed by 09.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_6, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum02, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4275, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("1"), // description2 
                            new ContentString(StringId.RobotMedium), // description3 
                            new ContentString("8"), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            809, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1) // test
                        );
                    }
                    else
                    {
                        // The completed form still shows "1", RobotMedium and "8" as plain
                        // ContentString literals. These are written as fixed strings rather than
                        // string ids, so they are not looked up per language the way the StringId
                        // entries are.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_6, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum02, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4275, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("1"), // description2 
                            new ContentString(StringId.RobotMedium), // description3 
                            new ContentString("8"), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            809 // contentBucketOrder
                        );
                    }

                // There is no modifier stat in this test. It takes only
                // TotalMatchVictoriesOverNightmareBotPuzzleRace with 1, so it is the shortest
                // TestStat call in the file. The locking stat here is the nightmare-bot total,
                // without the Consecutive suffix used by the modifier cases.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_8:
                    // Both branches return at once, so control never falls through to the next
                    // case label.
                    if(!isCompleted)
                    {
                        // The contentBucketOrder is -1. In this file -1 appears in exactly the
                        // four cases with no modifier requirement: this one, G01_2, G30Rb_6 and
                        // G30_7. description4 is null because there is no modifier text to show.
                        return new Challenge(
                            ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_8, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum03, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4275, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayer, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("1"), // description2 
                            new ContentString(StringId.RobotNightmare), // description3 
                            null, // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            -1, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace), // startingValueForLockingIntStat
                            TestStat(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, 1) // test
                        );
                    }
                    else
                    {
                        // The completed form passes -1 as its final argument, matching the open
                        // form. Change both if this entry is later given a bucket position.
                        return new Challenge(
                            ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_8, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum03, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4275, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayer, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("1"), // description2 
                            new ContentString(StringId.RobotNightmare), // description3 
                            null, // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            -1 // contentBucketOrder
                        );
                    }

                // The test requires 2 wins on TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace
                // and 1 on ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers. description2 "2" is
                // the win count and description4 "5" is the modifier count.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_13:
                    // Same split as every case. The open form gets five extra trailing arguments
                    // that the completed form leaves out.
                    if(!isCompleted)
                    {
                        // The first count is 2, so the reset variant is used, even though this is
                        // a random-modifier case like the TestStat ones around it. Its bucket
                        // order 509 follows the count-then-09 pattern for 5 modifiers.
                        return new Challenge(
                            ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_13, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum04, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4275, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("2"), // description2 
                            new ContentString(StringId.PlayerHumanPlural), // description3 
                            new ContentString("5"), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            509, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1) // test
                        );
                    }
                    else
                    {
                        // The completed twin keeps bucket order 509 and the "2" and "5" literals,
                        // so its displayed requirement still matches the open form.
                        return new Challenge(
                            ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_13, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum04, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4275, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("2"), // description2 
                            new ContentString(StringId.PlayerHumanPlural), // description3 
                            new ContentString("5"), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            509 // contentBucketOrder
                        );
                    }

                // The test has a medium-or-harder bot win count of 1 and
                // ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers with 1. This is the same
                // locking stat as G030Rm_6, with one more required modifier, and the sortOrder
                // moves up to 4300.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_7:
                    // The check of isCompleted is the only branch point inside each case.
                    if(!isCompleted)
                    {
                        // With a first count of 1 this case uses TestStat. The "9" in description4
                        // and bucket order 909 both follow the 9 in the modifier stat name.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_7, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum05, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4300, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("1"), // description2 
                            new ContentString(StringId.RobotMedium), // description3 
                            new ContentString("9"), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            909, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1) // test
                        );
                    }
                    else
                    {
                        // The completed form drops the test, so the 9-modifier requirement
                        // survives only as the "9" text.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_7, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum05, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4300, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("1"), // description2 
                            new ContentString(StringId.RobotMedium), // description3 
                            new ContentString("9"), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            909 // contentBucketOrder
                        );
                    }

                // The test needs 1 win on
                // TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace and 1 on
                // ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers. RobotHard is singular here
                // because the win count is 1; the two-win cases use RobotHardPlural.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_12:
                    // As in the other cases, the branches differ only in the constructor overload.
                    if(!isCompleted)
                    {
                        // Bucket order 409 comes from the count-then-09 pattern for 4 modifiers.
                        // It happens to equal the RepeatedColorLock cases' 409, so that value
                        // alone does not tell the two kinds apart.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_12, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum06, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4300, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("1"), // description2 
                            new ContentString(StringId.RobotHard), // description3 
                            new ContentString("4"), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            409, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1) // test
                        );
                    }
                    else
                    {
                        // The completed form repeats RobotHard and "4". Both are display-only once
                        // the test is gone.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_12, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum06, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4300, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("1"), // description2 
                            new ContentString(StringId.RobotHard), // description3 
                            new ContentString("4"), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            409 // contentBucketOrder
                        );
                    }

                // The test needs 2 wins on the hard-or-harder consecutive stat and 1 on
                // ConsecutiveMatchPlaysUsingFloatingBlockers. The description shows
                // ConfigurationModifierTogglingBlockers, and the stat name is used as written.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_17:
                    // Unchanged split: open form with the test, completed form without it.
                    if(!isCompleted)
                    {
                        // Two wins means the reset variant. Bucket order 209 is shared with
                        // G031Rb_7, the other case that shows TogglingBlockers and passes the
                        // FloatingBlockers stat.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_17, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum07, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4300, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("2"), // description2 
                            new ContentString(StringId.RobotHardPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            209, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1) // test
                        );
                    }
                    else
                    {
                        // The completed twin keeps the TogglingBlockers text and bucket order 209
                        // in step with the open form.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_17, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum07, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4300, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("2"), // description2 
                            new ContentString(StringId.RobotHardPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            209 // contentBucketOrder
                        );
                    }

                // The test needs 3 wins on TotalMatchVictoriesOverAnyHumanPuzzleRace, with no
                // Consecutive suffix and no modifier pair. It takes just one stat and count, like
                // G00_8, but through the reset variant because the count is above 1.
                case ChallengeAndMedalId.G01_PuzzleRaceMatchVictoryOverAnyHuman_2:
                    // Each call rebuilds the object from scratch.
                    if(!isCompleted)
                    {
                        // bucket order -1 and a null description4 match the other no-modifier
                        // cases. The locking stat and the stat given to StartingValueFromStat are
                        // again the same as the test's first stat, and that agreement should be
                        // kept.
                        return new Challenge(
                            ChallengeAndMedalId.G01_PuzzleRaceMatchVictoryOverAnyHuman_2, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum08, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4300, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayer, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("3"), // description2 
                            new ContentString(StringId.PlayerHumanPlural), // description3 
                            null, // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            -1, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace), // startingValueForLockingIntStat
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 3) // test
                        );
                    }
                    else
                    {
                        // The completed form ends with -1, as the open form does.
                        return new Challenge(
                            ChallengeAndMedalId.G01_PuzzleRaceMatchVictoryOverAnyHuman_2, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum08, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4300, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayer, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("3"), // description2 
                            new ContentString(StringId.PlayerHumanPlural), // description3 
                            null, // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            -1 // contentBucketOrder
                        );
                    }

                // The test needs 1 win on the hard-or-harder consecutive stat and 1 on
                // ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers. This is the bot counterpart of
                // G031Rm_13, with the same modifier stat but a different opponent stat and win
                // count.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_13:
                    // The bool picks the overload. Nothing else in the case depends on it.
                    if(!isCompleted)
                    {
                        // TestStat is used because the first count is 1. Bucket order 509 fits the
                        // 5-modifier pattern and equals G031Rm_13's value.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_13, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum09, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4300, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("1"), // description2 
                            new ContentString(StringId.RobotHard), // description3 
                            new ContentString("5"), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            509, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1) // test
                        );
                    }
                    else
                    {
                        // The completed form repeats RobotHard, "1" and "5" with bucket order 509.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_13, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum09, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4300, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("1"), // description2 
                            new ContentString(StringId.RobotHard), // description3 
                            new ContentString("5"), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            509 // contentBucketOrder
                        );
                    }

                // The test has three parts: 3 wins on
                // TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace,
                // ConsecutiveMatchPlaysWithRubberBandingEnabled with 1, and then
                // StatType.PuzzleRaceResetsInSession with no count. That last stat with no count
                // appears only in the four NoResets ids in this file.
                case ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_6:
                    // As elsewhere, only the open branch carries the test that holds the resets
                    // stat.
                    if(!isCompleted)
                    {
                        // The reset-variant helper is chosen because the first count is 3. The
                        // description id ends in NoResetsRubberBanding, matching both the rubber
                        // banding pair and the trailing resets stat in the test. Bucket order is
                        // -1 because no modifier is named.
                        return new Challenge(
                            ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_6, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum10, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4325, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("3"), // description2 
                            new ContentString(StringId.RobotMediumPlural), // description3 
                            null, // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            -1, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace), // startingValueForLockingIntStat
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession) // test
                        );
                    }
                    else
                    {
                        // The completed form keeps RobotMediumPlural and "3" and ends with -1. The
                        // resets and rubber banding conditions appear only through the description
                        // id.
                        return new Challenge(
                            ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_6, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum10, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4325, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("3"), // description2 
                            new ContentString(StringId.RobotMediumPlural), // description3 
                            null, // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            -1 // contentBucketOrder
                        );
                    }

                // The test has 3 wins on the any-human consecutive stat, ShotBlockers with 1 and
                // rubber banding with 1, so two extra pairs follow the first. This case and
                // G031Rb_7 are the two cases whose test has two extra stat and count pairs with no
                // handicap pair.
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_3:
                    // Same open and completed split as every other case.
                    if(!isCompleted)
                    {
                        // It shares bucket order 129 with G030_5 because both name ShotBlockers.
                        // sortOrder steps up to 4350 here.
                        return new Challenge(
                            ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_3, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum11, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4350, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("3"), // description2 
                            new ContentString(StringId.PlayerHumanPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierShotBlockers), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            129, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1) // test
                        );
                    }
                    else
                    {
                        // The completed twin drops the two-pair test but keeps the
                        // UsingModifierRubberBanding description id and its ShotBlockers text.
                        return new Challenge(
                            ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_3, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallPlatinum11, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4350, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("3"), // description2 
                            new ContentString(StringId.PlayerHumanPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierShotBlockers), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            129 // contentBucketOrder
                        );
                    }

                // The test needs 3 wins on the medium-or-harder consecutive stat and 1 on
                // ConsecutiveMatchPlaysUsingWildcards. This is the bot version of G031_10, with
                // the same modifier stat and count and a different opponent stat.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_27:
                    // Both branches exit through return.
                    if(!isCompleted)
                    {
                        // Three wins selects the reset variant. Bucket order 309 is the Wildcards
                        // value, as in G031_10.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_27, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow01, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4350, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("3"), // description2 
                            new ContentString(StringId.RobotMediumPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierWildcards), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            309, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1) // test
                        );
                    }
                    else
                    {
                        // The completed form repeats RobotMediumPlural, Wildcards and 309.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_27, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow01, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4350, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("3"), // description2 
                            new ContentString(StringId.RobotMediumPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierWildcards), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            309 // contentBucketOrder
                        );
                    }

                // The test needs 3 wins on the medium-or-harder consecutive stat and 1 on
                // ConsecutiveMatchPlaysUsingRepeatedColorLock. The RepeatedColorLock string in
                // description4 names the same modifier as that stat.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_39:
                    // The bool only decides whether the test is attached.
                    if(!isCompleted)
                    {
                        // This is the reset variant because of the count of 3. Bucket order 409 is
                        // shared with G031_14, the other RepeatedColorLock case, and, by the
                        // numbers alone, with the 4-random-modifier case.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_39, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow02, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4350, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("3"), // description2 
                            new ContentString(StringId.RobotMediumPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            409, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1) // test
                        );
                    }
                    else
                    {
                        // The completed twin keeps 409 and the RepeatedColorLock text together
                        // with the open form.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_39, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow02, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4350, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("3"), // description2 
                            new ContentString(StringId.RobotMediumPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            409 // contentBucketOrder
                        );
                    }

                // The test needs 1 win on the any-human consecutive stat and 1 on
                // ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers. description3 is the singular
                // PlayerHuman because only one win is counted.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_24:
                    // The same two-way split applies.
                    if(!isCompleted)
                    {
                        // A first count of 1 means TestStat. Bucket order 809 equals G030Rm_6,
                        // which uses the same 8-modifier stat against a bot.
                        return new Challenge(
                            ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_24, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow03, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4375, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("1"), // description2 
                            new ContentString(StringId.PlayerHuman), // description3 
                            new ContentString("8"), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            809, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1) // test
                        );
                    }
                    else
                    {
                        // The completed form keeps PlayerHuman, "1" and "8" with bucket order 809.
                        return new Challenge(
                            ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_24, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow03, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4375, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("1"), // description2 
                            new ContentString(StringId.PlayerHuman), // description3 
                            new ContentString("8"), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            809 // contentBucketOrder
                        );
                    }

                // The test needs 3 wins on the any-human consecutive stat and 1 on
                // ConsecutiveMatchPlaysUsingRepeatedColorLock. This is the human version of
                // G030_39.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_14:
                    // Only the constructor overload differs between the branches.
                    if(!isCompleted)
                    {
                        // Three wins selects the reset variant. Bucket order 409 matches G030_39,
                        // the other RepeatedColorLock case.
                        return new Challenge(
                            ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_14, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow04, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4375, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("3"), // description2 
                            new ContentString(StringId.PlayerHumanPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            409, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1) // test
                        );
                    }
                    else
                    {
                        // The completed twin repeats the RepeatedColorLock string and 409.
                        return new Challenge(
                            ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_14, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow04, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4375, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("3"), // description2 
                            new ContentString(StringId.PlayerHumanPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            409 // contentBucketOrder
                        );
                    }

                // The test needs 1 win on TotalMatchVictoriesConsecutivePuzzleRace, with no
                // opponent type, then StaggeredBlockLock with 1 and
                // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 with 1. The modifier name sits in
                // description2, not description4, because this description id takes no count or
                // opponent, so description3 to description5 are null.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_15:
                    // Same split as the other cases.
                    if(!isCompleted)
                    {
                        // TestStat with three pairs, since the first count is 1. Bucket order 609
                        // is the only StaggeredBlockLock value in this file.
                        return new Challenge(
                            ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_15, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow05, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4375, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), // description2 
                            null, // description3 
                            null, // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            609, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1) // test
                        );
                    }
                    else
                    {
                        // The completed form keeps the modifier in description2 and bucket order
                        // 609.
                        return new Challenge(
                            ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_15, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow05, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4375, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), // description2 
                            null, // description3 
                            null, // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            609 // contentBucketOrder
                        );
                    }

                // The test needs 2 wins on the any-human consecutive stat and 1 on
                // ConsecutiveMatchPlaysUsingRowShift. description2 "2" and PlayerHumanPlural
                // reflect that count.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_25:
                    // The bool decides the overload and nothing more.
                    if(!isCompleted)
                    {
                        // Two wins selects the reset variant. Bucket order 709 is shared with
                        // G63_18, which also names RowShift, and by the numbers alone with the
                        // 7-random-modifier case G63Rm_15.
                        return new Challenge(
                            ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_25, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow06, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4400, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("2"), // description2 
                            new ContentString(StringId.PlayerHumanPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierRowShift), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            709, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingRowShift, 1) // test
                        );
                    }
                    else
                    {
                        // The completed twin keeps RowShift and 709.
                        return new Challenge(
                            ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_25, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow06, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4400, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("2"), // description2 
                            new ContentString(StringId.PlayerHumanPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierRowShift), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            709 // contentBucketOrder
                        );
                    }

                // The test needs 1 win on the hard-or-harder consecutive stat and 1 on
                // ConsecutiveMatchPlaysUsingSprouts. It is the only Sprouts case in this file.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_50:
                    // Same split as above.
                    if(!isCompleted)
                    {
                        // One win means TestStat. Bucket order 509 is the Sprouts value, and it
                        // also equals the 5-random-modifier value.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_50, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow07, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4400, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("1"), // description2 
                            new ContentString(StringId.RobotHard), // description3 
                            new ContentString(StringId.ConfigurationModifierSprouts), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            509, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1) // test
                        );
                    }
                    else
                    {
                        // The completed form repeats RobotHard, "1", Sprouts and 509.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_50, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow07, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4400, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("1"), // description2 
                            new ContentString(StringId.RobotHard), // description3 
                            new ContentString(StringId.ConfigurationModifierSprouts), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            509 // contentBucketOrder
                        );
                    }

                // The test starts with 1 win on TotalMatchVictoriesConsecutivePuzzleRace, adds
                // RowShift with 1 and the handicap stat with 1, and ends with
                // PuzzleRaceResetsInSession with no count. This is the NoResets form of G53_15
                // with a different modifier.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_18:
                    // The open branch is the only place the four-part test is built.
                    if(!isCompleted)
                    {
                        // TestStat takes the trailing resets stat here the same way the reset
                        // variant does in G30Rb_6, so either helper can end with a stat that has
                        // no count. As in G53_15, the modifier string goes in description2.
                        return new Challenge(
                            ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_18, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow08, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4400, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString(StringId.ConfigurationModifierRowShift), // description2 
                            null, // description3 
                            null, // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            709, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession) // test
                        );
                    }
                    else
                    {
                        // The completed form keeps the NoResetsSingular description id and bucket
                        // order 709.
                        return new Challenge(
                            ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_18, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow08, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4400, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString(StringId.ConfigurationModifierRowShift), // description2 
                            null, // description3 
                            null, // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            709 // contentBucketOrder
                        );
                    }

                // The test needs 3 wins on the any-human consecutive stat, FloatingBlockers with 1
                // and rubber banding with 1. Apart from the modifier and its bucket order, this is
                // the same as G031Rb_3.
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_7:
                    // Same split as every other case.
                    if(!isCompleted)
                    {
                        // Three wins selects the reset variant. Bucket order 209 is the value used
                        // with the TogglingBlockers text, as in G030_17.
                        return new Challenge(
                            ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_7, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow09, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4400, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("3"), // description2 
                            new ContentString(StringId.PlayerHumanPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            209, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1) // test
                        );
                    }
                    else
                    {
                        // The completed twin keeps TogglingBlockers and 209 and drops the rubber
                        // banding pair along with the rest of the test.
                        return new Challenge(
                            ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_7, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow09, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4400, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("3"), // description2 
                            new ContentString(StringId.PlayerHumanPlural), // description3 
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers), // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            209 // contentBucketOrder
                        );
                    }

                // The test needs 1 win on TotalMatchVictoriesConsecutivePuzzleRace,
                // ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers with 1, the handicap stat with
                // 1, and PuzzleRaceResetsInSession with no count. The "7" in description2 is the
                // modifier count, as in G03Rm_8.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_15:
                    // The bool picks between the overloads.
                    if(!isCompleted)
                    {
                        // TestStat is used because the first count is 1. Bucket order 709 follows
                        // the count-then-09 pattern for 7 modifiers. sortOrder 4425 puts this case
                        // among the last two in the file.
                        return new Challenge(
                            ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_15, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow10, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4425, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("7"), // description2 
                            null, // description3 
                            null, // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            709, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), // startingValueForLockingIntStat
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession) // test
                        );
                    }
                    else
                    {
                        // The completed form keeps "7" and 709 so the displayed requirement
                        // matches the open form.
                        return new Challenge(
                            ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_15, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow10, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4425, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("7"), // description2 
                            null, // description3 
                            null, // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            709 // contentBucketOrder
                        );
                    }

                // The test needs 2 wins on TotalMatchVictoriesOverHardBotOrHarderPuzzleRace,
                // followed only by PuzzleRaceResetsInSession with no count. There is no modifier
                // or rubber banding pair.
                case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_7:
                    // Same final split as the other cases.
                    if(!isCompleted)
                    {
                        // Two wins selects the reset variant. Bucket order -1 and null
                        // description4 follow the no-modifier rule used in this file.
                        return new Challenge(
                            ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_7, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow11, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4425, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("2"), // description2 
                            new ContentString(StringId.RobotHardPlural), // description3 
                            null, // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            -1, // contentBucketOrder
                            statsGPuzzleRaceMatchVictories, // stats 
                            noEnhancer, // statEnhancer 
                            StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace, // lockingIntStat
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace), // startingValueForLockingIntStat
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace, 2, StatType.PuzzleRaceResetsInSession) // test
                        );
                    }
                    else
                    {
                        // The completed form ends with -1, matching its open twin.
                        return new Challenge(
                            ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_7, 
                            ChallengeImage.BackgroundBigSilver01, // BackgroundBig
                            ChallengeImage.BackgroundSmallRainbow11, // BackgroundSmall 
                            ChallengeImage.ForegroundPuzzleRace, // Foreground 
                            4425, // sortOrder 
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, // description
                            new ContentString(StringId.PuzzleRace), // description1 
                            new ContentString("2"), // description2 
                            new ContentString(StringId.RobotHardPlural), // description3 
                            null, // description4 
                            null, // description5 
                            ChallengeBucketId.PuzzleRaceBucket, 
                            -1 // contentBucketOrder
                        );
                    }

                // Any id not listed above, including ids handled elsewhere, reaches this branch
                // regardless of isCompleted.
                default:
                    // Returning null instead of throwing leaves the caller to check the result
                    // before using it.
                    return null;
            }
        }
	}
}
