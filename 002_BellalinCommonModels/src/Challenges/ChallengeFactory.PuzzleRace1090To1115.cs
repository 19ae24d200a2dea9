/*
 * Maps each puzzle-race challenge id handled here to a newly built Challenge, in one of two forms
 * chosen by the completion flag. The incomplete form carries the display data plus the tracking
 * pieces: statsGPuzzleRaceMatchVictories, noEnhancer, a tracked StatType, a starting value from
 * StartingValueFromStat, and a test built by TestStat or TestStatAndResetStartingValueWhenQueried.
 * All of these are keyed to the same victory stat. The completed form repeats the display data but
 * passes null for every tracking slot and StatType.Null for the stat. Ids with no case here come
 * back as null, so callers must handle a null result.
 */
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
        /// <summary>
        /// Builds a new Challenge on every call and keeps nothing between calls, so
        /// StartingValueFromStat and the test helper run again each time an incomplete challenge is
        /// requested. isCompleted only chooses between the two argument lists. In every case both
        /// lists share the id, the three images, the fifth argument, the string id, the five
        /// content-string slots, the bucket and the four-digit value.
        /// </summary>
        private static Challenge GetPuzzleRace1090To1115Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Each case returns from both of its branches, so no case falls through to the next.
            // An id that matches no case leaves the switch and reaches the null return at the end.
            switch (challengeId)
            {
                // In every case whose opponent is named, the number in the second content string
                // equals the first count in the test. Here "2" with PlayerHumanPlural lines up
                // with the count 2 on the AnyHuman victory stat, and
                // ConfigurationModifierNoRepeatedColumns3 lines up with
                // ConsecutiveMatchPlaysUsingNoRepeatedColumns3.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_41:
                    {
                        // The flag is read only here in each case: false builds the tracked form,
                        // true builds the display-only form.
                        if (!isCompleted)
                        {
                            // The first count is 2, so this case uses
                            // TestStatAndResetStartingValueWhenQueried. In this switch every case
                            // whose first count is above 1 uses that helper, and every case with a
                            // first count of 1 uses TestStat. The same AnyHuman stat fills the
                            // tracked StatType slot, the StartingValueFromStat argument and the
                            // test's first argument. Keep those three in step when changing the
                            // stat.
                            return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_41, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 5000, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("2"), new Resources.ContentString(Resources.StringId.PlayerHumanPlural), new Resources.ContentString(Resources.StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
                        }
                        else
                        {
                            // The completed form keeps the id, images, 5000, string id, content
                            // strings, bucket and 1109, then passes null, null, StatType.Null,
                            // null, null in place of the tracking arguments. Any edit to a shared
                            // argument has to be made in both branches, or the two forms will show
                            // different data.
                            return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_41, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 5000, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("2"), new Resources.ContentString(Resources.StringId.PlayerHumanPlural), new Resources.ContentString(Resources.StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, StatType.Null, null, null);
                        }
                    }
                // A single victory with StaggeredBlockLock and no resets. Only two content strings
                // are set, and the remaining three slots are null.
                case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_10:
                    {
                        if (!isCompleted)
                        {
                            // TestStat receives the victory stat with count 1, the modifier stat
                            // with count 1, and then a trailing StatType.PuzzleRaceResetsInSession
                            // with no count after it. In this switch that trailing stat is passed
                            // by every case whose id contains NoResets and by no other case.
                            return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_10, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 5000, Resources.StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString(Resources.StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.PuzzleRaceResetsInSession));
						}
                        else
                        {
                            // Completed copy: the same display arguments and 609, with every
                            // tracking slot cleared.
                            return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_10, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 5000, Resources.StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString(Resources.StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, StatType.Null, null, null);
                        }
                    }
                // The handicapping Plural text comes with a content string "2" and tests
                // ConsecutiveMatchPlaysUsingHandicapLevel2or3. The Singular handicapping cases in
                // this switch pass no such number and test HandicapLevel1or2or3 instead.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_19:
                    {
                        if (!isCompleted)
                        {
                            // The conditions are chained in this order: victory stat 1, RowShift
                            // 1, HandicapLevel2or3 1, then the resets stat.
                            // ConfigurationModifierRowShift in the content strings is the modifier
                            // that the RowShift stat tracks.
                            return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_19, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 5000, Resources.StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString(Resources.StringId.ConfigurationModifierRowShift), new Resources.ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
						}
                        else
                        {
                            // Completed copy with Rainbow06, 5000 and 709 kept, and the tracking
                            // arguments set to null and StatType.Null.
                            return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_19, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 5000, Resources.StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString(Resources.StringId.ConfigurationModifierRowShift), new Resources.ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, StatType.Null, null, null);
                        }
                    }
                // A random-modifier case with Singular handicapping text. "11" matches
                // ConsecutiveMatchPlaysUsing11RandomModifiers, the only random-modifier stat in
                // this switch without OrMore in its name.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_27:
                    {
                        if (!isCompleted)
                        {
                            // The fifth argument moves from 5000 to 5025 here. Down the switch it
                            // never decreases, going 5000, 5025, 5050, 5075, 5100, 5125 and 5150.
                            // Keep that ordering when inserting a case between existing ones.
                            return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_27, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 5025, Resources.StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("11"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));
						}
                        else
                        {
                            // Completed copy: Rainbow07, 5025 and 1109 kept, with no stat wiring.
                            return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_27, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 5025, Resources.StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("11"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, StatType.Null, null, null);
                        }
                    }
                // One victory over a Nightmare bot using random modifiers. RobotNightmare pairs
                // with the NightmareBot victory stat, and "4" pairs with
                // ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_22:
                    {
                        if (!isCompleted)
                        {
                            // No resets stat is passed, so the TestStat call ends after the
                            // modifier pair. The count of 1 keeps this case on TestStat rather
                            // than the reset variant.
                            return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_22, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace, 5025, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("1"), new Resources.ContentString(Resources.StringId.RobotNightmare), new Resources.ContentString("4"), null, ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1));
						}
                        else
                        {
                            // Completed copy with RobotNightmare, "4" and 409 kept.
                            return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_22, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace, 5025, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("1"), new Resources.ContentString(Resources.StringId.RobotNightmare), new Resources.ContentString("4"), null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, StatType.Null, null, null);
                        }
                    }
                // Two victories over humans with eight or more random modifiers. The content
                // strings "2" and "8" line up with the count 2 and the 8OrMore stat.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_25:
                    {
                        if (!isCompleted)
                        {
                            // Count 2 selects TestStatAndResetStartingValueWhenQueried. In this
                            // switch that helper never receives the trailing resets stat, so none
                            // of its cases combine a count above 1 with a no-resets rule.
                            return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_25, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace, 5025, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("2"), new Resources.ContentString(Resources.StringId.PlayerHumanPlural), new Resources.ContentString("8"), null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1));
						}
                        else
                        {
                            // Completed copy: Rainbow09, 5025 and 809, with tracking cleared.
                            return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_25, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace, 5025, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("2"), new Resources.ContentString(Resources.StringId.PlayerHumanPlural), new Resources.ContentString("8"), null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, StatType.Null, null, null);
                        }
                    }
                // Same shape as the G63 _19 case, but with DoubleShot, Rainbow10, 5050 and 809.
                // Both use the Plural text with "2" and HandicapLevel2or3.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_22:
                    {
                        if (!isCompleted)
                        {
                            // The pairs are the victory stat, ConsecutiveMatchPlaysUsingDoubleShot
                            // and HandicapLevel2or3, each with count 1, followed by the resets
                            // stat.
                            return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_22, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace, 5050, Resources.StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString(Resources.StringId.ConfigurationModifierDoubleShot), new Resources.ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
						}
                        else
                        {
                            // Completed copy with the DoubleShot string and "2" kept for display
                            // only.
                            return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_22, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace, 5050, Resources.StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString(Resources.StringId.ConfigurationModifierDoubleShot), new Resources.ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, StatType.Null, null, null);
                        }
                    }
                // Random-modifier counterpart of the NoResets modifier cases. "4" is the only
                // number shown and matches ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers.
                case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_4:
                    {
                        if (!isCompleted)
                        {
                            // Victory stat 1, 4OrMore stat 1, then the resets stat. The content
                            // slots after "4" are null, so the text has two values to fill.
                            return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_4, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 5050, Resources.StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("4"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1, StatType.PuzzleRaceResetsInSession));
						}
                        else
                        {
                            // Completed copy: Rainbow11, 5050 and 409.
                            return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_4, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 5050, Resources.StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("4"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, StatType.Null, null, null);
                        }
                    }
                // First case using BackgroundBigGold02. Every case from here to the end of the
                // switch uses it, and the small backgrounds run through Copper02 to Copper11 and
                // then Silver01 to Silver08.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_98:
                    {
                        if (!isCompleted)
                        {
                            // RobotHard pairs with the HardBotOrHarder victory stat, and
                            // ColumnFlip pairs with ConsecutiveMatchPlaysUsingColumnFlip. The
                            // singular RobotHard goes with "1". In this switch the opponent string
                            // is plural in every case whose count is above 1.
                            return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_98, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPuzzleRace, 5050, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("1"), new Resources.ContentString(Resources.StringId.RobotHard), new Resources.ContentString(Resources.StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
						}
                        else
                        {
                            // Completed copy with Copper02, 5050 and 909.
                            return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_98, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPuzzleRace, 5050, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("1"), new Resources.ContentString(Resources.StringId.RobotHard), new Resources.ContentString(Resources.StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, StatType.Null, null, null);
                        }
                    }
                // Handicapping without the no-resets rule: Singular text, no handicap number,
                // HandicapLevel1or2or3 and no trailing resets stat.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_27:
                    {
                        if (!isCompleted)
                        {
                            // The victory stat, ConsecutiveMatchPlaysUsingSecondShotPassThrough
                            // and HandicapLevel1or2or3 are each required once. The first count is
                            // 1, so this case uses TestStat.
                            return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_27, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPuzzleRace, 5075, Resources.StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString(Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
						}
                        else
                        {
                            // Completed copy: Copper03, 5075 and 1009.
                            return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_27, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPuzzleRace, 5075, Resources.StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString(Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, StatType.Null, null, null);
                        }
                    }
                // Five or more random modifiers with no resets. It differs from the _4 case in the
                // "5", the 5OrMore stat, Copper04, 5075 and 509.
                case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_6:
                    {
                        if (!isCompleted)
                        {
                            // Victory stat 1, ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers 1,
                            // then the resets stat.
                            return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_6, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPuzzleRace, 5075, Resources.StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("5"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1, StatType.PuzzleRaceResetsInSession));
						}
                        else
                        {
                            // Completed copy with "5" and 509 kept.
                            return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_6, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPuzzleRace, 5075, Resources.StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("5"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, StatType.Null, null, null);
                        }
                    }
                // Rubber-banding variant. The text id ending in RubberBanding pairs with
                // ConsecutiveMatchPlaysWithRubberBandingEnabled, which is the last stat pair in
                // the test. All three rubber-banding cases in this switch follow that pattern.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_40:
                    {
                        if (!isCompleted)
                        {
                            // "3" and RobotMediumPlural match the count 3 on the MediumBotOrHarder
                            // victory stat, which sends this case to the reset variant.
                            // RepeatedColorLock is the modifier condition.
                            return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_40, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 5075, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("3"), new Resources.ContentString(Resources.StringId.RobotMediumPlural), new Resources.ContentString(Resources.StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
						}
                        else
                        {
                            // Completed copy: Copper05, 5075 and 409, with the rubber-banding text
                            // id kept.
                            return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_40, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 5075, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("3"), new Resources.ContentString(Resources.StringId.RobotMediumPlural), new Resources.ContentString(Resources.StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, StatType.Null, null, null);
                        }
                    }
                // Nine or more random modifiers over humans. It follows the _25 case, but with
                // "9", the 9OrMore stat, Copper06, 5075 and 909.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_29:
                    {
                        if (!isCompleted)
                        {
                            // Count 2 on the AnyHuman stat uses the reset helper, and the 9OrMore
                            // stat is required once.
                            return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_29, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 5075, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("2"), new Resources.ContentString(Resources.StringId.PlayerHumanPlural), new Resources.ContentString("9"), null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1));
						}
                        else
                        {
                            // Completed copy with "2", PlayerHumanPlural and "9" kept.
                            return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_29, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 5075, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("2"), new Resources.ContentString(Resources.StringId.PlayerHumanPlural), new Resources.ContentString("9"), null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, StatType.Null, null, null);
                        }
                    }
                // One victory over a hard bot using SecondShotPassThrough. The G53 _27 case tests
                // the same modifier alongside a handicap instead of an opponent.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_110:
                    {
                        if (!isCompleted)
                        {
                            // HardBotOrHarder victory stat 1 and SecondShotPassThrough 1, with no
                            // resets stat, through TestStat.
                            return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_110, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 5075, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("1"), new Resources.ContentString(Resources.StringId.RobotHard), new Resources.ContentString(Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
						}
                        else
                        {
                            // Completed copy: Copper07, 5075 and 1009.
                            return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_110, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 5075, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("1"), new Resources.ContentString(Resources.StringId.RobotHard), new Resources.ContentString(Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, StatType.Null, null, null);
                        }
                    }
                // Five or more random modifiers against a Nightmare bot. This is the first case
                // with 5100. It is the _22 case with "5" and the 5OrMore stat in place of "4" and
                // 4OrMore.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_23:
                    {
                        if (!isCompleted)
                        {
                            // NightmareBot victory stat 1 and 5OrMore stat 1, through TestStat.
                            return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_23, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace, 5100, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("1"), new Resources.ContentString(Resources.StringId.RobotNightmare), new Resources.ContentString("5"), null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1));
						}
                        else
                        {
                            // Completed copy with Copper08 and 509.
                            return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_23, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace, 5100, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("1"), new Resources.ContentString(Resources.StringId.RobotNightmare), new Resources.ContentString("5"), null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, StatType.Null, null, null);
                        }
                    }
                // Rubber-banding over humans with StaggeredBlockLock. "3" matches the count 3 on
                // the AnyHuman stat.
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_23:
                    {
                        if (!isCompleted)
                        {
                            // The reset helper gets three pairs: AnyHuman victories 3,
                            // StaggeredBlockLock 1 and RubberBandingEnabled 1.
                            return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_23, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace, 5100, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("3"), new Resources.ContentString(Resources.StringId.PlayerHumanPlural), new Resources.ContentString(Resources.StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
						}
                        else
                        {
                            // Completed copy: Copper09, 5100 and 609.
                            return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_23, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace, 5100, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("3"), new Resources.ContentString(Resources.StringId.PlayerHumanPlural), new Resources.ContentString(Resources.StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, StatType.Null, null, null);
                        }
                    }
                // Random-modifier handicapping with Singular text. "7" pairs with
                // ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, and the handicap stat is
                // Level1or2or3 with no number shown.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_15:
                    {
                        if (!isCompleted)
                        {
                            // No resets stat is passed, in line with the id lacking NoResets.
                            return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_15, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPuzzleRace, 5100, Resources.StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("7"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
						}
                        else
                        {
                            // Completed copy with Copper10, 5100 and 709.
                            return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_15, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPuzzleRace, 5100, Resources.StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("7"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, StatType.Null, null, null);
                        }
                    }
                // Two victories over medium bots or harder with NoRepeatedColumns3.
                // RobotMediumPlural is used because the count is 2.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_121:
                    {
                        if (!isCompleted)
                        {
                            // Count 2 on the MediumBotOrHarder stat sends this case to
                            // TestStatAndResetStartingValueWhenQueried, and NoRepeatedColumns3 is
                            // required once.
                            return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_121, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace, 5100, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("2"), new Resources.ContentString(Resources.StringId.RobotMediumPlural), new Resources.ContentString(Resources.StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
						}
                        else
                        {
                            // Completed copy: Copper11, 5100 and 1109.
                            return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_121, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace, 5100, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("2"), new Resources.ContentString(Resources.StringId.RobotMediumPlural), new Resources.ContentString(Resources.StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, StatType.Null, null, null);
                        }
                    }
                // NoResets handicapping with Singular text, so no "2" appears and the handicap
                // stat is Level1or2or3, unlike the Plural G63 _19 and _22 cases.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_30:
                    {
                        if (!isCompleted)
                        {
                            // The victory stat, NoRepeatedColumns3 and HandicapLevel1or2or3 each
                            // have count 1, followed by the resets stat.
                            return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_30, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPuzzleRace, 5100, Resources.StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString(Resources.StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));
						}
                        else
                        {
                            // Completed copy with Silver01, 5100 and 1109.
                            return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_30, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPuzzleRace, 5100, Resources.StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString(Resources.StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, StatType.Null, null, null);
                        }
                    }
                // Three victories over humans with four or more random modifiers. "3" and "4" line
                // up with the count 3 and the 4OrMore stat.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_10:
                    {
                        if (!isCompleted)
                        {
                            // Count 3 selects the reset helper, and the 4OrMore stat is required
                            // once.
                            return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_10, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPuzzleRace, 5100, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("3"), new Resources.ContentString(Resources.StringId.PlayerHumanPlural), new Resources.ContentString("4"), null, ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1));
						}
                        else
                        {
                            // Completed copy: Silver02, 5100 and 409.
                            return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_10, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPuzzleRace, 5100, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("3"), new Resources.ContentString(Resources.StringId.PlayerHumanPlural), new Resources.ContentString("4"), null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, StatType.Null, null, null);
                        }
                    }
                // Rubber-banding over humans with RowShift. It mirrors the _23 rubber-banding case
                // with a different modifier, background and 709.
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_27:
                    {
                        if (!isCompleted)
                        {
                            // The reset helper gets AnyHuman victories 3, RowShift 1 and
                            // RubberBandingEnabled 1.
                            return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_27, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPuzzleRace, 5100, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("3"), new Resources.ContentString(Resources.StringId.PlayerHumanPlural), new Resources.ContentString(Resources.StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
						}
                        else
                        {
                            // Completed copy with the RubberBanding text id, "3" and RowShift
                            // kept.
                            return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_27, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPuzzleRace, 5100, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("3"), new Resources.ContentString(Resources.StringId.PlayerHumanPlural), new Resources.ContentString(Resources.StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, StatType.Null, null, null);
                        }
                    }
                // Three victories over hard bots or harder with Wildcards. RobotHardPlural goes
                // with "3", and 5125 starts here.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_31:
                    {
                        if (!isCompleted)
                        {
                            // Count 3 on the HardBotOrHarder stat selects the reset helper, and
                            // ConsecutiveMatchPlaysUsingWildcards is required once.
                            return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_31, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPuzzleRace, 5125, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("3"), new Resources.ContentString(Resources.StringId.RobotHardPlural), new Resources.ContentString(Resources.StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
						}
                        else
                        {
                            // Completed copy: Silver04, 5125 and 309.
                            return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_31, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPuzzleRace, 5125, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("3"), new Resources.ContentString(Resources.StringId.RobotHardPlural), new Resources.ContentString(Resources.StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, StatType.Null, null, null);
                        }
                    }
                // One victory over a hard bot with ten or more random modifiers. "10" is the
                // number paired with ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_18:
                    {
                        if (!isCompleted)
                        {
                            // HardBotOrHarder victory stat 1 and 10OrMore stat 1, through
                            // TestStat.
                            return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_18, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPuzzleRace, 5125, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("1"), new Resources.ContentString(Resources.StringId.RobotHard), new Resources.ContentString("10"), null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1));
						}
                        else
                        {
                            // Completed copy with Silver05, 5125 and 1009.
                            return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_18, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPuzzleRace, 5125, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("1"), new Resources.ContentString(Resources.StringId.RobotHard), new Resources.ContentString("10"), null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, StatType.Null, null, null);
                        }
                    }
                // Three victories over humans with ColumnFlip. This is the human-opponent
                // counterpart of the _98 hard-bot ColumnFlip case.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_34:
                    {
                        if (!isCompleted)
                        {
                            // The reset helper gets AnyHuman victories 3 and ColumnFlip 1.
                            return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_34, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPuzzleRace, 5125, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("3"), new Resources.ContentString(Resources.StringId.PlayerHumanPlural), new Resources.ContentString(Resources.StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
						}
                        else
                        {
                            // Completed copy: Silver06, 5125 and 909.
                            return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_34, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPuzzleRace, 5125, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("3"), new Resources.ContentString(Resources.StringId.PlayerHumanPlural), new Resources.ContentString(Resources.StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, StatType.Null, null, null);
                        }
                    }
                // Three victories over hard bots or harder with RepeatedColorLock. It uses the
                // same modifier as the _40 case, but without rubber banding and against a harder
                // opponent stat.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_43:
                    {
                        if (!isCompleted)
                        {
                            // The reset helper gets HardBotOrHarder victories 3 and
                            // RepeatedColorLock 1. 5150 is the highest fifth argument in this
                            // switch.
                            return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_43, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPuzzleRace, 5150, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("3"), new Resources.ContentString(Resources.StringId.RobotHardPlural), new Resources.ContentString(Resources.StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
						}
                        else
                        {
                            // Completed copy with Silver07, 5150 and 409.
                            return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_43, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPuzzleRace, 5150, Resources.StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("3"), new Resources.ContentString(Resources.StringId.RobotHardPlural), new Resources.ContentString(Resources.StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, StatType.Null, null, null);
                        }
                    }
                // Plural random-modifier handicapping. "6" pairs with
                // ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, and "2" pairs with
                // HandicapLevel2or3.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_13:
                    {
                        if (!isCompleted)
                        {
                            // The victory stat, 6OrMore and HandicapLevel2or3 each have count 1,
                            // followed by the resets stat because the id contains NoResets.
                            return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_13, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPuzzleRace, 5150, Resources.StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("6"), new Resources.ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
						}
                        else
                        {
                            // Completed copy: Silver08, 5150 and 609, with tracking cleared.
                            return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_13, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPuzzleRace, 5150, Resources.StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new Resources.ContentString(Resources.StringId.PuzzleRace), new Resources.ContentString("6"), new Resources.ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, StatType.Null, null, null);
                        }
                    }
            }

            // Reached only for ids with no case above. Callers get null rather than an exception.
            return null;
        }
	}
} // namespace Bellalin.Common.Models.Challenges
