/*
 * Builds a Puzzle Race Challenge object for a given challenge id, in one of two shapes chosen by a
 * completion flag. A single switch holds one case per id. In each case, the uncompleted branch
 * passes display data plus stat tracking, a starting value, a completion test and an enhancer. The
 * completed branch passes the same display data alone. Helpers and shared values such as
 * StartingValueFromStat, TestStat, statsGPuzzleRaceMatchVictories and noEnhancer come from other
 * members of the partial ChallengeFactory class. Ids without a case fall to the default and yield
 * null.
 */
namespace Bellalin.Common.Models.Challenges
{
	using Bellalin.Common.Models.Games.Modes;
	using Bellalin.Common.Models.Players;
	using Bellalin.Common.Models.Resources;
	using Bellalin.Common.Models.Stats;
	using Bellalin.Common.Models.Sessions;

	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Every call returns a newly constructed Challenge; nothing is cached here, so two calls
		/// with the same id build two distinct objects. isCompleted only decides which argument set
		/// is passed to the constructor, not which id is built. The method is private, so it is
		/// reached only from inside ChallengeFactory.
		/// </summary>
		private static Challenge GetPuzzleRace1240To1265Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Every case returns from both of its branches, so no case section can reach its end
			// and fall into the next; C# rejects a section whose end is reachable. A new case
			// needs the same two-return shape.
			switch (challengeId)
			{
				// This is a countdown-timer case with no named modifier. The uncompleted form adds
				// a CountdownTimer enhancer whose last argument, 30, equals the "30" shown in the
				// text. Its test pairs TotalMatchVictoriesPuzzleRace with 1 and the rubber banding
				// streak stat with 1.
				case ChallengeAndMedalId.G2Rb_PuzzleRaceMatchVictoryTimer_2:
				// An uncompleted challenge carries its tracking: statType1, statType3 with its
				// starting value, testMethod3 and enhancer1. C# evaluates arguments in the order
				// written, so StartingValueFromStat and TestStat run on each uncompleted build of
				// this case and not on its completed path.
				if (!isCompleted)
				{
					// Named arguments that follow the positional ones may come in any order. Here
					// enhancer1 sits before statType3, while most later cases put it last, and
					// both forms bind to the same parameters.
					return new Challenge(
						ChallengeAndMedalId.G2Rb_PuzzleRaceMatchVictoryTimer_2,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallPlatinum04,
						ChallengeImage.ForegroundPuzzleRace,
						5725,
						StringId.QuestMultiplayerMatchVictoryTimerRubberBanding,
						new ContentString(StringId.PuzzleRace),
						new ContentString("30"),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: -1,
						statType1: statsGPuzzleRaceMatchVictories,
						enhancer1: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 0, 0, 0, true, PlayerType.None, false, 0, 30),
						statType3: StatType.TotalMatchVictoriesPuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesPuzzleRace),
						testMethod3: TestStat(StatType.TotalMatchVictoriesPuzzleRace, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
						);
				}

