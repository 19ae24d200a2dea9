/*
 * Builds the puzzle-race Challenge objects for one range of ChallengeAndMedalId values, as one
 * part of the partial ChallengeFactory class. The single method switches on the id and returns a
 * new Challenge whose images, text id, text arguments, bucket and integer values are fixed for
 * that id. The isCompleted flag picks one of two forms. The open form carries a stat type, a
 * starting value from StartingValueFromStat and a test built by TestStat or
 * TestStatAndResetStartingValueWhenQueried. The completed form passes null and StatType.Null in
 * those slots. Ids with no case here get null from the default branch, so callers must check the
 * result.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
        /// <summary>
        /// Builds a fresh Challenge on every call and caches nothing, so two calls with the same id
        /// give two distinct objects. Each open-form call runs StartingValueFromStat again. Every
        /// constructor call here takes eighteen arguments. The first thirteen describe the
        /// challenge: id, three images, an integer, the text id, four text arguments, a slot that
        /// is null in every case, the bucket and a second integer. The last five carry the tracking
        /// data.
        /// </summary>
        private static Challenge GetPuzzleRace1140To1165Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case block returns on both of its branches, which is why these braced cases
            // need no break. C# rejects a case that can fall through, so a new branch that neither
            // returns nor throws will not compile.
            switch (challengeId)
            {
				   // Open form: the test follows the consecutive medium-bot-or-harder victory stat
				   // with threshold 3, plus the Sprouts and rubber-banding play stats at 1 each.
				   // The text argument "3" shows the same count as that threshold.
				   case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_52:
                   {
						// isCompleted == false means the same as !isCompleted. Only this branch
						// builds stat tracking, so a completed challenge never calls
						// StartingValueFromStat or a test builder.
						if(isCompleted == false)
						{
							// The same stat is passed three times: as the tracked type, to
							// StartingValueFromStat and as the first stat of the test. C#
							// evaluates arguments left to right, so the starting value is fetched
							// before the test call runs. Change all three together or they will
							// disagree.
							return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_52, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3,
								StatType.ConsecutiveMatchPlaysUsingSprouts, 1,
								StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
						}
						else
						{
							// Completed form: the first thirteen arguments repeat the open form
							// exactly, and the last five become null, null, StatType.Null, null,
							// null. An edit to the images, text or integers must be made in both
							// branches, or the challenge will look different once completed.
							return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_52, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.PuzzleRaceBucket, 509,null, null, StatType.Null, null, null);
						}
                   }
				   // Uses TestStat rather than the reset-on-query variant. It requires threshold 1
				   // on the consecutive victory stat plus two play stats at 1: 8-or-more random
				   // modifiers and handicap level 1, 2 or 3. The text "8" matches the modifier
				   // count in that stat name, not the victory threshold.
				   case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_18:
                   {
						if(isCompleted == false)
						{
							// Only two text arguments follow the text id here; the third and
							// fourth text slots are null, as in the other single-victory
							// random-modifier cases.
							return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_18, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 5275, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("8"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
						}
						else
						{
							// Keeps BackgroundSmallRainbow01, 5275 and 809 from the open form, so
							// only the tracking slots change on completion.
							return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_18, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 5275, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("8"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 809,null, null, StatType.Null, null, null);
						}
                   }
				   // Same shape as the Sprouts case with suffix 52. Here the modifier text and its
				   // play stat are StaggeredBlockLock, and the second integer is 609 rather than
				   // 509.
				   case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_64:
                   {
						if(isCompleted == false)
						{
							// Threshold 3 on the medium-bot-or-harder consecutive stat again
							// matches the text "3", and the RobotMediumPlural text names the
							// opponent that stat counts.
							return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_64, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3,
								StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1,
								StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
						}
						else
						{
							// Completed copy of the StaggeredBlockLock case; the Rainbow03 image
							// and 609 value must stay in step with the open branch above.
							return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_64, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609,null, null, StatType.Null, null, null);
						}
                   }
				   // The test takes three stat/threshold pairs and then PuzzleRaceResetsInSession
				   // with no threshold after it. That trailing stat appears only in the cases
				   // whose text id contains NoResets.
				   case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_25:
                   {
						if(isCompleted == false)
						{
							// Text arguments are the mode, the ColumnFlip modifier name and "2".
							// The "2" sits where the handicap play stat is HandicapLevel2or3, and
							// the first integer rises to 5300.
							return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_25, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 5300, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1,
								StatType.PuzzleRaceResetsInSession));
						}
						else
						{
							// Completed copy keeps both text arguments, the ColumnFlip name and
							// "2", so the finished challenge shows the same text as the open one.
							return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_25, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 5300, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 909,null, null, StatType.Null, null, null);
						}
                   }
				   // Unlike the cases with suffixes 52 and 64, this one has no rubber-banding play
				   // stat in its test and no RubberBanding in its text id. It requires only
				   // ColumnFlip at 1 beside the victory threshold of 3.
				   case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_99:
                   {
						if(isCompleted == false)
						{
							// TestStatAndResetStartingValueWhenQueried here gets one
							// stat/threshold pair after the main stat, a shorter form than the
							// rubber-banding cases that pass two.
							return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_99, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3,
								StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_99, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909,null, null, StatType.Null, null, null);
						}
                   }
				   // Human-opponent case: the tracked stat counts consecutive victories over any
				   // human with threshold 2, shown as text "2". The fourth text "10" matches the
				   // 10-or-more random modifier play stat.
				   case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_33:
                   {
						if(isCompleted == false)
						{
							// The bucket stays PuzzleRaceBucket while the second integer rises to
							// 1009; these literals have no shared source, so each case holds its
							// own.
							return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_33, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("10"), null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2,
								StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_33, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("10"), null, ChallengeBucketId.PuzzleRaceBucket, 1009,null, null, StatType.Null, null, null);
						}
                   }
				   // Same pattern as the ColumnFlip bot case with suffix 99, with
				   // SecondShotPassThrough in place of ColumnFlip and the Rainbow07 image and 1009
				   // value.
				   case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_111:
                   {
						if(isCompleted == false)
						{
							// The modifier text and its play stat both name SecondShotPassThrough;
							// a change to one should go with the other so the shown text and the
							// test agree.
							return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_111, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3,
								StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_111, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009,null, null, StatType.Null, null, null);
						}
                   }
				   // One step up from the handicapping case with suffix 18: 9-or-more random
				   // modifiers, text "9", and 909 in place of 809, with the same handicap level 1,
				   // 2 or 3 pair.
				   case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_21:
                   {
						if(isCompleted == false)
						{
							// Like its lower step, this TestStat call has threshold 1 on the
							// victory stat, so the modifier and handicap stats carry the whole
							// condition.
							return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_21, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace, 5300, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("9"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_21, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace, 5300, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("9"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 909,null, null, StatType.Null, null, null);
						}
                   }
				   // Next step of the human random-modifier series after suffix 33, with text "11"
				   // and 1109. Its play stat is named 11RandomModifiers, without the OrMore found
				   // in the lower steps.
				   case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_37:
                   {
						if(isCompleted == false)
						{
							// Threshold 2 on the any-human consecutive stat again matches the text
							// "2"; only the modifier count and images differ from the suffix 33
							// case.
							return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_37, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("11"), null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2,
								StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_37, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("11"), null, ChallengeBucketId.PuzzleRaceBucket, 1109,null, null, StatType.Null, null, null);
						}
                   }
				   // No handicap pair here. TestStat gets the victory stat at 1, the 7-or-more
				   // modifier stat at 1 and the trailing PuzzleRaceResetsInSession, which fits the
				   // NoResets text id.
				   case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_10:
                   {
						if(isCompleted == false)
						{
							// The first integer steps to 5325 from this case on, until the next
							// increase further down.
							return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_10, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace, 5325, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString("7"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1,
								StatType.PuzzleRaceResetsInSession));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_10, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace, 5325, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString("7"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 709,null, null, StatType.Null, null, null);
						}
                   }
				   // Single win over a nightmare bot. The text "1" equals the TestStat threshold
				   // on the consecutive nightmare-bot victory stat, and "7" matches the 7-or-more
				   // modifier play stat.
				   case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_25:
                   {
						if(isCompleted == false)
						{
							// RobotNightmare is the singular string, in line with the threshold of
							// 1; the two-win nightmare cases below use RobotNightmarePlural.
							return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_25, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 5325, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString("7"), null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_25, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 5325, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString("7"), null, ChallengeBucketId.PuzzleRaceBucket, 709,null, null, StatType.Null, null, null);
						}
                   }
				   // From this case on, the big background is BackgroundBigPlatinum01 with Copper
				   // and then Silver small images. The test shape matches the ColumnFlip no-resets
				   // case with suffix 25, using SecondShotPassThrough.
				   case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_28:
                   {
						if(isCompleted == false)
						{
							// Three pairs and the trailing resets stat: victory at 1,
							// SecondShotPassThrough at 1, handicap level 2 or 3 at 1, then
							// PuzzleRaceResetsInSession.
							return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_28, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPuzzleRace, 5325, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1,
								StatType.PuzzleRaceResetsInSession));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_28, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPuzzleRace, 5325, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1009,null, null, StatType.Null, null, null);
						}
                   }
				   // Random-modifier version of the handicapping no-resets pattern. Both later
				   // text arguments are plain numbers: "7" for the modifier count and "2" for the
				   // handicap level.
				   case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_16:
                   {
						if(isCompleted == false)
						{
							// The modifier play stat is the same 7-or-more stat used by the two
							// cases above, so these three ids differ only in their other
							// conditions and visuals.
							return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_16, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPuzzleRace, 5325, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("7"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1,
								StatType.PuzzleRaceResetsInSession));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_16, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPuzzleRace, 5325, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("7"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 709,null, null, StatType.Null, null, null);
						}
                   }
				   // Only one text argument follows the mode, the NoRepeatedColumns3 name. Its
				   // play stat and the level 1, 2 or 3 handicap stat are both required at 1.
				   case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_30:
                   {
						if(isCompleted == false)
						{
							// The text id is the Singular handicapping form, matching the single
							// victory the threshold of 1 asks for.
							return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_30, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPuzzleRace, 5325, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_30, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPuzzleRace, 5325, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1109,null, null, StatType.Null, null, null);
						}
                   }
				   // Hard-bot case: the stat name covers hard bots or harder, the threshold is 1
				   // with text "1", and TestStat gets only the NoRepeatedColumns3 play stat. The
				   // first integer becomes 5350.
				   case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_122:
                   {
						if(isCompleted == false)
						{
							// The any-difficulty tracked stat here is the hard-or-harder one, not
							// the medium-or-harder stat the earlier bot cases use.
							return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_122, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPuzzleRace, 5350, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_122, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPuzzleRace, 5350, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109,null, null, StatType.Null, null, null);
						}
                   }
				   // Plain victories with no modifier. The reset-on-query test gets only the
				   // non-consecutive nightmare-bot victory stat with threshold 2 and no extra
				   // pairs. The second integer is -1, where most cases here pass a positive value.
				   case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_10:
                   {
						if(isCompleted == false)
						{
							// With one stat and one threshold, this is the shortest call to
							// TestStatAndResetStartingValueWhenQueried in this method.
							return new Challenge(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_10, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 5350, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, 2));
						}
						else
						{
							// The completed form keeps the -1 as well; only the tracking slots are
							// cleared.
							return new Challenge(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_10, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 5350, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1,null, null, StatType.Null, null, null);
						}
                   }
				   // Human rubber-banding series, step one: threshold 3 matches the first text
				   // "3", and the last text "2" matches the 2-or-more random modifier play stat.
				   // The second integer is 209.
				   case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_3:
                   {
						if(isCompleted == false)
						{
							// This text id includes RubberBanding, and the test requires the
							// rubber-banding play stat at 1 beside the modifier stat.
							return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_3, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 5375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
								StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1,
								StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_3, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 5375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, 209,null, null, StatType.Null, null, null);
						}
                   }
				   // Step two of the same series: text "3" for the modifier count, the 3-or-more
				   // modifier stat and 309, with the Copper07 image.
				   case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_7:
                   {
						if(isCompleted == false)
						{
							// The threshold and the first text stay at 3 across this series; only
							// the modifier count, image and second integer change from step to
							// step.
							return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_7, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 5375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
								StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1,
								StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_7, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 5375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, 309,null, null, StatType.Null, null, null);
						}
                   }
				   // Fixed-modifier human case with NoRepeatedColumns3. The threshold of 3 matches
				   // the text "3", and there is no rubber-banding pair, unlike the RmRb cases on
				   // either side.
				   case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_42:
                   {
						if(isCompleted == false)
						{
							// This case passes 5350 as its first integer, and its text id is the
							// plain UsingModifier form without RubberBanding.
							return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_42, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace, 5350, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
								StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_42, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace, 5350, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109,null, null, StatType.Null, null, null);
						}
                   }
				   // Step four of the human rubber-banding series: text "4", the 4-or-more
				   // modifier stat and 409.
				   case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_11:
                   {
						if(isCompleted == false)
						{
							// Same three-part test as steps one and two: any-human consecutive
							// stat at 3, the modifier stat at 1 and rubber banding at 1.
							return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_11, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace, 5375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("4"), null, ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
								StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1,
								StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_11, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace, 5375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("4"), null, ChallengeBucketId.PuzzleRaceBucket, 409,null, null, StatType.Null, null, null);
						}
                   }
				   // This case uses the reset-on-query test with threshold 2 on the nightmare-bot
				   // stat, matching its first text argument "2", as the other bot cases do.
				   case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_22:
                   {
						// The text "4" matches the 4-or-more modifier play stat, and the
						// rubber-banding play stat is required at 1 as a third condition.
						if(isCompleted == false)
						{
							return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_22, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPuzzleRace, 5375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("4"), null, ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2,
								StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1,
								StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
						}
						else
						{
							// The completed copy keeps RobotNightmarePlural and the "2" and "4"
							// texts, so the finished challenge shows the same counts as the open
							// one.
							return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_22, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPuzzleRace, 5375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("4"), null, ChallengeBucketId.PuzzleRaceBucket, 409,null, null, StatType.Null, null, null);
						}
                   }
				   // The handicap stat here is HandicapLevel3 alone, and the text "3" fills the
				   // handicap slot. The ColumnFlip and SecondShotPassThrough versions pass "2"
				   // with HandicapLevel2or3 there. The first integer rises to 5400.
				   case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_20:
                   {
						if(isCompleted == false)
						{
							// RowShift appears both as the modifier text and as the play stat,
							// with the trailing PuzzleRaceResetsInSession closing the test
							// arguments.
							return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_20, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace, 5400, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsingRowShift, 1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1,
								StatType.PuzzleRaceResetsInSession));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_20, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace, 5400, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 709,null, null, StatType.Null, null, null);
						}
                   }
				   // Tracks the non-consecutive any-human victory stat with the reset-on-query
				   // test at threshold 3, plus rubber banding at 1 and the trailing resets stat.
				   // Like the G00 bot case, it passes -1 as the second integer.
				   case ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_2:
                   {
						if(isCompleted == false)
						{
							// Only three text arguments are set, the mode, "3" and the human
							// plural; the fourth text slot is null because no modifier is named.
							return new Challenge(ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPuzzleRace, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 3,
								StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1,
								StatType.PuzzleRaceResetsInSession));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPuzzleRace, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1,null, null, StatType.Null, null, null);
						}
                   }
				   // Human random-modifier case at threshold 3, with text "6" matching the
				   // 6-or-more modifier stat and 609 as the second integer.
				   case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_18:
                   {
						if(isCompleted == false)
						{
							// Unlike the _33 and _37 human cases, the threshold here is 3, not 2,
							// and the text "3" changes with it.
							return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_18, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPuzzleRace, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("6"), null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
								StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_18, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPuzzleRace, 5400, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("6"), null, ChallengeBucketId.PuzzleRaceBucket, 609,null, null, StatType.Null, null, null);
						}
                   }
				   // Fixed-modifier no-resets case: TestStat with ColumnFlip at 1 and the trailing
				   // resets stat, and no handicap pair.
				   case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_16:
                   {
						if(isCompleted == false)
						{
							// With no handicap pair, the text after the modifier name is null;
							// only the mode and the ColumnFlip name are shown.
							return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_16, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPuzzleRace, 5400, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1,
								StatType.PuzzleRaceResetsInSession));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_16, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPuzzleRace, 5400, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 909,null, null, StatType.Null, null, null);
						}
                   }
				   // Same as the ColumnFlip no-resets case above, with SecondShotPassThrough, the
				   // Silver04 image and 1009.
				   case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_18:
                   {
						if(isCompleted == false)
						{
							// The open form here has the same argument shape as the case above, so
							// a change to how no-resets cases are tracked applies to both.
							return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_18, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPuzzleRace, 5400, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1,
								StatType.PuzzleRaceResetsInSession));
						}
						else
						{
							return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_18, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPuzzleRace, 5400, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1009,null, null, StatType.Null, null, null);
						}
                   }
				   // Any id with no case above reaches this branch, whatever the value of
				   // isCompleted.
				   default:
				// Returns null rather than throwing, so a caller that dereferences the result
				// without checking will fail on an unlisted id.
				return null;
            }
        }
	}
}
