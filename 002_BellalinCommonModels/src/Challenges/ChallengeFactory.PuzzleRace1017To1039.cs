/*
 * Builds Challenge objects for a fixed set of Puzzle Race challenge ids, in either a tracking form
 * or a completed form of each. GetPuzzleRace1017To1039Challenge switches on the id, and every
 * listed case returns a Challenge whose display arguments stay the same in both forms: images,
 * text id, content strings, bucket and two integers. When the challenge is not completed, the last
 * five arguments set up progress tracking: statsGPuzzleRaceMatchVictories, noEnhancer, a primary
 * StatType, a starting value read through StartingValueFromStat, and a test built by TestStat or
 * TestStatAndResetStartingValueWhenQueried. When it is completed, those five become null, null,
 * StatType.Null, null and null, so no stat is read and no test is built. An id with no case gets
 * null.
 */
using Bellalin.Common.Models;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Takes the challenge id and a completion flag, and returns the matching Challenge or
        /// null. Across the 23 cases, the tracking form keeps three values in line: the StatType
        /// argument, the stat passed to StartingValueFromStat and the first stat passed to the test
        /// are always the same value. Anyone editing a case should change all three together so
        /// they keep naming one stat.
        /// </summary>
        private static Challenge GetPuzzleRace1017To1039Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Each case holds an if/else in which both branches return, so control never reaches
            // the end of a case section; C# requires this because it forbids falling through to
            // the next label. isCompleted is only read after an id matches, so an unknown id
            // returns null whatever the flag is.
            switch (challengeId)
            {
                // Pairs the displayed "3" with a count of 3 given to
                // TestStatAndResetStartingValueWhenQueried on
                // TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, plus a count of 1
                // on ConsecutiveMatchPlaysUsingStaggeredBlockLock. In this file the
                // reset-when-queried builder appears only in cases whose first count is above 1,
                // and every case whose first count is 1 uses TestStat.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_63:
                    // The tracking form is the branch that calls StartingValueFromStat and builds
                    // a test, so the current stat value is read only for challenges still in
                    // progress.
                    if (!isCompleted)
                    {
                        // The content strings put the count "3" before RobotMediumPlural and
                        // ConfigurationModifierStaggeredBlockLock. If the test's count of 3
                        // changes, this "3" and the one in the completed branch have to change
                        // with it, or the two forms show different numbers.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_63, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                    }
                    else
                    {
                        // The completed form repeats every display argument, including the bucket
                        // integer 609, and passes null or StatType.Null in the five tracking
                        // slots, so neither StartingValueFromStat nor a test builder runs for a
                        // finished challenge.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_63, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, StatType.Null, null, null);
                    }

                // Same shape as the case ending _63, but it counts victories over humans. The
                // primary stat becomes TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace and
                // the opponent text becomes PlayerHumanPlural, while the modifier stat, the count
                // of 3 and the integer 609 stay the same. The small background, Gold08, is what
                // sets it apart visually.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_22:
                    if (!isCompleted)
                    {
                        // The reset-when-queried builder is used again because the first count, 3,
                        // is above 1; the StaggeredBlockLock condition still asks for 1.
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_22, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_22, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, StatType.Null, null, null);
                    }

                // A three-condition test with a trailing stat: counts of 1 on
                // TotalMatchVictoriesConsecutivePuzzleRace,
                // ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers and
                // ConsecutiveMatchPlaysUsingHandicapLevel2or3, then PuzzleRaceResetsInSession with
                // no count after it. That count-less trailing stat appears in every case here
                // whose id contains NoResets, and in no other.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_4:
                    if (!isCompleted)
                    {
                        // The literal content values "3" and "2" match the numbers in the stat
                        // names 3OrMoreRandomModifiers and HandicapLevel2or3. The last two content
                        // slots are null, and the bucket integer is 309.
                        return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_4, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace, 4600, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_4, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace, 4600, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, StatType.Null, null, null);
                    }

                // Unlike the cases ending _63 and _22, this one asks for a count of 1, so it uses
                // TestStat rather than the reset variant. The primary stat is the
                // hard-bot-or-harder consecutive total, and ConsecutiveMatchPlaysUsingRowShift is
                // the modifier condition, each at 1.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_74:
                    if (!isCompleted)
                    {
                        // The displayed "1" equals the TestStat count of 1, and RobotHard is
                        // singular where the count-3 bot cases use RobotMediumPlural. The bucket
                        // integer here is 709.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_74, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_74, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, StatType.Null, null, null);
                    }

                // Random-modifier version of the bot case. The text id switches to
                // QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, and the fourth
                // content string is the literal "11" instead of a modifier name, matching the stat
                // ConsecutiveMatchPlaysUsing11RandomModifiers in the test.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_9:
                    if (!isCompleted)
                    {
                        // The integer after ForegroundPuzzleRace rises to 4625 here. Across the
                        // file that value never drops from one case to the next, running from 4600
                        // to 4725. The bucket integer 1109 is the largest in the file.
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_9, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace, 4625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString("11"), null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_9, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace, 4625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString("11"), null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, StatType.Null, null, null);
                    }

                // Pairs a hard bot with "6", matching
                // ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers. The previous case pairs a
                // medium bot with "11" and uses a stat whose name has no OrMore.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_14:
                    if (!isCompleted)
                    {
                        // First case with a Platinum small background. The small backgrounds run
                        // Gold07 to Gold11, then Platinum01 to Platinum11, then Rainbow01 to
                        // Rainbow07 in case order, so each of the 23 cases has its own.
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_14, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace, 4625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString("6"), null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_14, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace, 4625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString("6"), null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, StatType.Null, null, null);
                    }

                // The only content value after PuzzleRace is the literal "4", the text id is the
                // Singular form, and three content slots are null. The test asks for a count of 1
                // on the consecutive total, on ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers
                // and on ConsecutiveMatchPlaysUsingHandicapLevel1or2or3.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_6:
                    if (!isCompleted)
                    {
                        // There is no trailing PuzzleRaceResetsInSession here, which matches the
                        // absence of NoResets in the id; compare the G63Rm case ending _4, which
                        // ends its test with that stat.
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_6, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace, 4625, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("4"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_6, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace, 4625, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("4"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, StatType.Null, null, null);
                    }

                // The shortest test in the file: a count of 1 on
                // TotalMatchVictoriesOverNightmareBotPuzzleRace, followed by the count-less
                // PuzzleRaceResetsInSession. Its primary stat is the only one here whose name
                // lacks Consecutive.
                case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_8:
                    if (!isCompleted)
                    {
                        // This case passes -1 as the bucket integer where most cases pass a
                        // positive value, and the completed branch repeats the same -1.
                        return new Challenge(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_8, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace), TestStat(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_8, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Handicap form of the count-3 medium-bot challenge:
                // TestStatAndResetStartingValueWhenQueried with 3 on the medium-bot-or-harder
                // total and 1 on ConsecutiveMatchPlaysUsingHandicapLevel3. The content strings
                // carry two separate "3" values: the first matches the count and the second
                // matches Level3 in the stat name.
                case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_6:
                    if (!isCompleted)
                    {
                        // Uses the Plural handicapping text id with RobotMediumPlural. Its primary
                        // stat and starting value are the same as in the G030 case ending _63, so
                        // both challenges read the same total. The bucket integer is -1.
                        return new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_6, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_6, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Same layout as the G53Rm case ending _6, one step higher: "5" replaces "4",
                // ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers replaces the 4OrMore stat, and
                // the bucket integer is 509 instead of 409.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_9:
                    if (!isCompleted)
                    {
                        // The TestStat arguments keep the order used throughout: stat, count,
                        // stat, count, stat, count. The primary stat comes first so that it lines
                        // up with the StatType argument and the StartingValueFromStat call just
                        // before it.
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_9, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("5"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_9, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("5"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, StatType.Null, null, null);
                    }

                // Count of 2, so it uses the reset-when-queried builder, on
                // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, plus 1 on
                // ConsecutiveMatchPlaysUsingColumnFlip. The displayed "2" matches that count.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_33:
                    if (!isCompleted)
                    {
                        // The content strings pair "2" with PlayerHumanPlural and
                        // ConfigurationModifierColumnFlip, and the bucket integer is 909.
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_33, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_33, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, StatType.Null, null, null);
                    }

                // The test reads ConsecutiveMatchPlaysUsingFloatingBlockers and
                // ConsecutiveMatchPlaysUsingHandicapLevel3 at 1 each, after the consecutive total
                // at 1, then PuzzleRaceResetsInSession with no count, in line with NoResets in the
                // id.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_5:
                    if (!isCompleted)
                    {
                        // The text id is the Plural modifier-handicapping-no-resets form. The
                        // content strings give a modifier name and then "3", the reverse of the
                        // count-first order used in the over-player cases.
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_5, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_5, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 209, null, null, StatType.Null, null, null);
                    }

                // A modifier-only no-resets case: the only content value after PuzzleRace is
                // ConfigurationModifierWildcards. The test checks 1 on the consecutive total and 1
                // on ConsecutiveMatchPlaysUsingWildcards, then PuzzleRaceResetsInSession.
                case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_4:
                    if (!isCompleted)
                    {
                        // The integer after the foreground rises to 4675 here. The bucket integer
                        // is 309, the same as in the G63Rm case ending _4.
                        return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_4, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 4675, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_4, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 4675, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, StatType.Null, null, null);
                    }

                // Human-opponent counterpart of the G50 case ending _6. It has the same text id,
                // the same count of 3 with the reset-when-queried builder and the same
                // HandicapLevel3 condition, but its primary stat is the any-human consecutive
                // total and its opponent text is PlayerHumanPlural.
                case ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_2:
                    if (!isCompleted)
                    {
                        // Passes -1 as the bucket integer, as the G50 case and the nightmare-bot
                        // case do. These three are the only cases in the file with a negative
                        // value there.
                        return new Challenge(ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_2, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 4675, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_2, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 4675, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Two display values: ConfigurationModifierShotBlockers and "2", the latter
                // matching ConsecutiveMatchPlaysUsingHandicapLevel2or3 in the test. There is no
                // trailing reset stat, in line with the id lacking NoResets.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_1:
                    if (!isCompleted)
                    {
                        // The bucket integer is 129, the smallest positive one in the file. The
                        // integer after the foreground reaches 4700, a value shared with the seven
                        // cases after this one.
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_1, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierShotBlockers), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 129, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_1, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierShotBlockers), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 129, null, null, StatType.Null, null, null);
                    }

                // Third G030 over-bot modifier case, after those ending _63 and _74. It asks for a
                // count of 1 against a hard bot, so it uses plain TestStat, with
                // ConsecutiveMatchPlaysUsingDoubleShot as the modifier stat.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_86:
                    if (!isCompleted)
                    {
                        // Shares its primary stat,
                        // TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, with the
                        // cases ending _74 and Rm_14. Each of them calls StartingValueFromStat
                        // separately when its Challenge is built.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_86, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_86, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, StatType.Null, null, null);
                    }

                // Handicapping counterpart of the G63 case ending _5. Its test uses
                // HandicapLevel2or3 where that case uses Level3, shows "2" instead of "3", and
                // drops the trailing PuzzleRaceResetsInSession.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_4:
                    if (!isCompleted)
                    {
                        // First case with a Rainbow small background. The bucket integer is 209,
                        // the same as in the G63 case ending _5.
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_4, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_4, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 209, null, null, StatType.Null, null, null);
                    }

                // Random-modifier no-resets case: "2" lines up with
                // ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, the lowest random-modifier
                // number named in this file, and the test ends with the count-less
                // PuzzleRaceResetsInSession.
                case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_0:
                    if (!isCompleted)
                    {
                        // Three content slots are null after "2". The text id,
                        // QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, has no Singular
                        // or Plural suffix.
                        return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_0, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString("2"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_0, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString("2"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 209, null, null, StatType.Null, null, null);
                    }

                // Count of 2 against humans, so it uses the reset-when-queried builder. The
                // modifier stat is ConsecutiveMatchPlaysUsingSecondShotPassThrough at 1.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_37:
                    if (!isCompleted)
                    {
                        // The bucket integer is 1009, second only to 1109. The display arguments
                        // otherwise mirror the G031 case ending _33, with SecondShotPassThrough in
                        // place of ColumnFlip.
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_37, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_37, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, StatType.Null, null, null);
                    }

                // Uses "8", matching ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers. The test
                // has four parts: three stat-and-count pairs, each at 1, plus the trailing
                // PuzzleRaceResetsInSession.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_18:
                    if (!isCompleted)
                    {
                        // Pairs the Singular no-resets text id with the single value "8" after
                        // PuzzleRace, whereas the G63Rm case ending _4 uses the Plural id with "3"
                        // and "2".
                        return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_18, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("8"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_18, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("8"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, StatType.Null, null, null);
                    }

                // Built like the G63 case ending _5, with ConfigurationModifierSprouts and
                // ConsecutiveMatchPlaysUsingSprouts as the modifier, HandicapLevel2or3 matching
                // the displayed "2", and PuzzleRaceResetsInSession at the end of the test.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_13:
                    if (!isCompleted)
                    {
                        // The bucket integer is 509, which the G53Rm case ending _9 also uses.
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_13, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_13, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, StatType.Null, null, null);
                    }

                // Singular text id with one content value, ConfigurationModifierRowShift. The test
                // asks for 1 on the consecutive total, then pairs
                // ConsecutiveMatchPlaysUsingRowShift with HandicapLevel1or2or3, each at 1.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_18:
                    if (!isCompleted)
                    {
                        // RowShift also appears in the G030 bot case ending _74, but that case
                        // reads the hard-bot total. This one reads
                        // TotalMatchVictoriesConsecutivePuzzleRace, the stat used by every case
                        // here whose id names no bot or human.
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_18, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRowShift), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_18, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRowShift), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, StatType.Null, null, null);
                    }

                // Last case and the only G031Rm one: a count of 2 against humans with the
                // reset-when-queried builder, plus 1 on
                // ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, matching the displayed "7".
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_21:
                    if (!isCompleted)
                    {
                        // The integer after the foreground is 4725 here, the highest in the file,
                        // which ends the run that began at 4600.
                        return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_21, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("7"), null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_21, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("7"), null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, StatType.Null, null, null);
                    }
            }
            // Reached only when challengeId matches no case, because every case returns from both
            // of its branches. Callers get null for any id outside this set and need to handle it.
            return null;
        }
    }
}
