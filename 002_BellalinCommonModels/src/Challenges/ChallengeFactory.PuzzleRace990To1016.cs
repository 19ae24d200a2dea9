/*
 * Builds the Challenge for one id in a group of puzzle-race challenges, in one of two forms chosen
 * by the completion flag. The incomplete form carries the tracking inputs. These are the
 * statsGPuzzleRaceMatchVictories and noEnhancer members, one StatType, a starting value from
 * StartingValueFromStat on that same stat, and a test made of stat-and-count pairs. The completed
 * form repeats every display argument but passes null or StatType.Null in those five trailing
 * slots. In every case here, a first count of 1 is tested with TestStat and a first count of 2 or
 * 3 with TestStatAndResetStartingValueWhenQueried. An id with no case falls to the default and
 * yields null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Reads only its two arguments and the factory members statsGPuzzleRaceMatchVictories and
        /// noEnhancer, and builds a new Challenge on every call without caching one. The id alone
        /// picks the case and isCompleted only picks the form inside it. So both forms of a case
        /// share images, content strings, bucket and the two integer arguments, which are written
        /// out twice per case and must be edited in both places.
        /// </summary>
        private static Challenge GetPuzzleRace990To1016Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case is a braced block whose two branches both return, so no case falls
            // through and the order of the cases does not change any result. Every case uses
            // BackgroundBigSilver02, ForegroundPuzzleRace, ChallengeBucketId.PuzzleRaceBucket and
            // StringId.PuzzleRace as the first content string, and leaves the eleventh argument
            // null. The small background differs from case to case.
            switch (challengeId)
            {
                // The test pairs the consecutive over-any-human victory stat at a count of 1 with
                // ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers at 1. The display literals "1"
                // and "9" match the count and the 9 in that stat name, but nothing links them in
                // code. Changing the target means editing the strings, the stat and the test
                // together.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_28:
                {
                    // A false flag leads to the only path that wires up tracking, and a true flag
                    // skips straight to the stripped form below.
                    if (!isCompleted)
                    {
                        // challengeId equals the case constant that the completed branch writes
                        // out literally, because the switch only enters this block on that value.
                        // The StatType argument, the stat given to StartingValueFromStat and the
                        // first stat inside the test are the same stat here, and every case in
                        // this method keeps that match.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper01,
                            ChallengeImage.ForegroundPuzzleRace,
                            4425,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString("9"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1));
                    }
                    // Same images, text id, content strings, bucket, 4425 and 909 as the
                    // incomplete form. Only the five tracking arguments are emptied: null for the
                    // stat collection and the enhancer, StatType.Null for the stat, and null for
                    // the starting value and the test.
                    return new Challenge(
                        ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_28,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallCopper01,
                        ChallengeImage.ForegroundPuzzleRace,
                        4425,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        new ContentString("9"),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        909,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // Needs two consecutive victories over humans together with the DoubleShot play
                // stat at 1. Because the first count is 2, this case uses
                // TestStatAndResetStartingValueWhenQueried instead of TestStat. The count of 2
                // shows up three times: in ContentString("2"), in the plural PlayerHumanPlural
                // string and in the test. All three are separate values.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_29:
                {
                    // Worked example: with isCompleted false this case yields a Challenge whose
                    // test is built from the victory stat at 2 and
                    // ConsecutiveMatchPlaysUsingDoubleShot at 1. With isCompleted true it yields
                    // one with no test at all.
                    if (!isCompleted)
                    {
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper02,
                            ChallengeImage.ForegroundPuzzleRace,
                            4450,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                    }
                    // StringId.ConfigurationModifierDoubleShot stays as the fourth content string,
                    // so the completed object still carries the modifier's text argument even
                    // though it no longer names the DoubleShot play stat anywhere.
                    return new Challenge(
                        ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_29,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallCopper02,
                        ChallengeImage.ForegroundPuzzleRace,
                        4450,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierDoubleShot),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // Only the mode and the modifier are filled among the content strings. The count
                // and opponent slots are null, and the quest text id has no OverPlayer in its
                // name. The test ends with PuzzleRaceResetsInSession passed alone with no count
                // after it. Each case here whose quest text id contains NoResets ends its test
                // this way, and all of them use TestStat.
                case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_2:
                {
                    if (!isCompleted)
                    {
                        // The victory stat has no opponent filter in its name,
                        // TotalMatchVictoriesConsecutivePuzzleRace. It is tested at 1 alongside
                        // ConsecutiveMatchPlaysUsingFloatingBlockers at 1, and the modifier shown
                        // in the content strings is ConfigurationModifierTogglingBlockers.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper03,
                            ChallengeImage.ForegroundPuzzleRace,
                            4450,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1,
                                StatType.PuzzleRaceResetsInSession));
                    }
                    // 209 and BackgroundSmallCopper03 appear in both branches as separate
                    // literals. An edit to one branch does not carry to the other, so the two
                    // forms can drift apart if only one is changed.
                    return new Challenge(
                        ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_2,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallCopper03,
                        ChallengeImage.ForegroundPuzzleRace,
                        4450,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        null,
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        209,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // Three counted pairs and the trailing reset stat. They are the opponent-free
                // victory stat at 1, the DoubleShot play stat at 1 and the handicap level
                // 1-or-2-or-3 play stat at 1, followed by PuzzleRaceResetsInSession with no count.
                // The quest text id ends in Singular, and the victory count is 1.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_21:
                {
                    if (!isCompleted)
                    {
                        // This quest text id gets no count and no opponent string, so the modifier
                        // string sits in the second content slot instead of the fourth it uses in
                        // the OverPlayer cases.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper04,
                            ChallengeImage.ForegroundPuzzleRace,
                            4450,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1,
                                StatType.PuzzleRaceResetsInSession));
                    }
                    // With tracking removed, 809 and the Singular text id remain. Nothing in the
                    // completed object records that the incomplete form tested handicap,
                    // DoubleShot and resets together.
                    return new Challenge(
                        ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_21,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallCopper04,
                        ChallengeImage.ForegroundPuzzleRace,
                        4450,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierDoubleShot),
                        null,
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // One win over a bot at hard or above while StaggeredBlockLock is in play. The
                // RobotHard string goes with the OverHardBotOrHarder victory stat, and the
                // singular robot string goes with the count of 1, matching the singular-for-1 and
                // plural-for-2-or-3 pattern that every opponent case here follows.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_62:
                {
                    if (!isCompleted)
                    {
                        // The fifth argument steps up to 4475 here. Going down the cases it never
                        // decreases, moving in steps of 25 from 4425 in the first case to 4600 in
                        // the last three.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper05,
                            ChallengeImage.ForegroundPuzzleRace,
                            4475,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotHard),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            609,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                    }
                    // Both branches keep 609 and RobotHard. The completed form differs from the
                    // incomplete one only in its last five arguments.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_62,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallCopper05,
                        ChallengeImage.ForegroundPuzzleRace,
                        4475,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("1"),
                        new ContentString(StringId.RobotHard),
                        new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        609,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // No opponent and no named modifier. The second content string is the literal
                // "11". The test pairs the opponent-free victory stat at 1 with
                // ConsecutiveMatchPlaysUsing11RandomModifiers at 1, whose name has no OrMore,
                // unlike the 9, 10, 6, 3 and 2 random-modifier stats elsewhere in this method.
                case ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_9:
                {
                    if (!isCompleted)
                    {
                        // The quest text id is the random-modifier form without OverPlayer, and
                        // the third and fourth content slots are null to go with it. Only the mode
                        // and the modifier count are given.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper06,
                            ChallengeImage.ForegroundPuzzleRace,
                            4475,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("11"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1109,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1));
                    }
                    // Keeps "11" and 1109 while clearing the tracking arguments. 1109 also appears
                    // in the NoRepeatedColumns3 case, so that value does not identify a case.
                    return new Challenge(
                        ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_9,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallCopper06,
                        ChallengeImage.ForegroundPuzzleRace,
                        4475,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("11"),
                        null,
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1109,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // Two wins over bots at medium or above while RowShift is in play, through the
                // resetting test. The medium-or-harder victory stat is at 2 and
                // ConsecutiveMatchPlaysUsingRowShift is at 1. The plural RobotMediumPlural goes
                // with the count of 2.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_73:
                {
                    if (!isCompleted)
                    {
                        // Only the first pair in any test here carries a count above 1. Every
                        // modifier, handicap and rubber-banding pair in this method is tested at
                        // 1, and only the victory count varies between 1 and 3.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundPuzzleRace,
                            4475,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 2,
                                StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                    }
                    // Completed form of the row-shift challenge. 709 and BackgroundSmallCopper07
                    // are copied from the incomplete form above and must change with it.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_73,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallCopper07,
                        ChallengeImage.ForegroundPuzzleRace,
                        4475,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierRowShift),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // One win over a human with NoRepeatedColumns3. The configuration string and the
                // play stat both end in 3, which is separate from the victory count of 1 passed to
                // TestStat and shown as "1".
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_40:
                {
                    if (!isCompleted)
                    {
                        // Shares 1109 and 4475 with the eleven-random-modifier case, and the
                        // over-any-human stat and singular PlayerHuman string with the first case
                        // in the method.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper08,
                            ChallengeImage.ForegroundPuzzleRace,
                            4475,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1109,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
                    }
                    // The completed copy still passes ConfigurationModifierNoRepeatedColumns3 as
                    // the fourth content string, alongside the same "1" and PlayerHuman, so its
                    // display arguments match the incomplete form exactly.
                    return new Challenge(
                        ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_40,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallCopper08,
                        ChallengeImage.ForegroundPuzzleRace,
                        4475,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1109,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // Three wins over bots at hard or above while the handicap level 1-or-2-or-3 play
                // stat holds at 1, through the resetting test because the count is 3. No modifier
                // string is given, and the fourth content slot is null. The quest text id ends in
                // Singular even though the opponent string is the plural RobotHardPlural.
                case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_5:
                {
                    if (!isCompleted)
                    {
                        // -1 is passed after the bucket in this case and in two others, and it is
                        // copied unchanged to the completed form.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper09,
                            ChallengeImage.ForegroundPuzzleRace,
                            4500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    // The completed form keeps -1 and 4500. The first of the seven cases at 4500,
                    // with BackgroundSmallCopper09.
                    return new Challenge(
                        ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_5,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallCopper09,
                        ChallengeImage.ForegroundPuzzleRace,
                        4500,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        -1,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // Same shape as the row-shift case: two wins over bots at medium or above, but
                // with ConsecutiveMatchPlaysUsingDoubleShot at 1 in the resetting test. The
                // DoubleShot string also appears in two no-opponent or human cases above, each
                // tested with a different victory stat.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_85:
                {
                    if (!isCompleted)
                    {
                        // Worked example: with isCompleted false the result's test holds
                        // TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace at 2.
                        // StartingValueFromStat receives that same stat, and the display reads "2"
                        // with RobotMediumPlural.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper10,
                            ChallengeImage.ForegroundPuzzleRace,
                            4500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 2,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                    }
                    // 809 here equals the value in the two DoubleShot cases above, and
                    // BackgroundSmallCopper10 is the only thing besides the id and the stat type
                    // that marks this case apart from the other two-medium-bot case.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_85,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallCopper10,
                        ChallengeImage.ForegroundPuzzleRace,
                        4500,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierDoubleShot),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // One win over a bot at medium or above with ColumnFlip, through TestStat at 1.
                // The singular RobotMedium string goes with that count, while the plural form is
                // used wherever the count is 2 or 3.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_96:
                {
                    if (!isCompleted)
                    {
                        // The victory stat, the starting-value stat and the first tested stat are
                        // all the medium-or-harder consecutive stat. Changing one without the
                        // other two would make the starting value refer to a different stat than
                        // the one tested.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper11,
                            ChallengeImage.ForegroundPuzzleRace,
                            4500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotMedium),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                    }
                    // Completed ColumnFlip challenge: 909 and BackgroundSmallCopper11, the last
                    // copper small background in the method, carried over from the incomplete
                    // form.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_96,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallCopper11,
                        ChallengeImage.ForegroundPuzzleRace,
                        4500,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("1"),
                        new ContentString(StringId.RobotMedium),
                        new ContentString(StringId.ConfigurationModifierColumnFlip),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        909,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // No opponent and no modifier. The opponent-free victory stat is tested at 1
                // together with ConsecutiveMatchPlaysUsingHandicapLevel3 at 1 and the trailing
                // reset stat. The displayed "3" is not the count given to TestStat, which is 1. It
                // matches the level in that handicap stat's name.
                case ChallengeAndMedalId.G6_PuzzleRaceMatchVictoryHandicappingNoResets_2:
                {
                    if (!isCompleted)
                    {
                        // The first case with a silver small background. The quest text id ends in
                        // Plural, while the victory count tested here is 1.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver01,
                            ChallengeImage.ForegroundPuzzleRace,
                            4500,
                            StringId.QuestMultiplayerMatchVictoryHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1,
                                StatType.PuzzleRaceResetsInSession));
                    }
                    // Keeps -1 and the Plural NoResets text id. The trailing reset stat from the
                    // test is not present in any form in the completed object.
                    return new Challenge(
                        ChallengeAndMedalId.G6_PuzzleRaceMatchVictoryHandicappingNoResets_2,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallSilver01,
                        ChallengeImage.ForegroundPuzzleRace,
                        4500,
                        StringId.QuestMultiplayerMatchVictoryHandicappingNoResetsPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        null,
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        -1,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // Shows "3" while testing 3OrMoreRandomModifiers at 1 and the handicap level
                // 1-or-2-or-3 stat at 1, with the opponent-free victory stat at 1. No reset stat
                // is appended, and its quest text id has no NoResets, unlike the later
                // random-modifier handicap case.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_3:
                {
                    if (!isCompleted)
                    {
                        // TestStat receives three counted pairs and no trailing stat. Every
                        // argument after the first stat in each call here comes as a stat followed
                        // by a count of 1, except the lone PuzzleRaceResetsInSession in NoResets
                        // tests.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundPuzzleRace,
                            4500,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            309,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    // 309 and BackgroundSmallSilver02 are kept. 309 also appears in the wildcards
                    // case further down.
                    return new Challenge(
                        ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_3,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallSilver02,
                        ChallengeImage.ForegroundPuzzleRace,
                        4500,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        null,
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        309,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // One win over a bot at medium or above with SecondShotPassThrough, tested at 1
                // through TestStat with the singular RobotMedium string.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_108:
                {
                    if (!isCompleted)
                    {
                        // Pairs the medium-or-harder consecutive victory stat with
                        // ConsecutiveMatchPlaysUsingSecondShotPassThrough. The modifier's
                        // configuration string in the fourth slot and the play stat name both
                        // refer to SecondShotPassThrough.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver03,
                            ChallengeImage.ForegroundPuzzleRace,
                            4500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotMedium),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1009,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
                    }
                    // Completed form with 1009, which also appears in the ten-random-modifier
                    // case.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_108,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallSilver03,
                        ChallengeImage.ForegroundPuzzleRace,
                        4500,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("1"),
                        new ContentString(StringId.RobotMedium),
                        new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1009,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // Two content strings, both "2", with a Plural NoResets text id. The test uses
                // 2OrMoreRandomModifiers at 1, HandicapLevel2or3 at 1 and the trailing reset stat,
                // while the victory count stays 1. Which "2" fills which placeholder depends on
                // the text id, not on this code.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_1:
                {
                    if (!isCompleted)
                    {
                        // The fifth argument moves up to 4525 here, the first of four cases at
                        // that value. This is the longest TestStat call in the method with three
                        // counted pairs plus the trailing stat, matched only by the DoubleShot
                        // handicap and ShotBlockers handicap cases.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver04,
                            ChallengeImage.ForegroundPuzzleRace,
                            4525,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString("2"),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1,
                                StatType.PuzzleRaceResetsInSession));
                    }
                    // Both "2" strings are kept in the completed form, so the displayed numbers
                    // stay the same after completion even though the test is gone.
                    return new Challenge(
                        ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_1,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallSilver04,
                        ChallengeImage.ForegroundPuzzleRace,
                        4525,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString("2"),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        209,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // Three consecutive wins over humans while Sprouts is in play, through the
                // resetting test at 3. PlayerHumanPlural and "3" match that count. The same
                // modifier with three medium bots appears further down with a different victory
                // stat.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_18:
                {
                    if (!isCompleted)
                    {
                        // ConsecutiveMatchPlaysUsingSprouts at 1 is the second pair. Because the
                        // victory count is 3, this is one of the twelve cases built with
                        // TestStatAndResetStartingValueWhenQueried rather than TestStat.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver05,
                            ChallengeImage.ForegroundPuzzleRace,
                            4525,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            509,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
                    }
                    // Keeps 509 and BackgroundSmallSilver05. 509 is shared with the
                    // three-medium-bot Sprouts case, along with the modifier string.
                    return new Challenge(
                        ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_18,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallSilver05,
                        ChallengeImage.ForegroundPuzzleRace,
                        4525,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierSprouts),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        509,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // One win over a nightmare bot with ShotBlockers. This and the next case are the
                // only ones whose victory stat,
                // TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, has no OrHarder in its
                // name, and they pair it with the singular RobotNightmare.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_6:
                {
                    if (!isCompleted)
                    {
                        // 129 is passed after the bucket. The same value appears in every case
                        // here that names ConfigurationModifierShotBlockers, three in all.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver06,
                            ChallengeImage.ForegroundPuzzleRace,
                            4525,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotNightmare),
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            129,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1));
                    }
                    // The completed form still names RobotNightmare and ShotBlockers in its
                    // content strings but no longer carries the nightmare victory stat.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_6,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallSilver06,
                        ChallengeImage.ForegroundPuzzleRace,
                        4525,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("1"),
                        new ContentString(StringId.RobotNightmare),
                        new ContentString(StringId.ConfigurationModifierShotBlockers),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        129,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // One win over a nightmare bot, showing ConfigurationModifierTogglingBlockers and
                // testing ConsecutiveMatchPlaysUsingFloatingBlockers at 1. This is the same
                // display-string and play-stat pairing used in the opponent-free NoResets case and
                // the rubber-banding case.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_18:
                {
                    if (!isCompleted)
                    {
                        // 209 here matches the other two cases that show
                        // ConfigurationModifierTogglingBlockers, and TestStat is used because the
                        // victory count is 1.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver07,
                            ChallengeImage.ForegroundPuzzleRace,
                            4525,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotNightmare),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
                    }
                    // The completed form keeps BackgroundSmallSilver07 and 4525. This is the last
                    // case at 4525 before the value rises to 4550.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_18,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallSilver07,
                        ChallengeImage.ForegroundPuzzleRace,
                        4525,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("1"),
                        new ContentString(StringId.RobotNightmare),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        209,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // Two wins over bots at hard or above while Wildcards is in play, through the
                // resetting test at 2. The plural RobotHardPlural goes with the
                // OverHardBotOrHarder victory stat.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_29:
                {
                    if (!isCompleted)
                    {
                        // 4550 starts here. BackgroundSmallSilver09 follows Silver07 of the case
                        // above, and each small background in the method is used by one case only.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver09,
                            ChallengeImage.ForegroundPuzzleRace,
                            4550,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            309,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2,
                                StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
                    }
                    // Wildcards completed form with 309 kept. The value is shared with the
                    // three-random-modifier handicap case but nothing else ties the two.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_29,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallSilver09,
                        ChallengeImage.ForegroundPuzzleRace,
                        4550,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierWildcards),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        309,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // Two wins over bots at hard or above with RepeatedColorLock, otherwise laid out
                // like the wildcards case. It uses the same victory stat, count, test method and
                // quest text id.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_41:
                {
                    if (!isCompleted)
                    {
                        // ConsecutiveMatchPlaysUsingRepeatedColorLock is tested at 1, and 409 is
                        // passed after the bucket, the only case with that value.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver10,
                            ChallengeImage.ForegroundPuzzleRace,
                            4550,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2,
                                StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
                    }
                    // Completed form with 409 and BackgroundSmallSilver10. All five tracking slots
                    // are emptied as in every completed branch.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_41,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallSilver10,
                        ChallengeImage.ForegroundPuzzleRace,
                        4550,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        409,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // One win over a bot at medium or above while 10 or more random modifiers are
                // active. "10" in the fourth content slot matches the 10 in
                // ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, and "1" matches the victory
                // count given to TestStat.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_8:
                {
                    if (!isCompleted)
                    {
                        // The quest text id is the OverPlayer random-modifier form also used by
                        // the two human random-modifier cases. Here the opponent slot is
                        // RobotMedium instead of a human string.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver11,
                            ChallengeImage.ForegroundPuzzleRace,
                            4550,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotMedium),
                            new ContentString("10"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1009,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1));
                    }
                    // The completed form keeps "10" and 1009. The last silver small background,
                    // Silver11, ends the silver run before the gold ones begin.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_8,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallSilver11,
                        ChallengeImage.ForegroundPuzzleRace,
                        4550,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("1"),
                        new ContentString(StringId.RobotMedium),
                        new ContentString("10"),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1009,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // Three wins over bots at medium or above while Sprouts is in play, through the
                // resetting test at 3, with ConsecutiveMatchPlaysUsingSprouts at 1. It is the
                // first case with a gold small background and with 4575.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_51:
                {
                    if (!isCompleted)
                    {
                        // Worked example: a false flag gives a test over
                        // TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace at 3. The
                        // starting value comes from that same stat, and the display reads "3" with
                        // RobotMediumPlural.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold01,
                            ChallengeImage.ForegroundPuzzleRace,
                            4575,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            509,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
                    }
                    // The completed Sprouts form keeps 509, which is shared with the three-human
                    // Sprouts case.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_51,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallGold01,
                        ChallengeImage.ForegroundPuzzleRace,
                        4575,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierSprouts),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        509,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // Handicap NoResets with ShotBlockers. The content strings put the modifier second
                // and "3" third, the reverse of the layout where a count comes before the
                // opponent. The test is the opponent-free victory stat at 1, ShotBlockers at 1,
                // HandicapLevel3 at 1 and the trailing reset stat.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_2:
                {
                    if (!isCompleted)
                    {
                        // The quest text id ends in Plural, while the singular DoubleShot handicap
                        // case uses the Singular id with no count string. Here the displayed "3"
                        // matches the level in HandicapLevel3, not the victory count of 1.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold02,
                            ChallengeImage.ForegroundPuzzleRace,
                            4575,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            new ContentString("3"),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            129,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1,
                                StatType.PuzzleRaceResetsInSession));
                    }
                    // Completed form with 129, shared by all three ShotBlockers cases, and
                    // BackgroundSmallGold02.
                    return new Challenge(
                        ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_2,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallGold02,
                        ChallengeImage.ForegroundPuzzleRace,
                        4575,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierShotBlockers),
                        new ContentString("3"),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        129,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // The only case whose test has a single pair and no modifier, handicap or reset
                // stat. It is also the only one tracking
                // TotalMatchVictoriesOverHardBotOrHarderPuzzleRace, the stat without Consecutive
                // in its name. The count is 3 with the resetting variant.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_9:
                {
                    if (!isCompleted)
                    {
                        // The quest text id is the plain OverPlayer form with no modifier suffix,
                        // so the fourth content slot is null. -1 follows the bucket, as in the two
                        // handicap cases that also lack a modifier string.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundPuzzleRace,
                            4575,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace, 3));
                    }
                    // The completed form keeps -1 and RobotHardPlural.
                    return new Challenge(
                        ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_9,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallGold03,
                        ChallengeImage.ForegroundPuzzleRace,
                        4575,
                        StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        -1,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // Three wins over bots at medium or above with ShotBlockers and rubber banding.
                // This is one of two resetting tests with three pairs: the victory stat at 3,
                // ShotBlockers at 1 and ConsecutiveMatchPlaysWithRubberBandingEnabled at 1.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_4:
                {
                    if (!isCompleted)
                    {
                        // 4600 starts here and holds for the last three cases. The quest text id
                        // is the RubberBanding variant of the OverPlayer modifier text, used by
                        // both rubber-banding cases.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold04,
                            ChallengeImage.ForegroundPuzzleRace,
                            4600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            129,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // Completed form with 129 and BackgroundSmallGold04. The rubber-banding stat
                    // is gone along with the rest of the test.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_4,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallGold04,
                        ChallengeImage.ForegroundPuzzleRace,
                        4600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierShotBlockers),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        129,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // Two wins over humans while 6 or more random modifiers are active, through the
                // resetting test at 2. "2" and PlayerHumanPlural match the count, and "6" matches
                // the 6 in ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_17:
                {
                    if (!isCompleted)
                    {
                        // It uses the same quest text id and victory stat as the first case in the
                        // method, but with a count of 2 instead of 1. So it goes through
                        // TestStatAndResetStartingValueWhenQueried rather than TestStat.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold05,
                            ChallengeImage.ForegroundPuzzleRace,
                            4600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString("6"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            609,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2,
                                StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1));
                    }
                    // The completed form keeps "6" and 609. 609 is shared with the
                    // StaggeredBlockLock case.
                    return new Challenge(
                        ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_17,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallGold05,
                        ChallengeImage.ForegroundPuzzleRace,
                        4600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString("6"),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        609,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // The second rubber-banding case. It shows ConfigurationModifierTogglingBlockers
                // and tests ConsecutiveMatchPlaysUsingFloatingBlockers at 1 with rubber banding at
                // 1, after the medium-or-harder victory stat at 3 in the resetting test.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_16:
                {
                    if (!isCompleted)
                    {
                        // 209 here is the value used by every case that shows the TogglingBlockers
                        // string, and BackgroundSmallGold06 is the last small background in the
                        // method.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold06,
                            ChallengeImage.ForegroundPuzzleRace,
                            4600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // Last completed form: it keeps 4600, 209 and the RubberBanding quest text id,
                    // and empties the five tracking arguments like every completed branch above.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_16,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallGold06,
                        ChallengeImage.ForegroundPuzzleRace,
                        4600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        209,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                }

                // Reached only for an id with no case above. Since every case returns in both
                // branches, this is the single path that yields null, and a caller must check for
                // null before using the result.
                default:
                    return null;
            }
        }
    }
}
