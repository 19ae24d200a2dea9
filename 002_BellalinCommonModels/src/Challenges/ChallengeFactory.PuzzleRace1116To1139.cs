/*
 * Builds puzzle-race Challenge objects for one fixed set of ChallengeAndMedalId values, as one
 * part of the static partial ChallengeFactory. GetPuzzleRace1116To1139Challenge switches on the id
 * and returns a new Challenge on every call. isCompleted picks between two constructor calls. The
 * long call adds progress tracking: a stats group, an enhancer, the stat to watch, a starting
 * value and a test. The short call stops after the bucket and the number that follows it. Any id
 * not listed reaches the default and yields null.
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
        /// Returns a new Challenge for challengeId, or null when the id is not one of the cases
        /// below. For every listed id, both branches pass the same first thirteen arguments in the
        /// same order: the id, big and small background images, the puzzle-race foreground, a
        /// number, a description StringId, five text slots (unused ones are null), the bucket and a
        /// second number. Only the incomplete branch adds the five tracking arguments, so a
        /// completed challenge is built without any stat test.
        /// </summary>
        static Challenge GetPuzzleRace1116To1139Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case returns from both arms of its if/else, so control never reaches the end
            // of a case. C# forbids falling through, so a new case needs a return on every path,
            // and a duplicate label will not compile. Down the switch, the first number never
            // decreases, from 5125 up to 5275. The small backgrounds also step through Silver09 to
            // Silver11, Gold01 to Gold11 and Platinum01 to Platinum10.
            switch (challengeId)
            {
                // Random modifiers plus handicapping. The two "2" text slots line up by name with
                // ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers and
                // ConsecutiveMatchPlaysUsingHandicapLevel2or3 in the test. When either count
                // changes, change the matching slot in both branches so the text and the test
                // agree.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_1:
                    // The incomplete branch names one StatType three times: as the watched stat,
                    // inside StartingValueFromStat, and as the first stat passed to the test
                    // helper. This holds in every case here. Changing only one of the three would
                    // point the starting value and the test at different counters.
                    if (!isCompleted)
                    {
                        // TestStat receives three stat/count pairs here, read as alternating
                        // StatType then number: TotalMatchVictoriesConsecutivePuzzleRace with 1,
                        // ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers with 1, and
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1.
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPuzzleRace, 5125, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        // Completed form: the same thirteen leading arguments with no stats group,
                        // enhancer, watched stat, starting value or test, so this Challenge
                        // carries no stat test.
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPuzzleRace, 5125, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 209);
                    }

                // A win over a nightmare bot with the Sprouts modifier. The text slots hold "1",
                // the singular RobotNightmare and ConfigurationModifierSprouts. These match the
                // count of 1 on TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace and the
                // ConsecutiveMatchPlaysUsingSprouts stat in the test.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_54:
                    if (!isCompleted)
                    {
                        // This case uses plain TestStat with a first count of 1. In this method,
                        // every case whose first count is 1 uses TestStat. Every case whose first
                        // count is 2 or 3 uses TestStatAndResetStartingValueWhenQueried instead.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_54, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPuzzleRace, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_54, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPuzzleRace, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.PuzzleRaceBucket, 509);
                    }

                // A no-resets variant. TestStat gets PuzzleRaceResetsInSession as a trailing
                // StatType with no count after it, unlike the stat/count pairs before it. Every
                // case here whose id ends in NoResets ends its test call this way, whichever of
                // the two test helpers it uses.
                case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_8:
                    if (!isCompleted)
                    {
                        // The single "6" text slot matches
                        // ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers by name, and the
                        // remaining three text slots are null. The first number is 5175 and the
                        // second is 609.
                        return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_8, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPuzzleRace, 5175, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString("6"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_8, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPuzzleRace, 5175, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString("6"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 609);
                    }

                // Same shape as the Sprouts bot case above. It has
                // ConfigurationModifierStaggeredBlockLock in the text and
                // ConsecutiveMatchPlaysUsingStaggeredBlockLock in the test. The small background
                // and the two numbers (5175 and 609) also differ.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_66:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_66, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPuzzleRace, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_66, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPuzzleRace, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609);
                    }

                // A named modifier takes the place of a random-modifier count. The second text
                // slot is a ContentString built from the ConfigurationModifierRowShift StringId
                // rather than from a literal. The test checks ConsecutiveMatchPlaysUsingRowShift,
                // followed by the trailing PuzzleRaceResetsInSession.
                case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_12:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_12, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPuzzleRace, 5175, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRowShift), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_12, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPuzzleRace, 5175, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRowShift), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 709);
                    }

                // Modifier plus handicapping. The text slots are ConfigurationModifierSprouts then
                // "2". The test asks for 1 consecutive win, plus ConsecutiveMatchPlaysUsingSprouts
                // and ConsecutiveMatchPlaysUsingHandicapLevel2or3, each with 1.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_13:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_13, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPuzzleRace, 5175, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_13, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPuzzleRace, 5175, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 509);
                    }

                // The two timer cases are the only ones here that pass a ChallengeGameplayEnhancer
                // instead of noEnhancer. Its last argument, 30, equals the "30" text slot. If the
                // time changes, the enhancer argument and the ContentString in both branches all
                // need the new value, because nothing in this code links them.
                case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_0:
                    if (!isCompleted)
                    {
                        // The enhancer is built with ChallengeGameplayEnhancerType.CountdownTimer
                        // and ModeType.PuzzleRace, and its other positional arguments are
                        // literals. Its fifth argument is 2 here and 4 in the other timer case.
                        return new Challenge(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_0, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPuzzleRace, 5175, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace), new ContentString("30"), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, ChallengeBucketId.PuzzleRaceBucket, 129, statsGPuzzleRaceMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 2, 0, 0, false, PlayerType.None, false, 0, 30), StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_0, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPuzzleRace, 5175, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace), new ContentString("30"), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, ChallengeBucketId.PuzzleRaceBucket, 129);
                    }

                // Two nightmare-bot wins with random modifiers and rubber banding. The third
                // requirement, ConsecutiveMatchPlaysWithRubberBandingEnabled with 1, appears only
                // in the test; it has no text slot of its own, and the fifth slot stays null.
                case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_20:
                    if (!isCompleted)
                    {
                        // The description says "2" with a plural robot string, and the test asks
                        // for a count of 2 with the reset-on-query test. The "2" in the last text slot
                        // goes with ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers.
                        return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_20, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPuzzleRace, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_20, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPuzzleRace, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, 209);
                    }

                // Second timer case. The enhancer ends with 35 and the text slot reads "35", and
                // the two are kept equal by hand, as in the 30-second case. The first number is
                // 5200 and the second is 209.
                case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_2:
                    if (!isCompleted)
                    {
                        // The test here pairs TotalMatchVictoriesConsecutivePuzzleRace with 1,
                        // then ConsecutiveMatchPlaysUsingFloatingBlockers with 1. There is no
                        // trailing stat, because this id is not a NoResets case.
                        return new Challenge(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_2, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPuzzleRace, 5200, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace), new ContentString("35"), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 4, 0, 0, false, PlayerType.None, false, 0, 35), StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_2, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPuzzleRace, 5200, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace), new ContentString("35"), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, ChallengeBucketId.PuzzleRaceBucket, 209);
                    }

                // Handicap level 3 only. The test uses ConsecutiveMatchPlaysUsingHandicapLevel3,
                // not the 2-or-3 stat used by the G53 cases, and the handicap text slot reads "3".
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_14:
                    if (!isCompleted)
                    {                        
                        // This call and the other G63 case carry the longest TestStat argument
                        // lists in the method: three stat/count pairs followed by
                        // PuzzleRaceResetsInSession alone.
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_14, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace, 5200, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_14, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace, 5200, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 509);
                    }

                // A win over a hard-or-harder bot, watched through
                // TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace. The "11" text slot
                // matches ConsecutiveMatchPlaysUsing11RandomModifiers, whose name has no OrMore,
                // unlike the other random-modifier stats here. Its second number, 1109, is the
                // largest in the method.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_19:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_19, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString("11"), null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_19, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString("11"), null, ChallengeBucketId.PuzzleRaceBucket, 1109);
                    }

                // Same pattern as the RowShift no-resets case. DoubleShot appears in both the text
                // slot and the test, and the second number is 809 instead of 709.
                case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_14:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_14, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace, 5200, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierDoubleShot), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_14, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace, 5200, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierDoubleShot), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 809);
                    }

                // Two wins over hard bots with RowShift. The text uses RobotHardPlural with "2".
                // The test's first count of 2 puts this case on
                // TestStatAndResetStartingValueWhenQueried, with one extra pair for RowShift.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_77:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_77, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_77, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709);
                    }

                // Differs from the first case of this switch only in the small background, the
                // first number (5200), the second number (309) and the random-modifier count. Both
                // the text slot and the stat move from 2 to 3, while the handicap slot stays "2".
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_4:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_4, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace, 5200, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_4, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace, 5200, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 309);
                    }

                // Mirrors the hard-bot RowShift case with DoubleShot in its place. The counts are
                // the same (2 wins, 1 modifier play), and the second number is 809.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_89:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_89, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_89, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809);
                    }

                // The first case aimed at human opponents. It watches
                // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace with a count of 3 and
                // requires 5 or more random modifiers. This matches the "3", PlayerHumanPlural and
                // "5" text slots. From here on, the first number is 5225 or higher.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_14:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_14, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace, 5225, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("5"), null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_14, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace, 5225, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("5"), null, ChallengeBucketId.PuzzleRaceBucket, 509);
                    }

                // StaggeredBlockLock with handicapping, built like the Sprouts handicapping case.
                // The text slots are StaggeredBlockLock and "2", and the test has pairs for
                // StaggeredBlockLock and HandicapLevel2or3.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_16:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_16, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace, 5225, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_16, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace, 5225, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609);
                    }

                // Uses the RubberBanding description string. The test adds
                // ConsecutiveMatchPlaysWithRubberBandingEnabled with 1 after DoubleShot. The
                // human-win count of 3 matches the "3" text slot.
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_31:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_31, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace, 5225, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_31, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace, 5225, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809);
                    }

                // Like the earlier nightmare-bot rubber-banding case, but the random-modifier
                // requirement rises from 2 or more to 3 or more. The "3" in the fourth text slot
                // shows this, and the first number is 5250.
                case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_21:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_21, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace, 5250, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_21, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace, 5250, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, 309);
                    }

                // Handicap level 3, no resets and StaggeredBlockLock. It is built like the Sprouts
                // level-3 case except for the modifier, the small background, the first number
                // (5250) and the second number (609).
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_17:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_17, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace, 5250, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_17, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace, 5250, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609);
                    }

                // A single nightmare-bot win with 6 or more random modifiers. Its count of 1 keeps
                // it on plain TestStat, with one extra pair for
                // ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_24:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_24, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 5250, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString("6"), null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_24, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 5250, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString("6"), null, ChallengeBucketId.PuzzleRaceBucket, 609);
                    }

                // No modifier here. The fourth text slot is null, and the test has no modifier
                // stat, only rubber banding and the trailing PuzzleRaceResetsInSession. The second
                // number is -1 rather than a positive value.
                case ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_9:
                    if (!isCompleted)
                    {
                        // This case watches TotalMatchVictoriesOverHardBotOrHarderPuzzleRace. It
                        // is the only StatType in this method used as a watched stat whose name
                        // has no Consecutive in it. The same stat feeds StartingValueFromStat and
                        // the first test pair.
                        return new Challenge(ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_9, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 5250, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_9, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 5250, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1);
                    }

                // Handicapping against nightmare bots with no modifier, and -1 again as the second
                // number. It is the only case here whose test uses
                // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, paired with a first count of 3.
                case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_8:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_8, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_8, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1);
                    }

                // The last listed id: three human wins with SecondShotPassThrough. The first
                // number is 5275, the highest here, and the second is 1009.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_38:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_38, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_38, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009);
                    }

                // Any id not handled above returns null rather than throwing, so a caller has to
                // check the result before using it.
                default:
                    return null;
            }
        }
    }
}
