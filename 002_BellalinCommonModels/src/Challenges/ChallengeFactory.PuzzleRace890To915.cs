/*
 * Maps a fixed set of Puzzle Race challenge ids to newly built Challenge objects and returns null
 * for any other id. The one method switches on the id, and for each listed case the isCompleted
 * flag picks one of two constructor calls. Both calls share the display data: the images, a fifth
 * integer argument, a message template with its ContentString arguments, the bucket and the
 * integer after it. Only the not-completed call adds the tracking inputs: the stats source, an
 * enhancer, the stat to watch, its starting value and a test built by TestStat or
 * TestStatAndResetStartingValueWhenQueried. Nothing is kept between calls, and each call
 * constructs fresh objects.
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
		/// Returns a Challenge only for the ids in the case labels below. Any other id reaches
		/// default and yields null, so callers must handle null. For a listed id, isCompleted true
		/// gives a Challenge whose last five constructor arguments are null, null, StatType.Null,
		/// null, null. False gives the same first thirteen arguments followed by the tracking
		/// inputs. Every case here passes null as the eleventh argument and BackgroundBigCopper02
		/// as the second.
		/// </summary>
		private static Challenge GetPuzzleRace890To915Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// All cases follow one pattern, so adding or editing one means changing both
			// constructor calls in the same way. Every case uses ForegroundPuzzleRace,
			// ChallengeBucketId.PuzzleRaceBucket, statsGPuzzleRaceMatchVictories and new
			// ContentString(StringId.PuzzleRace) as the first text argument. The small background
			// runs Copper09, Copper10, Copper11, then Silver01 to Silver11, Gold01 to Gold11, and
			// ends at Platinum01. The fifth argument never decreases in source order, from 3125 up
			// to 3650. C# rejects duplicate case labels, so case order does not change which
			// Challenge is returned.
			switch (challengeId)
			{
				// The text count "6" matches
				// StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers in the test below.
				// Editing the number in only one place would make the shown text and the tested
				// stat disagree. This template takes only the mode and that count, so text slots
				// three to five are null. In every random-modifier case here, count N goes with
				// N09 after the bucket (6 gives 609).
				case ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_4:
					// A conditional expression evaluates only the chosen branch, so
					// StartingValueFromStat and TestStat run only when isCompleted is false. In
					// that branch, TotalMatchVictoriesConsecutivePuzzleRace appears three times:
					// as the watched stat, as the StartingValueFromStat argument and as the first
					// TestStat argument. Every case in this method names one stat in all three
					// places, so change them together.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_4,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallCopper09,
									ChallengeImage.ForegroundPuzzleRace,
									3125,
									StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("6"),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									609,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_4,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallCopper09,
									ChallengeImage.ForegroundPuzzleRace,
									3125,
									StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("6"),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									609,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace,
										1,
										StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers,
										1));

				// For a single named modifier, the second text argument is a StringId (ColumnFlip)
				// instead of a count. The test pairs it with
				// StatType.ConsecutiveMatchPlaysUsingColumnFlip. The integer after the bucket is
				// 909, and no other case here uses that value or that modifier.
				case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_8:
					// This case has the same shape as the one above: target 1 on the consecutive
					// Puzzle Race victory stat, plus the modifier stat at 1. It goes through
					// TestStat because its target is 1, as do all target-1 cases in this method.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_8,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallCopper10,
									ChallengeImage.ForegroundPuzzleRace,
									3150,
									StringId.QuestMultiplayerMatchVictoryUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString(StringId.ConfigurationModifierColumnFlip),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									909,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_8,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallCopper10,
									ChallengeImage.ForegroundPuzzleRace,
									3150,
									StringId.QuestMultiplayerMatchVictoryUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString(StringId.ConfigurationModifierColumnFlip),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									909,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace,
										1,
										StatType.ConsecutiveMatchPlaysUsingColumnFlip,
										1));

				// This is the random-modifier layout of the _4 case with the count raised to "7".
				// The count matches StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers in
				// the test, and the N09 value is 709. The RowShift case further down shares 709.
				case ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_5:
					// The tracking inputs are identical to the _4 case except for the modifier
					// stat. That includes the same watched stat, the same starting-value call and
					// target 1 through TestStat.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_5,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallCopper11,
									ChallengeImage.ForegroundPuzzleRace,
									3175,
									StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("7"),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									709,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_5,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallCopper11,
									ChallengeImage.ForegroundPuzzleRace,
									3175,
									StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("7"),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									709,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace,
										1,
										StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers,
										1));

				// The modifier text is the StringId for SecondShotPassThrough. Its integer after
				// the bucket is 1009, the largest such value in this method. The test's second
				// stat is ConsecutiveMatchPlaysUsingSecondShotPassThrough.
				case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_9:
					// The not-completed branch watches the consecutive Puzzle Race victory stat
					// with target 1 and the SecondShotPassThrough stat at 1. Both branches keep
					// the same fifth argument, 3200, which the next case also uses.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_9,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver01,
									ChallengeImage.ForegroundPuzzleRace,
									3200,
									StringId.QuestMultiplayerMatchVictoryUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString(
										StringId.ConfigurationModifierSecondShotPassThrough),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									1009,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_9,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver01,
									ChallengeImage.ForegroundPuzzleRace,
									3200,
									StringId.QuestMultiplayerMatchVictoryUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString(
										StringId.ConfigurationModifierSecondShotPassThrough),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									1009,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace,
										1,
										StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
										1));

				// The over-opponent template takes four text arguments: the mode, a count "1", the
				// opponent RobotHard and the modifier ShotBlockers. In every case here, the count
				// "1" goes with a singular opponent id and "2" or "3" with a plural one. RobotHard
				// text goes with the OverHardBotOrHarder stat, and ShotBlockers with 129, as in
				// the G53 _0 case.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_2:
					// The watched stat is
					// TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace with target 1.
					// ConsecutiveMatchPlaysUsingShotBlockers at 1 is the extra test pair. The G53
					// _0 case tests the same ShotBlockers stat against a different watched stat.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_2,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver02,
									ChallengeImage.ForegroundPuzzleRace,
									3200,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.RobotHard),
									new ContentString(StringId.ConfigurationModifierShotBlockers),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									129,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_2,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver02,
									ChallengeImage.ForegroundPuzzleRace,
									3200,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.RobotHard),
									new ContentString(StringId.ConfigurationModifierShotBlockers),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									129,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
										1,
										StatType.ConsecutiveMatchPlaysUsingShotBlockers,
										1));

				// This is the only case whose enhancer is built inline: a CountdownTimer for
				// ModeType.PuzzleRace. The text "45" and the enhancer's last argument, 45, carry
				// the same number, so changing one without the other makes the shown text disagree
				// with the enhancer. The integer after the bucket is -1, as in every case here
				// whose text names no modifier or random count.
				case ChallengeAndMedalId.G2_PuzzleRaceMatchVictoryTimer_1:
					// Each not-completed call builds a new ChallengeGameplayEnhancer, while every
					// other case passes noEnhancer. The watched stat is the non-consecutive
					// TotalMatchVictoriesPuzzleRace. TestStat gets only the stat and target 1,
					// with no extra stat pairs.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G2_PuzzleRaceMatchVictoryTimer_1,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver03,
									ChallengeImage.ForegroundPuzzleRace,
									3225,
									StringId.QuestMultiplayerMatchVictoryTimer,
									new ContentString(StringId.PuzzleRace),
									new ContentString("45"),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									-1,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G2_PuzzleRaceMatchVictoryTimer_1,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver03,
									ChallengeImage.ForegroundPuzzleRace,
									3225,
									StringId.QuestMultiplayerMatchVictoryTimer,
									new ContentString(StringId.PuzzleRace),
									new ContentString("45"),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									-1,
									statsGPuzzleRaceMatchVictories,
									new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.PuzzleRace,
										-1,
										true,
										0,
										0,
										0,
										false,
										PlayerType.None,
										false,
										0,
										45),
									StatType.TotalMatchVictoriesPuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesPuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesPuzzleRace,
										1));

				// This case uses the layout of the _2 bot case, with TogglingBlockers as the
				// modifier text and 209 after the bucket. The G53 _3 case shares that text and
				// value. The count "1" goes with singular RobotHard.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_14:
					// The watched stat is the hard-bot consecutive stat with target 1.
					// ConsecutiveMatchPlaysUsingFloatingBlockers at 1 is the extra test pair, the
					// same modifier stat the G53 _3 case passes.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_14,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver04,
									ChallengeImage.ForegroundPuzzleRace,
									3275,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.RobotHard),
									new ContentString(
										StringId.ConfigurationModifierTogglingBlockers),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									209,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_14,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver04,
									ChallengeImage.ForegroundPuzzleRace,
									3275,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.RobotHard),
									new ContentString(
										StringId.ConfigurationModifierTogglingBlockers),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									209,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
										1,
										StatType.ConsecutiveMatchPlaysUsingFloatingBlockers,
										1));

				// The count "2" goes with the plural PlayerHumanPlural, and the same 2 becomes the
				// target in the test below. The Wildcards text and 309 after the bucket are shared
				// with the G030 _25 and G63 _6 cases.
				case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_9:
					// This case has a target of 2, so it calls
					// TestStatAndResetStartingValueWhenQueried instead of TestStat. In this method
					// the reset variant appears in exactly the six cases whose target is 2 or 3,
					// and TestStat in every case with target 1. Check that pairing against
					// neighbouring cases when changing a target. The watched stat is
					// TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_9,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver05,
									ChallengeImage.ForegroundPuzzleRace,
									3300,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("2"),
									new ContentString(StringId.PlayerHumanPlural),
									new ContentString(StringId.ConfigurationModifierWildcards),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									309,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_9,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver05,
									ChallengeImage.ForegroundPuzzleRace,
									3300,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("2"),
									new ContentString(StringId.PlayerHumanPlural),
									new ContentString(StringId.ConfigurationModifierWildcards),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									309,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
									TestStatAndResetStartingValueWhenQueried(
										StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
										2,
										StatType.ConsecutiveMatchPlaysUsingWildcards,
										1));

				// This case has four text arguments, but the last one is a count, "4", not a
				// modifier name. That count matches
				// ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers in the test, and 409 follows
				// the N09 pattern. RobotMedium goes with the OverMediumBotOrHarder stat.
				case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_2:
					// The test sets target 1 on
					// TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace through
					// TestStat, with the 4-or-more random-modifier stat at 1. The G031Rm _8 case
					// uses the same modifier stat against human opponents.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_2,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver06,
									ChallengeImage.ForegroundPuzzleRace,
									3300,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.RobotMedium),
									new ContentString("4"),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									409,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_2,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver06,
									ChallengeImage.ForegroundPuzzleRace,
									3300,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.RobotMedium),
									new ContentString("4"),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									409,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
										1,
										StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers,
										1));

				// This is the rubber-banding no-resets template: count "3", plural RobotEasyPlural
				// and no modifier, hence -1 after the bucket. The 3 in the text is also the target
				// passed to the test. This is one of only two cases in the method with five text
				// slots where the fourth is null.
				case ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_3:
					// The watched stat is the non-consecutive
					// TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace. The reset variant gets
					// target 3, then ConsecutiveMatchPlaysWithRubberBandingEnabled at 1. A lone
					// StatType.PuzzleRaceResetsInSession with no number follows. Every no-resets
					// case here ends its test arguments with that same lone stat.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_3,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver07,
									ChallengeImage.ForegroundPuzzleRace,
									3325,
									StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding,
									new ContentString(StringId.PuzzleRace),
									new ContentString("3"),
									new ContentString(StringId.RobotEasyPlural),
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									-1,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_3,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver07,
									ChallengeImage.ForegroundPuzzleRace,
									3325,
									StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding,
									new ContentString(StringId.PuzzleRace),
									new ContentString("3"),
									new ContentString(StringId.RobotEasyPlural),
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									-1,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
									TestStatAndResetStartingValueWhenQueried(
										StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace,
										3,
										StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
										1,
										StatType.PuzzleRaceResetsInSession));

				// This is the plain no-resets template: count "1", singular RobotHard, no modifier
				// and -1 after the bucket. Apart from the id, it differs from the _3 case only in
				// its template, images, fifth argument and opponent text.
				case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_5:
					// The watched stat is the non-consecutive hard-bot stat with target 1. This
					// TestStat call has no count-and-stat pair. Only the lone
					// PuzzleRaceResetsInSession follows the target, which makes it the shortest
					// test form with that stat in this method.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_5,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver08,
									ChallengeImage.ForegroundPuzzleRace,
									3350,
									StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.RobotHard),
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									-1,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_5,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver08,
									ChallengeImage.ForegroundPuzzleRace,
									3350,
									StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.RobotHard),
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									-1,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace,
										1,
										StatType.PuzzleRaceResetsInSession));

				// This is the random-modifier-over-bot layout with the count "5". The count
				// matches ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, and 509 follows the
				// N09 pattern. The Sprouts case shares that value.
				case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_3:
					// The tracking inputs mirror the "4" medium-bot case: the same watched stat
					// and target 1 through TestStat. Only the random-modifier stat in the extra
					// pair differs.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_3,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver09,
									ChallengeImage.ForegroundPuzzleRace,
									3375,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.RobotMedium),
									new ContentString("5"),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									509,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_3,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver09,
									ChallengeImage.ForegroundPuzzleRace,
									3375,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.RobotMedium),
									new ContentString("5"),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									509,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
										1,
										StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers,
										1));

				// The plural handicapping template takes two counts. The first "3" matches the
				// test target 3, and the second "3" matches
				// StatType.ConsecutiveMatchPlaysUsingHandicapLevel3. RobotEasyPlural goes with the
				// easy-bot stat. There is no modifier, so -1 follows the bucket.
				case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_3:
					// The watched stat is the consecutive easy-bot stat,
					// TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace. Because the
					// target is 3, the reset variant is used, with the level-3 handicap stat at 1
					// as its extra pair.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_3,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver10,
									ChallengeImage.ForegroundPuzzleRace,
									3400,
									StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
									new ContentString(StringId.PuzzleRace),
									new ContentString("3"),
									new ContentString(StringId.RobotEasyPlural),
									new ContentString("3"),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									-1,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_3,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver10,
									ChallengeImage.ForegroundPuzzleRace,
									3400,
									StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
									new ContentString(StringId.PuzzleRace),
									new ContentString("3"),
									new ContentString(StringId.RobotEasyPlural),
									new ContentString("3"),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									-1,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace),
									TestStatAndResetStartingValueWhenQueried(
										StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace,
										3,
										StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
										1));

				// The count "2" goes with plural RobotMediumPlural and the Wildcards modifier, and
				// 309 after the bucket matches the other Wildcards cases. The 2 also appears as
				// the test target.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_25:
					// The watched stat is the consecutive medium-bot stat. The reset variant gets
					// target 2 and ConsecutiveMatchPlaysUsingWildcards at 1, the same modifier
					// pair as the human Wildcards case.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_25,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver11,
									ChallengeImage.ForegroundPuzzleRace,
									3400,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("2"),
									new ContentString(StringId.RobotMediumPlural),
									new ContentString(StringId.ConfigurationModifierWildcards),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									309,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_25,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallSilver11,
									ChallengeImage.ForegroundPuzzleRace,
									3400,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("2"),
									new ContentString(StringId.RobotMediumPlural),
									new ContentString(StringId.ConfigurationModifierWildcards),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									309,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
									TestStatAndResetStartingValueWhenQueried(
										StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
										2,
										StatType.ConsecutiveMatchPlaysUsingWildcards,
										1));

				// This is the first Gold small background. The count "2" with PlayerHumanPlural
				// and the RepeatedColorLock modifier give 409 after the bucket, the value every
				// RepeatedColorLock case here uses.
				case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_13:
					// The reset variant gets target 2 on the consecutive any-human stat, with
					// ConsecutiveMatchPlaysUsingRepeatedColorLock at 1.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_13,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold01,
									ChallengeImage.ForegroundPuzzleRace,
									3450,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("2"),
									new ContentString(StringId.PlayerHumanPlural),
									new ContentString(
										StringId.ConfigurationModifierRepeatedColorLock),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									409,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_13,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold01,
									ChallengeImage.ForegroundPuzzleRace,
									3450,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("2"),
									new ContentString(StringId.PlayerHumanPlural),
									new ContentString(
										StringId.ConfigurationModifierRepeatedColorLock),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									409,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
									TestStatAndResetStartingValueWhenQueried(
										StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
										2,
										StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock,
										1));

				// This case matches the layout of the _13 human case but with RobotMediumPlural as
				// the opponent. It keeps the same count "2", the same RepeatedColorLock modifier,
				// 409 and the same fifth argument, 3450.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_37:
					// The watched stat is the consecutive medium-bot stat, matching the
					// RobotMediumPlural text. The reset variant gets target 2 and the
					// RepeatedColorLock stat at 1.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_37,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold02,
									ChallengeImage.ForegroundPuzzleRace,
									3450,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("2"),
									new ContentString(StringId.RobotMediumPlural),
									new ContentString(
										StringId.ConfigurationModifierRepeatedColorLock),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									409,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_37,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold02,
									ChallengeImage.ForegroundPuzzleRace,
									3450,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("2"),
									new ContentString(StringId.RobotMediumPlural),
									new ContentString(
										StringId.ConfigurationModifierRepeatedColorLock),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									409,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
									TestStatAndResetStartingValueWhenQueried(
										StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
										2,
										StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock,
										1));

				// The singular handicapping-with-modifier template shows only the mode and
				// ShotBlockers. No handicap level appears in the text, yet the test requires
				// ConsecutiveMatchPlaysUsingHandicapLevel1or2or3. ShotBlockers keeps its 129 after
				// the bucket.
				case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_0:
					// TestStat takes two count-and-stat pairs after the target of 1: ShotBlockers
					// at 1, then the 1-or-2-or-3 handicap stat at 1. The watched stat is the
					// consecutive Puzzle Race victory stat, with no opponent restriction.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_0,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold03,
									ChallengeImage.ForegroundPuzzleRace,
									3500,
									StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular,
									new ContentString(StringId.PuzzleRace),
									new ContentString(StringId.ConfigurationModifierShotBlockers),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									129,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_0,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold03,
									ChallengeImage.ForegroundPuzzleRace,
									3500,
									StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular,
									new ContentString(StringId.PuzzleRace),
									new ContentString(StringId.ConfigurationModifierShotBlockers),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									129,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace,
										1,
										StatType.ConsecutiveMatchPlaysUsingShotBlockers,
										1,
										StatType.
										ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
										1));

				// The count "1" goes with singular PlayerHuman and the RowShift modifier, with 709
				// after the bucket. The "7" random-modifier case shares that value.
				case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_24:
					// The test sets target 1 on the consecutive any-human stat through TestStat,
					// with ConsecutiveMatchPlaysUsingRowShift at 1.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_24,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold04,
									ChallengeImage.ForegroundPuzzleRace,
									3500,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.PlayerHuman),
									new ContentString(StringId.ConfigurationModifierRowShift),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									709,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_24,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold04,
									ChallengeImage.ForegroundPuzzleRace,
									3500,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.PlayerHuman),
									new ContentString(StringId.ConfigurationModifierRowShift),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									709,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
										1,
										StatType.ConsecutiveMatchPlaysUsingRowShift,
										1));

				// This case matches the G53 _0 layout with TogglingBlockers as the modifier text
				// and 209 after the bucket, as in the other TogglingBlockers case. It also keeps
				// the fifth argument 3500 of the two cases before it.
				case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_3:
					// The target is 1 on the consecutive victory stat, followed by two pairs:
					// ConsecutiveMatchPlaysUsingFloatingBlockers at 1 and the 1-or-2-or-3 handicap
					// stat at 1.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_3,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold05,
									ChallengeImage.ForegroundPuzzleRace,
									3500,
									StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular,
									new ContentString(StringId.PuzzleRace),
									new ContentString(
										StringId.ConfigurationModifierTogglingBlockers),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									209,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_3,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold05,
									ChallengeImage.ForegroundPuzzleRace,
									3500,
									StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular,
									new ContentString(StringId.PuzzleRace),
									new ContentString(
										StringId.ConfigurationModifierTogglingBlockers),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									209,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace,
										1,
										StatType.ConsecutiveMatchPlaysUsingFloatingBlockers,
										1,
										StatType.
										ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
										1));

				// The count "1" goes with singular RobotMedium and the Sprouts modifier, with 509
				// after the bucket. The "5" random-modifier case shares that value.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_48:
					// The watched stat is the consecutive medium-bot stat with target 1, tested
					// with ConsecutiveMatchPlaysUsingSprouts at 1 through TestStat.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_48,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold06,
									ChallengeImage.ForegroundPuzzleRace,
									3525,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.RobotMedium),
									new ContentString(
										StringId.ConfigurationModifierSprouts),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									509,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_48,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold06,
									ChallengeImage.ForegroundPuzzleRace,
									3525,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.RobotMedium),
									new ContentString(
										StringId.ConfigurationModifierSprouts),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									509,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
										1,
										StatType.ConsecutiveMatchPlaysUsingSprouts,
										1));

				// This plural handicapping no-resets template carries the mode and "2" only. With
				// no opponent and no modifier, the last three text slots are null and -1 follows
				// the bucket.
				case ChallengeAndMedalId.G6_PuzzleRaceMatchVictoryHandicappingNoResets_1:
					// The watched stat is the consecutive victory stat with target 1. Then come
					// ConsecutiveMatchPlaysUsingHandicapLevel2or3 at 1 and the lone
					// PuzzleRaceResetsInSession that closes every no-resets test here.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G6_PuzzleRaceMatchVictoryHandicappingNoResets_1,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold07,
									ChallengeImage.ForegroundPuzzleRace,
									3550,
									StringId.QuestMultiplayerMatchVictoryHandicappingNoResetsPlural,
									new ContentString(StringId.PuzzleRace),
									new ContentString("2"),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									-1,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G6_PuzzleRaceMatchVictoryHandicappingNoResets_1,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold07,
									ChallengeImage.ForegroundPuzzleRace,
									3550,
									StringId.QuestMultiplayerMatchVictoryHandicappingNoResetsPlural,
									new ContentString(StringId.PuzzleRace),
									new ContentString("2"),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									-1,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace,
										1,
										StatType.
										ConsecutiveMatchPlaysUsingHandicapLevel2or3,
										1,
										StatType.PuzzleRaceResetsInSession));

				// The count "1" goes with singular PlayerHuman and the DoubleShot modifier, with
				// 809 after the bucket. No other case here uses that value or that modifier.
				case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_28:
					// The test sets target 1 on the consecutive any-human stat, with
					// ConsecutiveMatchPlaysUsingDoubleShot at 1, through TestStat.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_28,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold08,
									ChallengeImage.ForegroundPuzzleRace,
									3575,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.PlayerHuman),
									new ContentString(
										StringId.ConfigurationModifierDoubleShot),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									809,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_28,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold08,
									ChallengeImage.ForegroundPuzzleRace,
									3575,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.PlayerHuman),
									new ContentString(
										StringId.ConfigurationModifierDoubleShot),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									809,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
									TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
												1,
												StatType.ConsecutiveMatchPlaysUsingDoubleShot,
												1));

				// This case uses the longest test form in the method: the target, a modifier pair,
				// a handicap pair and the lone resets stat. The text shows only the mode and
				// Wildcards, and 309 matches the other Wildcards cases.
				case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_6:
					// The order of the TestStat arguments is the watched stat, target 1, Wildcards
					// at 1, the 1-or-2-or-3 handicap stat at 1, and then
					// PuzzleRaceResetsInSession. The G63 _9 case uses the same order.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_6,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold09,
									ChallengeImage.ForegroundPuzzleRace,
									3575,
									StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular,
									new ContentString(StringId.PuzzleRace),
									new ContentString(StringId.ConfigurationModifierWildcards),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									309,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_6,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold09,
									ChallengeImage.ForegroundPuzzleRace,
									3575,
									StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular,
									new ContentString(StringId.PuzzleRace),
									new ContentString(StringId.ConfigurationModifierWildcards),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									309,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace,
										1,
										StatType.ConsecutiveMatchPlaysUsingWildcards,
										1,
										StatType.
										ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
										1,
										StatType.PuzzleRaceResetsInSession));

				// The random-modifier count "4" with singular PlayerHuman gives 409 after the
				// bucket, following the N09 pattern. The count matches the 4-or-more stat in the
				// test.
				case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_8:
					// The test sets target 1 on the consecutive any-human stat, with
					// ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers at 1, through TestStat.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_8,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold10,
									ChallengeImage.ForegroundPuzzleRace,
									3600,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.PlayerHuman),
									new ContentString("4"),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									409,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_8,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold10,
									ChallengeImage.ForegroundPuzzleRace,
									3600,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.PlayerHuman),
									new ContentString("4"),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									409,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
										1,
										StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers,
										1));

				// The count "1" goes with singular RobotMedium and the StaggeredBlockLock
				// modifier, with 609 after the bucket. The "6" random-modifier case shares that
				// value. The fifth argument, 3600, is the same as in the case above.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_60:
					// The watched stat is the consecutive medium-bot stat with target 1, plus
					// ConsecutiveMatchPlaysUsingStaggeredBlockLock at 1.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_60,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold11,
									ChallengeImage.ForegroundPuzzleRace,
									3600,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.RobotMedium),
									new ContentString(
										StringId.ConfigurationModifierStaggeredBlockLock),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									609,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_60,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallGold11,
									ChallengeImage.ForegroundPuzzleRace,
									3600,
									StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									new ContentString(StringId.PuzzleRace),
									new ContentString("1"),
									new ContentString(StringId.RobotMedium),
									new ContentString(
										StringId.ConfigurationModifierStaggeredBlockLock),
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									609,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
										1,
										StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock,
										1));

				// This is the last case: the only Platinum small background and the highest fifth
				// argument in the method, 3650. The text shows the mode and RepeatedColorLock,
				// which keeps its 409.
				case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_9:
					// This follows the argument order of the G63 _6 case: target 1 on the
					// consecutive victory stat, RepeatedColorLock at 1, the 1-or-2-or-3 handicap
					// stat at 1, then the lone resets stat.
					return isCompleted
								? new Challenge(
									ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_9,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallPlatinum01,
									ChallengeImage.ForegroundPuzzleRace,
									3650,
									StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular,
									new ContentString(StringId.PuzzleRace),
									new ContentString(
										StringId.ConfigurationModifierRepeatedColorLock),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									409,
									null,
									null,
									StatType.Null,
									null,
									null)
								: new Challenge(
									ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_9,
									ChallengeImage.BackgroundBigCopper02,
									ChallengeImage.BackgroundSmallPlatinum01,
									ChallengeImage.ForegroundPuzzleRace,
									3650,
									StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular,
									new ContentString(StringId.PuzzleRace),
									new ContentString(
										StringId.ConfigurationModifierRepeatedColorLock),
									null,
									null,
									null,
									ChallengeBucketId.PuzzleRaceBucket,
									409,
									statsGPuzzleRaceMatchVictories,
									noEnhancer,
									StatType.TotalMatchVictoriesConsecutivePuzzleRace,
									StartingValueFromStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace),
									TestStat(
										StatType.TotalMatchVictoriesConsecutivePuzzleRace,
										1,
										StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock,
										1,
										StatType.
										ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
										1,
										StatType.PuzzleRaceResetsInSession));

				// Any id not listed above ends here, including ids that other parts of the factory
				// may handle. The result is null whatever isCompleted is, and no Challenge is
				// constructed.
				default:
					return null;
			}
		}
	}
}