				// This completed form has the same id, images, number, text id and content strings
				// as the branch above, but no stats, test or enhancer. Any change to the display
				// arguments must be made in both returns, or an active and a completed copy of
				// this challenge would show different data.
				return new Challenge(
					ChallengeAndMedalId.G2Rb_PuzzleRaceMatchVictoryTimer_2,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallPlatinum04,
					ChallengeImage.ForegroundPuzzleRace,
					5725,
					StringId.QuestMultiplayerMatchVictoryTimerRubberBanding,
					new ContentString(StringId.PuzzleRace),
					new ContentString("30"),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: -1);
				// The text supplies "10" and "2". The test pairs
				// ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers with 1 and
				// ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1, so both numbers in the text
				// appear in stat names rather than as threshold values.
				case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_25:
				// As in each NoResets id in this switch, the test call ends with
				// StatType.PuzzleRaceResetsInSession given on its own, with no count after it,
				// unlike the stat-and-count pairs before it.
				if (!isCompleted)
				{
					// enhancer1 is noEnhancer here; only the timer cases in this switch build a
					// ChallengeGameplayEnhancer of their own.
					return new Challenge(
						ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_25,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallPlatinum05,
						ChallengeImage.ForegroundPuzzleRace,
						5725,
						StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
						new ContentString(StringId.PuzzleRace),
						new ContentString("10"),
						new ContentString("2"),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 1009,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
						testMethod3: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession),
						enhancer1: noEnhancer
						);
				}
				// This completed form keeps both content strings "10" and "2", so the completed
				// text carries the same values as the active one.
				return new Challenge(
					ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_25,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallPlatinum05,
					ChallengeImage.ForegroundPuzzleRace,
					5725,
					StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
					new ContentString(StringId.PuzzleRace),
					new ContentString("10"),
					new ContentString("2"),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 1009);
				// This bot-with-modifier case uses TestStatAndResetStartingValueWhenQueried
				// instead of TestStat. Its first pair is the medium-bot-or-harder streak stat with
				// 3, matching the "3" and RobotMediumPlural in the text. The column flip streak
				// and the rubber banding streak each follow with 1.
				case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_100:
				// In the cases that name an opponent, the first threshold carries the count from
				// the text (3 here). The plain TestStat cases always put 1 after their first stat.
				if (!isCompleted)
				{
					// The fourth content string is a modifier StringId rather than a number, and
					// ConsecutiveMatchPlaysUsingColumnFlip in the test names the same modifier.
					return new Challenge(
						ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_100,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallPlatinum06,
						ChallengeImage.ForegroundPuzzleRace,
						5725,
						StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
						new ContentString(StringId.PuzzleRace),
						new ContentString("3"),
						new ContentString(StringId.RobotMediumPlural),
						new ContentString(StringId.ConfigurationModifierColumnFlip),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 909,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
						testMethod3: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1),
						enhancer1: noEnhancer
						);
				}
				// This completed form keeps the four content strings in the order PuzzleRace,
				// count, opponent, modifier used by the branch above; the positional order decides
				// which slot each value fills.
				return new Challenge(
					ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_100,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallPlatinum06,
					ChallengeImage.ForegroundPuzzleRace,
					5725,
					StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
					new ContentString(StringId.PuzzleRace),
					new ContentString("3"),
					new ContentString(StringId.RobotMediumPlural),
					new ContentString(StringId.ConfigurationModifierColumnFlip),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 909);
				// This is the rubber-banding variant of the random modifier no-resets challenge.
				// The "3" in the text pairs with ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers,
				// then rubber banding follows with 1, then the trailing reset stat.
				case ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_3:
				// The text id carries the RubberBanding suffix and the test adds
				// ConsecutiveMatchPlaysWithRubberBandingEnabled. The non-Rb id _18 further down
				// uses the plain text id and has no such pair.
				if (!isCompleted)
				{
					// Only one number string is passed here, against two in the handicapping
					// cases; the count of ContentString arguments varies between cases along with
					// the text id.
					return new Challenge(
						ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_3,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallPlatinum07,
						ChallengeImage.ForegroundPuzzleRace,
						5725,
						StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding,
						new ContentString(StringId.PuzzleRace),
						new ContentString("3"),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 309,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
						testMethod3: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession),
						enhancer1: noEnhancer
						);
				}
				// This completed form passes the single "3" content string, as the active branch
				// does.
				return new Challenge(
					ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_3,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallPlatinum07,
					ChallengeImage.ForegroundPuzzleRace,
					5725,
					StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding,
					new ContentString(StringId.PuzzleRace),
					new ContentString("3"),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 309);
				// The number 5750 replaces 5725 from this case on, and within each case it is the
				// same in both branches. The "11" pairs with
				// ConsecutiveMatchPlaysUsing11RandomModifiers, a stat name without "OrMore". The
				// _18 case does the same, while the other modifier counts here use OrMore stats.
				case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_28:
				// The "2" content string pairs with ConsecutiveMatchPlaysUsingHandicapLevel2or3,
				// as in the _25 case with the same text id.
				if (!isCompleted)
				{
					// Across the random modifier cases, questTypeSortOrder equals the modifier
					// count times 100 plus 9. For example, 11 modifiers give 1109 here and 10 give
					// 1009 in the _25 case.
					return new Challenge(
						ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_28,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallPlatinum08,
						ChallengeImage.ForegroundPuzzleRace,
						5750,
						StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
						new ContentString(StringId.PuzzleRace),
						new ContentString("11"),
						new ContentString("2"),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 1109,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
						testMethod3: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession),
						enhancer1: noEnhancer
						);
				}
				// This completed form repeats "11" and "2" from the active branch.
				return new Challenge(
					ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_28,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallPlatinum08,
					ChallengeImage.ForegroundPuzzleRace,
					5750,
					StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
					new ContentString(StringId.PuzzleRace),
					new ContentString("11"),
					new ContentString("2"),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 1109);
				// In this human opponent case, PlayerHumanPlural in the text goes with
				// TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace as the tracked stat, with a
				// first threshold of 3 matching the "3". The NoRepeatedColumns3 modifier string is
				// mirrored by ConsecutiveMatchPlaysUsingNoRepeatedColumns3 in the test.
				case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_43:
				// In every case here, statType3, the stat given to StartingValueFromStat and the
				// first stat in testMethod3 are the same StatType. A change to one of the three
				// needs the same change to the other two.
				if (!isCompleted)
				{
					// statType1 is statsGPuzzleRaceMatchVictories in every uncompleted branch of
					// this method; its value is defined elsewhere in ChallengeFactory.
					return new Challenge(
						ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_43,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallPlatinum09,
						ChallengeImage.ForegroundPuzzleRace,
						5750,
						StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
						new ContentString(StringId.PuzzleRace),
						new ContentString("3"),
						new ContentString(StringId.PlayerHumanPlural),
						new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 1109,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
						testMethod3: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1),
						enhancer1: noEnhancer
						);
				}
				// This completed form repeats the 5750 number, the text id and all four content
				// strings in the same order.
				return new Challenge(
					ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_43,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallPlatinum09,
					ChallengeImage.ForegroundPuzzleRace,
					5750,
					StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
					new ContentString(StringId.PuzzleRace),
					new ContentString("3"),
					new ContentString(StringId.PlayerHumanPlural),
					new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 1109);
				// In this named-modifier handicapping case, SecondShotPassThrough appears both in
				// the text and in the ConsecutiveMatchPlaysUsingSecondShotPassThrough stat, and
				// the "3" pairs with ConsecutiveMatchPlaysUsingHandicapLevel3.
				case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_29:
				// The test chains four stats. The consecutive victory stat, the pass-through
				// streak and handicap level 3 each take 1, then the lone reset stat closes the
				// list.
				if (!isCompleted)
				{
					// Here the modifier string comes before the number, whereas the random
					// modifier handicapping cases put the modifier count first. The text id is the
					// non-random UsingModifierHandicappingNoResets one.
					return new Challenge(
						ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_29,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallPlatinum10,
						ChallengeImage.ForegroundPuzzleRace,
						5750,
						StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
						new ContentString(StringId.PuzzleRace),
						new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
						new ContentString("3"),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 1009,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
						testMethod3: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession),
						enhancer1: noEnhancer
						);
				}
				// This completed form keeps the modifier string first and "3" second, matching the
				// active branch.
				return new Challenge(
					ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_29,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallPlatinum10,
					ChallengeImage.ForegroundPuzzleRace,
					5750,
					StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
					new ContentString(StringId.PuzzleRace),
					new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
					new ContentString("3"),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 1009);
				// This random modifier no-resets case has no rubber banding. Its test has the
				// streak stat with 1, the eleven-modifier streak with 1 and the trailing reset
				// stat.
				case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_18:
				// Compared with the Rb variant _3 above, the text id has no RubberBanding suffix
				// and the test has no ConsecutiveMatchPlaysWithRubberBandingEnabled pair.
				if (!isCompleted)
				{
					// The sort value 1109 follows the count-times-100-plus-9 pattern: 11 modifiers
					// give 1109.
					return new Challenge(
						ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_18,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallPlatinum11,
						ChallengeImage.ForegroundPuzzleRace,
						5750,
						StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
						new ContentString(StringId.PuzzleRace),
						new ContentString("11"),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 1109,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
						testMethod3: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1, StatType.PuzzleRaceResetsInSession),
						enhancer1: noEnhancer
						);
				}
				// This completed form passes the single "11" content string.
				return new Challenge(
					ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_18,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallPlatinum11,
					ChallengeImage.ForegroundPuzzleRace,
					5750,
					StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
					new ContentString(StringId.PuzzleRace),
					new ContentString("11"),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 1109);
				// This case has the same shape as the _100 column flip case, but its modifier is
				// SecondShotPassThrough. The test takes the medium-bot-or-harder streak with 3,
				// the pass-through streak with 1 and rubber banding with 1.
				case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_112:
				// The small background moves from the Platinum series to Rainbow01 here, while the
				// big background stays BackgroundBigPlatinum02. The small images step by one in
				// switch order.
				if (!isCompleted)
				{
					// Positional order matters here. The robot StringId is the third content
					// string and the modifier the fourth, so swapping them would put each value in
					// the other's slot.
					return new Challenge(
						ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_112,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallRainbow01,
						ChallengeImage.ForegroundPuzzleRace,
						5750,
						StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
						new ContentString(StringId.PuzzleRace),
						new ContentString("3"),
						new ContentString(StringId.RobotMediumPlural),
						new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 1009,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
						testMethod3: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1),
						enhancer1: noEnhancer
						);
				}
				// This completed form keeps BackgroundSmallRainbow01, so the completed copy uses
				// the same small image.
				return new Challenge(
					ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_112,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallRainbow01,
					ChallengeImage.ForegroundPuzzleRace,
					5750,
					StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
					new ContentString(StringId.PuzzleRace),
					new ContentString("3"),
					new ContentString(StringId.RobotMediumPlural),
					new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 1009);
				// This handicapping case has no NoResets suffix, so its test stops after the
				// handicap pair with no trailing reset stat. The "7" pairs with
				// ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers and the "2" with
				// HandicapLevel2or3.
				case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_16:
				// The number 5775 begins with this case and stays in place through the _57 case.
				if (!isCompleted)
				{
					// The sort value 709 follows the modifier count: 7 × 100 + 9.
					return new Challenge(
						ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_16,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallRainbow02,
						ChallengeImage.ForegroundPuzzleRace,
						5775,
						StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
						new ContentString(StringId.PuzzleRace),
						new ContentString("7"),
						new ContentString("2"),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 709,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
						testMethod3: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1),
						enhancer1: noEnhancer
						);
				}
				// This completed form repeats "7" and "2".
				return new Challenge(
					ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_16,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallRainbow02,
					ChallengeImage.ForegroundPuzzleRace,
					5775,
					StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
					new ContentString(StringId.PuzzleRace),
					new ContentString("7"),
					new ContentString("2"),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 709);
				// In this nightmare bot case without rubber banding, the text id has no
				// RubberBanding suffix. The test holds only the nightmare streak with 3 and the
				// shot blockers streak with 1, and the "3" and RobotNightmarePlural in the text
				// match that stat and threshold.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_10:
				// Each case here that names an opponent, bot or human, calls
				// TestStatAndResetStartingValueWhenQueried, while every other case calls TestStat.
				// Whatever reset it performs happens inside that helper, not in this method.
				if (!isCompleted)
				{
					// Cases that name the same modifier share a sort value. This one has 129, like
					// the _1 timer case with ShotBlockers; the TogglingBlockers cases share 209
					// and the Sprouts cases 509.
					return new Challenge(
						ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_10,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallRainbow03,
						ChallengeImage.ForegroundPuzzleRace,
						5775,
						StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
						new ContentString(StringId.PuzzleRace),
						new ContentString("3"),
						new ContentString(StringId.RobotNightmarePlural),
						new ContentString(StringId.ConfigurationModifierShotBlockers),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 129,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
						testMethod3: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1),
						enhancer1: noEnhancer
						);
				}
				// This completed form keeps the nightmare robot string third and the ShotBlockers
				// modifier string fourth.
				return new Challenge(
					ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_10,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallRainbow03,
					ChallengeImage.ForegroundPuzzleRace,
					5775,
					StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
					new ContentString(StringId.PuzzleRace),
					new ContentString("3"),
					new ContentString(StringId.RobotNightmarePlural),
					new ContentString(StringId.ConfigurationModifierShotBlockers),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 129);
				// This human case uses a random modifier count instead of a named modifier. The
				// "10" in the fourth content string pairs with
				// ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, and the human streak stat
				// takes the threshold 3.
				case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_34:
				// This id has no Rb tag, so there is no rubber banding pair; the _27 case below
				// has both the tag and the pair.
				if (!isCompleted)
				{
					// The sort value 1009 follows the 10-modifier count, the same as the _25
					// handicapping case.
					return new Challenge(
						ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_34,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallRainbow04,
						ChallengeImage.ForegroundPuzzleRace,
						5775,
						StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
						new ContentString(StringId.PuzzleRace),
						new ContentString("3"),
						new ContentString(StringId.PlayerHumanPlural),
						new ContentString("10"),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 1009,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
						testMethod3: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1),
						enhancer1: noEnhancer
						);
				}
				// This completed form repeats "3", the human string and "10" in that order.
				return new Challenge(
					ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_34,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallRainbow04,
					ChallengeImage.ForegroundPuzzleRace,
					5775,
					StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
					new ContentString(StringId.PuzzleRace),
					new ContentString("3"),
					new ContentString(StringId.PlayerHumanPlural),
					new ContentString("10"),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 1009);
				// In this timer case with a named modifier, the enhancer's last argument, 30,
				// matches the "30" in the text. Its fifth argument is 2 here, where the plain
				// timer case _2 uses 0. The test pairs the streak stat, ShotBlockers and rubber
				// banding, each with 1.
				case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_1:
				// The timer enhancers in this switch differ only in three places. The fifth
				// argument is 0, 2, 4 or 1024 by case, the eighth flag is true in the Rb cases and
				// false in the _12 case, and the last value varies. All other arguments are
				// identical.
				if (!isCompleted)
				{
					// The RubberBanding text id goes with the
					// ConsecutiveMatchPlaysWithRubberBandingEnabled entry in the test, as in the
					// other Rb ids here.
					return new Challenge(
						ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_1,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallRainbow05,
						ChallengeImage.ForegroundPuzzleRace,
						5775,
						StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding,
						new ContentString(StringId.PuzzleRace),
						new ContentString("30"),
						new ContentString(StringId.ConfigurationModifierShotBlockers),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 129,
						statType1: statsGPuzzleRaceMatchVictories,
						enhancer1: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 2, 0, 0, true, PlayerType.None, false, 0, 30),
						statType3: StatType.TotalMatchVictoriesConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
						testMethod3: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
						);
				}
				// This completed form keeps the "30" in the text, although the completed object
				// carries no enhancer.
				return new Challenge(
					ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_1,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallRainbow05,
					ChallengeImage.ForegroundPuzzleRace,
					5775,
					StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding,
					new ContentString(StringId.PuzzleRace),
					new ContentString("30"),
					new ContentString(StringId.ConfigurationModifierShotBlockers),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 129);
				// This nightmare bot case names TogglingBlockers in the text and passes a
				// nightmare streak threshold of 3, matching the "3".
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_22:
				// The id has no Rb tag, and likewise there is no rubber banding pair and no
				// RubberBanding suffix on the text id.
				if (!isCompleted)
				{
					// The sort value 209 is the same as in the _3 timer case, which also names
					// TogglingBlockers.
					return new Challenge(
						ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_22,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallRainbow06,
						ChallengeImage.ForegroundPuzzleRace,
						5775,
						StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
						new ContentString(StringId.PuzzleRace),
						new ContentString("3"),
						new ContentString(StringId.RobotNightmarePlural),
						new ContentString(StringId.ConfigurationModifierTogglingBlockers),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 209,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
						testMethod3: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1),
						enhancer1: noEnhancer
						);
				}
				// This completed form keeps the robot string third and the modifier string fourth.
				return new Challenge(
					ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_22,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallRainbow06,
					ChallengeImage.ForegroundPuzzleRace,
					5775,
					StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
					new ContentString(StringId.PuzzleRace),
					new ContentString("3"),
					new ContentString(StringId.RobotNightmarePlural),
					new ContentString(StringId.ConfigurationModifierTogglingBlockers),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 209);
				// In this hard bot case, RobotHardPlural pairs with
				// TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace at 3, then the
				// sprouts streak and rubber banding follow with 1 each. Each robot string in this
				// switch (medium, hard, nightmare) maps to its own tracked stat.
				case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_56:
				// The sort value 509 is shared with the _57 case, which also names Sprouts.
				if (!isCompleted)
				{
					return new Challenge(
						ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_56,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallRainbow07,
						ChallengeImage.ForegroundPuzzleRace,
						5775,
						StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
						new ContentString(StringId.PuzzleRace),
						new ContentString("3"),
						new ContentString(StringId.RobotHardPlural),
						new ContentString(StringId.ConfigurationModifierSprouts),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 509,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
						testMethod3: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1),
						enhancer1: noEnhancer
						);
				}
				// This completed form repeats the hard robot and Sprouts strings.
				return new Challenge(
					ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_56,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallRainbow07,
					ChallengeImage.ForegroundPuzzleRace,
					5775,
					StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
					new ContentString(StringId.PuzzleRace),
					new ContentString("3"),
					new ContentString(StringId.RobotHardPlural),
					new ContentString(StringId.ConfigurationModifierSprouts),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 509);
				// This timer case uses 35. The enhancer's final argument and the "35" content
				// string hold the same number, and the fifth argument is 4 for this modifier.
				case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_3:
				// No opponent is named, so the test goes through TestStat: the consecutive victory
				// stat with 1, then the modifier stat with 1, then rubber banding with 1.
				if (!isCompleted)
				{
					// The enhancer is built with new on each uncompleted call, so no enhancer
					// object is shared between challenges built by this method.
					return new Challenge(
						ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_3,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallRainbow08,
						ChallengeImage.ForegroundPuzzleRace,
						5775,
						StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding,
						new ContentString(StringId.PuzzleRace),
						new ContentString("35"),
						new ContentString(StringId.ConfigurationModifierTogglingBlockers),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 209,
						statType1: statsGPuzzleRaceMatchVictories,
						enhancer1: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 4, 0, 0, true, PlayerType.None, false, 0, 35),
						statType3: StatType.TotalMatchVictoriesConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
						testMethod3: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
						);
				}
				// This completed form keeps "35" in the text.
				return new Challenge(
					ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_3,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallRainbow08,
					ChallengeImage.ForegroundPuzzleRace,
					5775,
					StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding,
					new ContentString(StringId.PuzzleRace),
					new ContentString("35"),
					new ContentString(StringId.ConfigurationModifierTogglingBlockers),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 209);
				// This is the only case here that passes a non-consecutive stat to the
				// reset-on-query helper. TotalMatchVictoriesOverNightmareBotPuzzleRace takes 3 and
				// is followed directly by the lone PuzzleRaceResetsInSession, with no modifier
				// pair.
				case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_11:
				// questTypeSortOrder is -1 here, as in the _2 timer case; these are the two cases
				// with no modifier in their text.
				if (!isCompleted)
				{
					// Only three content strings are passed here: mode, count and robot, with no
					// modifier slot.
					return new Challenge(
						ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_11,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallRainbow09,
						ChallengeImage.ForegroundPuzzleRace,
						5775,
						StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
						new ContentString(StringId.PuzzleRace),
						new ContentString("3"),
						new ContentString(StringId.RobotNightmarePlural),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: -1,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace),
						testMethod3: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, 3, StatType.PuzzleRaceResetsInSession),
						enhancer1: noEnhancer
						);
				}
				// This completed form keeps the -1 sort order.
				return new Challenge(
					ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_11,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallRainbow09,
					ChallengeImage.ForegroundPuzzleRace,
					5775,
					StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
					new ContentString(StringId.PuzzleRace),
					new ContentString("3"),
					new ContentString(StringId.RobotNightmarePlural),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: -1);
				// In this two-win nightmare variant, the "2" in the text matches the threshold 2
				// on the nightmare streak stat, and Sprouts is tracked at 1. By comparison, the
				// _10 case shows "3" and passes 3.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_57:
				// This case shares sort value 509 and the Sprouts modifier with the hard-bot _56
				// case, but has no rubber banding pair.
				if (!isCompleted)
				{
					// The number here is still 5775; the next case moves to 5800.
					return new Challenge(
						ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_57,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallRainbow10,
						ChallengeImage.ForegroundPuzzleRace,
						5775,
						StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
						new ContentString(StringId.PuzzleRace),
						new ContentString("2"),
						new ContentString(StringId.RobotNightmarePlural),
						new ContentString(StringId.ConfigurationModifierSprouts),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 509,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
						testMethod3: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingSprouts, 1),
						enhancer1: noEnhancer
						);
				}
				// This completed form keeps "2" and the nightmare and Sprouts strings.
				return new Challenge(
					ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_57,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallRainbow10,
					ChallengeImage.ForegroundPuzzleRace,
					5775,
					StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
					new ContentString(StringId.PuzzleRace),
					new ContentString("2"),
					new ContentString(StringId.RobotNightmarePlural),
					new ContentString(StringId.ConfigurationModifierSprouts),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 509);
				// In this human random-modifier case with rubber banding, the "8" pairs with
				// ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers and the human streak threshold
				// is 3. Rubber banding adds a pair with 1.
				case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_27:
				// The number 5800 begins with this case and holds to the end of the switch.
				if (!isCompleted)
				{
					// The sort value 809 follows the modifier count 8.
					return new Challenge(
						ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_27,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallRainbow11,
						ChallengeImage.ForegroundPuzzleRace,
						5800,
						StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
						new ContentString(StringId.PuzzleRace),
						new ContentString("3"),
						new ContentString(StringId.PlayerHumanPlural),
						new ContentString("8"),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 809,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
						testMethod3: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1),
						enhancer1: noEnhancer
						);
				}
				// This completed form repeats the "8" content string.
				return new Challenge(
					ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_27,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallRainbow11,
					ChallengeImage.ForegroundPuzzleRace,
					5800,
					StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
					new ContentString(StringId.PuzzleRace),
					new ContentString("3"),
					new ContentString(StringId.PlayerHumanPlural),
					new ContentString("8"),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 809);
				// From here on, the big background is BackgroundBigRainbow01 and the small one is
				// from the Copper series. The "4" pairs with
				// ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers and the "3" with
				// HandicapLevel3, followed by the trailing reset stat.
				case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_8:
				// The _25 and _28 cases show "2" and track HandicapLevel2or3; here a handicap text
				// of "3" goes with the HandicapLevel3 stat instead.
				if (!isCompleted)
				{
					// The sort value 409 follows the modifier count 4.
					return new Challenge(
						ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_8,
						ChallengeImage.BackgroundBigRainbow01,
						ChallengeImage.BackgroundSmallCopper01,
						ChallengeImage.ForegroundPuzzleRace,
						5800,
						StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
						new ContentString(StringId.PuzzleRace),
						new ContentString("4"),
						new ContentString("3"),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 409,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
						testMethod3: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession),
						enhancer1: noEnhancer
						);
				}
				// This completed form repeats "4" and "3".
				return new Challenge(
					ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_8,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallCopper01,
					ChallengeImage.ForegroundPuzzleRace,
					5800,
					StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
					new ContentString(StringId.PuzzleRace),
					new ContentString("4"),
					new ContentString("3"),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 409);
				// The text shows "2" nightmare bots and "8" modifiers. The test uses the
				// reset-on-query helper with a threshold of 2 on the nightmare streak stat, as the
				// other bot cases do.
				case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_26:
				// The test carries a rubber banding pair, in line with the Rb tag in the id, and
				// the sort value 809 follows the modifier count 8.
				if (!isCompleted)
				{
					// The fourth content string here is a number, "8", rather than a modifier
					// StringId, in line with the RandomModifier text id.
					return new Challenge(
						ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_26,
						ChallengeImage.BackgroundBigRainbow01,
						ChallengeImage.BackgroundSmallCopper02,
						ChallengeImage.ForegroundPuzzleRace,
						5800,
						StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
						new ContentString(StringId.PuzzleRace),
						new ContentString("2"),
						new ContentString(StringId.RobotNightmarePlural),
						new ContentString("8"),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 809,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
						testMethod3: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1),
						enhancer1: noEnhancer
						);
				}
				// This completed form keeps "2", the nightmare robot string and "8" in the same
				// order.
				return new Challenge(
					ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_26,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallCopper02,
					ChallengeImage.ForegroundPuzzleRace,
					5800,
					StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
					new ContentString(StringId.PuzzleRace),
					new ContentString("2"),
					new ContentString(StringId.RobotNightmarePlural),
					new ContentString("8"),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 809);
				// This hard bot case with StaggeredBlockLock passes the hard-or-harder streak at
				// 3, the staggered block lock streak with 1 and rubber banding with 1.
				case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_68:
				// The sort value 609 appears only in this case, the one that names
				// StaggeredBlockLock.
				if (!isCompleted)
				{
					return new Challenge(
						ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_68,
						ChallengeImage.BackgroundBigRainbow01,
						ChallengeImage.BackgroundSmallCopper03,
						ChallengeImage.ForegroundPuzzleRace,
						5800,
						StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
						new ContentString(StringId.PuzzleRace),
						new ContentString("3"),
						new ContentString(StringId.RobotHardPlural),
						new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 609,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
						testMethod3: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1),
						enhancer1: noEnhancer
						);
				}
				// This completed form repeats the hard robot and StaggeredBlockLock strings.
				return new Challenge(
					ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_68,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallCopper03,
					ChallengeImage.ForegroundPuzzleRace,
					5800,
					StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
					new ContentString(StringId.PuzzleRace),
					new ContentString("3"),
					new ContentString(StringId.RobotHardPlural),
					new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 609);
				// The "2" pairs with ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers and the "3"
				// with HandicapLevel3. The text has no NoResets suffix, so the test ends without a
				// reset stat.
				case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_2:
				// The sort value 209 follows the modifier count 2 and is the same value the
				// TogglingBlockers cases use.
				if (!isCompleted)
				{
					return new Challenge(
						ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_2,
						ChallengeImage.BackgroundBigRainbow01,
						ChallengeImage.BackgroundSmallCopper04,
						ChallengeImage.ForegroundPuzzleRace,
						5800,
						StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
						new ContentString(StringId.PuzzleRace),
						new ContentString("2"),
						new ContentString("3"),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 209,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
						testMethod3: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1),
						enhancer1: noEnhancer
						);
				}
				// This completed form repeats "2" and "3".
				return new Challenge(
					ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_2,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallCopper04,
					ChallengeImage.ForegroundPuzzleRace,
					5800,
					StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
					new ContentString(StringId.PuzzleRace),
					new ContentString("2"),
					new ContentString("3"),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 209);
				// This Rb no-resets case uses "4". Its test takes the streak with 1, 4-or-more
				// modifiers with 1, rubber banding with 1 and the trailing reset stat. It differs
				// from the _3 case only in the count, the images, the number and the sort order.
				case ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_5:
				if (!isCompleted)
				{
					return new Challenge(
						ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_5,
						ChallengeImage.BackgroundBigRainbow01,
						ChallengeImage.BackgroundSmallCopper05,
						ChallengeImage.ForegroundPuzzleRace,
						5800,
						StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding,
						new ContentString(StringId.PuzzleRace),
						new ContentString("4"),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 409,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
						testMethod3: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession),
						enhancer1: noEnhancer
						);
				}
				// This completed form passes the single "4" content string.
				return new Challenge(
					ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_5,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallCopper05,
					ChallengeImage.ForegroundPuzzleRace,
					5800,
					StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding,
					new ContentString(StringId.PuzzleRace),
					new ContentString("4"),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 409);
				// Both content strings are "3", but the stats show the first is the modifier
				// count, paired with the 3-or-more modifier streak. The second is the handicap,
				// paired with HandicapLevel3.
				case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_5:
				if (!isCompleted)
				{
					// The sort value 309 follows the modifier count 3.
					return new Challenge(
						ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_5,
						ChallengeImage.BackgroundBigRainbow01,
						ChallengeImage.BackgroundSmallCopper06,
						ChallengeImage.ForegroundPuzzleRace,
						5800,
						StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
						new ContentString(StringId.PuzzleRace),
						new ContentString("3"),
						new ContentString("3"),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 309,
						statType1: statsGPuzzleRaceMatchVictories,
						statType3: StatType.TotalMatchVictoriesConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
						testMethod3: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1),
						enhancer1: noEnhancer
						);
				}
				// This completed form repeats both "3" strings.
				return new Challenge(
					ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_5,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallCopper06,
					ChallengeImage.ForegroundPuzzleRace,
					5800,
					StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
					new ContentString(StringId.PuzzleRace),
					new ContentString("3"),
					new ContentString("3"),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 309);
				// This is the one timer case without an Rb tag. The text id has no RubberBanding
				// suffix, the enhancer's eighth argument is false and the test has no rubber
				// banding pair. The enhancer's last argument, 40, matches the "40" content string.
				case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_12:
				// The fifth enhancer argument is 1024 here, alongside RowShift. The sort value 709
				// appears only in this case among the named modifiers.
				if (!isCompleted)
				{
					return new Challenge(
						ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_12,
						ChallengeImage.BackgroundBigRainbow01,
						ChallengeImage.BackgroundSmallCopper07,
						ChallengeImage.ForegroundPuzzleRace,
						5800,
						StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
						new ContentString(StringId.PuzzleRace),
						new ContentString("40"),
						new ContentString(StringId.ConfigurationModifierRowShift),
						bucketId: ChallengeBucketId.PuzzleRaceBucket,
						questTypeSortOrder: 709,
						statType1: statsGPuzzleRaceMatchVictories,
						enhancer1: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 1024, 0, 0, false, PlayerType.None, false, 0, 40),
						statType3: StatType.TotalMatchVictoriesConsecutivePuzzleRace,
						startingValue3: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
						testMethod3: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1)
						);
				}
				// This completed form keeps "40" and the RowShift string.
				return new Challenge(
					ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_12,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallCopper07,
					ChallengeImage.ForegroundPuzzleRace,
					5800,
					StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
					new ContentString(StringId.PuzzleRace),
					new ContentString("40"),
					new ContentString(StringId.ConfigurationModifierRowShift),
					bucketId: ChallengeBucketId.PuzzleRaceBucket,
					questTypeSortOrder: 709);
				// Any id without a case returns null whatever isCompleted holds, so callers must
				// check the result for null before using it.
				default: return null;
			}
		}
	}
}
