/*
 * Builds the Challenge object for each of a fixed set of battle challenge identifiers, each a goal
 * of winning Freeplay or Elimination matches against bots or human players. A switch maps each
 * identifier to hard-coded display data: three images, an integer, a text id, up to five
 * ContentString arguments and the BattleBucket. When the challenge is not yet completed, the case
 * also supplies tracking data: -1, a mode stats field, an enhancer, the StatType counted, a
 * starting value from StartingValueFromStat, and a test from TestStat or
 * TestStatAndResetStartingValueWhenQueried. Completed challenges get only the twelve display
 * arguments, and identifiers not listed yield null.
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
		/// Returns null for any identifier without a case, so a caller must check the result before
		/// using it. isCompleted chooses between two constructor calls: false appends six tracking
		/// arguments after the bucket, and true stops at the bucket. Every case repeats the same
		/// twelve display arguments in both branches. A change to an image, the integer or any text
		/// must therefore be made twice, or a challenge would look different before and after
		/// completion.
		/// </summary>
		private static Challenge GetBattle1893To1915Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Each case section ends in an if/else whose branches both return, which meets C#'s
			// rule that a switch section may not fall through. Removing either return turns that
			// into a compile error. The cases are listed in non-decreasing order of the fifth
			// constructor argument, from 3825 up to 4100 in steps of 25, with several neighbouring
			// cases sharing a value.
			switch (challengeId)
			{

			// One Freeplay win over a nightmare bot. The ContentString("1") shown in the text
			// matches the 1 passed to TestStat, so the displayed count and the checked count must
			// be edited together. This and the Elimination case
			// I1_EliminationMatchVictoryOverBot_8 are the only two here built with TestStat; every
			// other case uses the reset variant.
			case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_8:
				if (!isCompleted)
				{
					// Tracking arguments begin after ChallengeBucketId.BattleBucket. Freeplay
					// cases pass statsIFreeplayMatchVictories and Elimination cases pass
					// statsIEliminationMatchVictories, always agreeing with the mode
					// ContentString. The same StatType is then named three times: as the tracked
					// stat, inside StartingValueFromStat and as the first test argument. Every
					// case here keeps those three identical.
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallSilver03,
						ChallengeImage.ForegroundBattle,
						3825,
						StringId.QuestMultiplayerMatchVictoryOverPlayer,
						new ContentString(StringId.Freeplay),
						new ContentString("1"),
						new ContentString(StringId.RobotNightmare),
						null,
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIFreeplayMatchVictories,
						noEnhancer,
						StatType.TotalMatchVictoriesOverNightmareBotFreeplay,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
						TestStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 1));
				}
				else
				{
					// Completed form with the same twelve display arguments. StartingValueFromStat
					// and the test builders are not called on this path, so a finished challenge
					// reads no stat when it is built.
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallSilver03,
						ChallengeImage.ForegroundBattle,
						3825,
						StringId.QuestMultiplayerMatchVictoryOverPlayer,
						new ContentString(StringId.Freeplay),
						new ContentString("1"),
						new ContentString(StringId.RobotNightmare),
						null,
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Three Elimination wins over humans while handicapping. The reset variant gets four
			// arguments: the victory stat with count 3, and
			// ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1. The fourth ContentString "2"
			// equals the lowest level named in that stat, and the text id is the plural
			// handicapping string.
			case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_6:
				if (!isCompleted)
				{
					// The fourth ContentString sits in the slot that non-handicapping, non-timer
					// cases fill with null. Here it carries the level number shown to the player,
					// and the sixth ContentString stays null.
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallSilver07,
						ChallengeImage.ForegroundBattle,
						3850,
						StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
						new ContentString(StringId.Elimination),
						new ContentString("3"),
						new ContentString(StringId.PlayerHumanPlural),
						new ContentString("2"),
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIEliminationMatchVictories,
						noEnhancer,
						StatType.TotalMatchVictoriesOverAnyHumanElimination,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
						TestStatAndResetStartingValueWhenQueried(
							StatType.TotalMatchVictoriesOverAnyHumanElimination, 3,
							StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
				}
				else
				{
					// Display arguments here must stay identical to the uncompleted branch above,
					// including the "3" count and the "2" level.
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallSilver07,
						ChallengeImage.ForegroundBattle,
						3850,
						StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
						new ContentString(StringId.Elimination),
						new ContentString("3"),
						new ContentString(StringId.PlayerHumanPlural),
						new ContentString("2"),
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Three Freeplay wins over nightmare bots with handicap stat
			// ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1. Unlike the other handicapping
			// cases, the fourth ContentString is null and the text id is the singular handicapping
			// string, so no level number is passed to the text.
			case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_8:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallSilver10,
						ChallengeImage.ForegroundBattle,
						3875,
						StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
						new ContentString(StringId.Freeplay),
						new ContentString("3"),
						new ContentString(StringId.RobotNightmarePlural),
						null,
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIFreeplayMatchVictories,
						noEnhancer,
						StatType.TotalMatchVictoriesOverNightmareBotFreeplay,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
						TestStatAndResetStartingValueWhenQueried(
							StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3,
							StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallSilver10,
						ChallengeImage.ForegroundBattle,
						3875,
						StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
						new ContentString(StringId.Freeplay),
						new ContentString("3"),
						new ContentString(StringId.RobotNightmarePlural),
						null,
						null,
						ChallengeBucketId.BattleBucket);
				}

			// One Elimination win over a bot, displayed as RobotHard, while the stat counts wins
			// over hard bots or harder. The reset variant gets three arguments, ending with
			// StatType.MismatchesInSession and no count. Every no-mismatch case in this method
			// passes that same three-argument shape.
			case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_5:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallGold03,
						ChallengeImage.ForegroundBattle,
						3875,
						StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
						new ContentString(StringId.Elimination),
						new ContentString("1"),
						new ContentString(StringId.RobotHard),
						null,
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIEliminationMatchVictories,
						noEnhancer,
						StatType.TotalMatchVictoriesOverHardBotOrHarderElimination,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
						TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 1,
						                                         StatType.MismatchesInSession));

				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallGold03,
						ChallengeImage.ForegroundBattle,
						3875,
						StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
						new ContentString(StringId.Elimination),
						new ContentString("1"),
						new ContentString(StringId.RobotHard),
						null,
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Elimination counterpart of the Freeplay nightmare-bot case: one win, counted on
			// TotalMatchVictoriesOverNightmareBotElimination and checked through TestStat with 1.
			// It shares the fifth argument 3875 with the two cases before it.
			case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_8:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallGold06,
						ChallengeImage.ForegroundBattle,
						3875,
						StringId.QuestMultiplayerMatchVictoryOverPlayer,
						new ContentString(StringId.Elimination),
						new ContentString("1"),
						new ContentString(StringId.RobotNightmare),
						null,
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIEliminationMatchVictories,
						noEnhancer,
						StatType.TotalMatchVictoriesOverNightmareBotElimination,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
						TestStat(StatType.TotalMatchVictoriesOverNightmareBotElimination, 1));
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallGold06,
						ChallengeImage.ForegroundBattle,
						3875,
						StringId.QuestMultiplayerMatchVictoryOverPlayer,
						new ContentString(StringId.Elimination),
						new ContentString("1"),
						new ContentString(StringId.RobotNightmare),
						null,
						null,
						ChallengeBucketId.BattleBucket);
				}

			// First countdown-timer case. The text receives "45" then "1", while the enhancer ends
			// with 1 then 45, the reverse order, and the test asks for 1 win. For example,
			// changing the limit to 60 seconds means editing ContentString("45") in both branches
			// and the enhancer's last argument.
			case ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_3:
				if (!isCompleted)
				{
					// Across all timer enhancers here, the first argument is CountdownTimer, the
					// third is -1 and the fifth to seventh are 0, with false in the eighth and
					// tenth slots. The fourth argument is true except in the two TimerNoMismatch
					// cases, where it is false. The mode argument matches the mode ContentString.
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallGold09,
						ChallengeImage.ForegroundBattle,
						3900,
						StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
						new ContentString(StringId.Elimination),
						new ContentString("45"),
						new ContentString("1"),
						new ContentString(StringId.PlayerHuman),
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIEliminationMatchVictories,
						new ChallengeGameplayEnhancer(
							ChallengeGameplayEnhancerType.CountdownTimer,
							ModeType.Elimination,
							-1,
							true,
							0,
							0,
							0,
							false,
							PlayerType.Local,
							false,
							1,
							45),
						StatType.TotalMatchVictoriesOverAnyHumanElimination,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
						TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 1));
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallGold09,
						ChallengeImage.ForegroundBattle,
						3900,
						StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
						new ContentString(StringId.Elimination),
						new ContentString("45"),
						new ContentString("1"),
						new ContentString(StringId.PlayerHuman),
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Three Freeplay wins over hard-or-harder bots with no extra condition. The reset
			// variant therefore gets only the stat and the count 3. The same two-argument shape is
			// used by the Elimination hard-bot case and by every timer case without a mismatch
			// condition.
			case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_9:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallPlatinum02,
						ChallengeImage.ForegroundBattle,
						3900,
						StringId.QuestMultiplayerMatchVictoryOverPlayer,
						new ContentString(StringId.Freeplay),
						new ContentString("3"),
						new ContentString(StringId.RobotHardPlural),
						null,
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIFreeplayMatchVictories,
						noEnhancer,
						StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
						TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3));
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallPlatinum02,
						ChallengeImage.ForegroundBattle,
						3900,
						StringId.QuestMultiplayerMatchVictoryOverPlayer,
						new ContentString(StringId.Freeplay),
						new ContentString("3"),
						new ContentString(StringId.RobotHardPlural),
						null,
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Three Elimination wins over humans with no mismatch. It tracks the same stat as the
			// handicapping and timer cases against humans in Elimination, and differs from them
			// only in the display text and the extra MismatchesInSession argument.
			case ChallengeAndMedalId.I50_EliminationMatchVictoryOverAnyHumanNoMismatch_2:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallPlatinum05,
						ChallengeImage.ForegroundBattle,
						3900,
						StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
						new ContentString(StringId.Elimination),
						new ContentString("3"),
						new ContentString(StringId.PlayerHumanPlural),
						null,
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIEliminationMatchVictories,
						noEnhancer,
						StatType.TotalMatchVictoriesOverAnyHumanElimination,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
						TestStatAndResetStartingValueWhenQueried(
							StatType.TotalMatchVictoriesOverAnyHumanElimination, 3, StatType.MismatchesInSession));
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallPlatinum05,
						ChallengeImage.ForegroundBattle,
						3900,
						StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
						new ContentString(StringId.Elimination),
						new ContentString("3"),
						new ContentString(StringId.PlayerHumanPlural),
						null,
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Elimination counterpart of the three-hard-bot Freeplay case: the count 3 appears
			// once as ContentString("3") and once as the test argument. The integer rises to 3925,
			// and it is the only case with that value.
			case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_9:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallPlatinum09,
						ChallengeImage.ForegroundBattle,
						3925,
						StringId.QuestMultiplayerMatchVictoryOverPlayer,
						new ContentString(StringId.Elimination),
						new ContentString("3"),
						new ContentString(StringId.RobotHardPlural),
						null,
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIEliminationMatchVictories,
						noEnhancer,
						StatType.TotalMatchVictoriesOverHardBotOrHarderElimination,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
						TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3));

				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallPlatinum09,
						ChallengeImage.ForegroundBattle,
						3925,
						StringId.QuestMultiplayerMatchVictoryOverPlayer,
						new ContentString(StringId.Elimination),
						new ContentString("3"),
						new ContentString(StringId.RobotHardPlural),
						null,
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Timer case with 60 seconds and 2 wins. ContentString("60") and ("2") match the
			// enhancer's final 2 and 60 and the test count 2, which is the same pattern traced for
			// the 45-second case above.
			case ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_4:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallRainbow01,
						ChallengeImage.ForegroundBattle,
						3950,
						StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
						new ContentString(StringId.Elimination),
						new ContentString("60"),
						new ContentString("2"),
						new ContentString(StringId.PlayerHumanPlural),
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIEliminationMatchVictories,
						new ChallengeGameplayEnhancer(
							ChallengeGameplayEnhancerType.CountdownTimer,
							ModeType.Elimination,
							-1,
							true,
							0,
							0,
							0,
							false,
							PlayerType.Local,
							false,
							2,
							60),
						StatType.TotalMatchVictoriesOverAnyHumanElimination,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
						TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 2));
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallRainbow01,
						ChallengeImage.ForegroundBattle,
						3950,
						StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
						new ContentString(StringId.Elimination),
						new ContentString("60"),
						new ContentString("2"),
						new ContentString(StringId.PlayerHumanPlural),
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Two Freeplay wins over humans while playing at handicap level 3. The handicap stat
			// ConsecutiveMatchPlaysUsingHandicapLevel3 is passed with 1, and the fourth
			// ContentString "3" matches that level. The victory stat is
			// TotalMatchVictoriesOverAnyHumanFreeplay, the same one used by the Freeplay human
			// timer and no-mismatch cases.
			case ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_7:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallRainbow05,
						ChallengeImage.ForegroundBattle,
						3950,
						StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
						new ContentString(StringId.Freeplay),
						new ContentString("2"),
						new ContentString(StringId.PlayerHumanPlural),
						new ContentString("3"),
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIFreeplayMatchVictories,
						noEnhancer,
						StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
						TestStatAndResetStartingValueWhenQueried(
							StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2,
							StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallRainbow05,
						ChallengeImage.ForegroundBattle,
						3950,
						StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
						new ContentString(StringId.Freeplay),
						new ContentString("2"),
						new ContentString(StringId.PlayerHumanPlural),
						new ContentString("3"),
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Freeplay timer case: 45 seconds and 2 wins. The enhancer names ModeType.Freeplay,
			// which agrees with the StringId.Freeplay text and the Freeplay stats field. This
			// differs from the Elimination timer cases only in those three mode references and the
			// stat.
			case ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_4:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallRainbow08,
						ChallengeImage.ForegroundBattle,
						3950,
						StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
						new ContentString(StringId.Freeplay),
						new ContentString("45"),
						new ContentString("2"),
						new ContentString(StringId.PlayerHumanPlural),
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIFreeplayMatchVictories,
						new ChallengeGameplayEnhancer(
							ChallengeGameplayEnhancerType.CountdownTimer,
							ModeType.Freeplay,
							-1,
							true,
							0,
							0,
							0,
							false,
							PlayerType.Local,
							false,
							2,
							45),
						StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
						TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2));
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallRainbow08,
						ChallengeImage.ForegroundBattle,
						3950,
						StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
						new ContentString(StringId.Freeplay),
						new ContentString("45"),
						new ContentString("2"),
						new ContentString(StringId.PlayerHumanPlural),
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Three Elimination wins over hard-or-harder bots at handicap level 3, with fourth
			// ContentString "3". This is the last case using BackgroundBigPlatinum01; every case
			// after it uses BackgroundBigPlatinum02.
			case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_9:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallRainbow11,
						ChallengeImage.ForegroundBattle,
						3975,
						StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
						new ContentString(StringId.Elimination),
						new ContentString("3"),
						new ContentString(StringId.RobotHardPlural),
						new ContentString("3"),
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIEliminationMatchVictories,
						noEnhancer,
						StatType.TotalMatchVictoriesOverHardBotOrHarderElimination,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
						TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3,
						                                         StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallRainbow11,
						ChallengeImage.ForegroundBattle,
						3975,
						StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
						new ContentString(StringId.Elimination),
						new ContentString("3"),
						new ContentString(StringId.RobotHardPlural),
						new ContentString("3"),
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Compared with the _6 entry for the same identifier prefix, the win count drops from
			// 3 to 2 while the handicap stat narrows from Level2or3 to Level3. The fourth
			// ContentString accordingly moves from "2" to "3".
			case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_7:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallCopper04,
						ChallengeImage.ForegroundBattle,
						4000,
						StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
						new ContentString(StringId.Elimination),
						new ContentString("2"),
						new ContentString(StringId.PlayerHumanPlural),
						new ContentString("3"),
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIEliminationMatchVictories,
						noEnhancer,
						StatType.TotalMatchVictoriesOverAnyHumanElimination,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
						TestStatAndResetStartingValueWhenQueried(
							StatType.TotalMatchVictoriesOverAnyHumanElimination, 2,
							StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallCopper04,
						ChallengeImage.ForegroundBattle,
						4000,
						StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
						new ContentString(StringId.Elimination),
						new ContentString("2"),
						new ContentString(StringId.PlayerHumanPlural),
						new ContentString("3"),
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Compared with the _8 entry, the opponent text changes from RobotNightmarePlural to
			// RobotHardPlural and the stat to HardBotOrHarderFreeplay. The handicap stat becomes
			// Level3, and the text switches to the plural form with level "3".
			case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_9:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallCopper07,
						ChallengeImage.ForegroundBattle,
						4000,
						StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
						new ContentString(StringId.Freeplay),
						new ContentString("3"),
						new ContentString(StringId.RobotHardPlural),
						new ContentString("3"),
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIFreeplayMatchVictories,
						noEnhancer,
						StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
						TestStatAndResetStartingValueWhenQueried(
							StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3,
							StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallCopper07,
						ChallengeImage.ForegroundBattle,
						4000,
						StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
						new ContentString(StringId.Freeplay),
						new ContentString("3"),
						new ContentString(StringId.RobotHardPlural),
						new ContentString("3"),
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Combines a countdown timer with a no-mismatch condition. The enhancer ends with 2
			// and 90, matching ContentString("90") and ("2"), and its fourth argument is false.
			// The reset variant gets the stat, count 2 and MismatchesInSession. The text id is the
			// TimerNoMismatch string.
			case ChallengeAndMedalId.I91_FreeplayMatchVictoryOverAnyPlayerTimerNoMismatches_1:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallCopper11,
						ChallengeImage.ForegroundBattle,
						4000,
						StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
						new ContentString(StringId.Freeplay),
						new ContentString("90"),
						new ContentString("2"),
						new ContentString(StringId.PlayerHumanPlural),
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIFreeplayMatchVictories,
						new ChallengeGameplayEnhancer(
							ChallengeGameplayEnhancerType.CountdownTimer,
							ModeType.Freeplay,
							-1,
							false,
							0,
							0,
							0,
							false,
							PlayerType.Local,
							false,
							2,
							90),
						StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
						TestStatAndResetStartingValueWhenQueried(
							StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2, StatType.MismatchesInSession));
						
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallCopper11,
						ChallengeImage.ForegroundBattle,
						4000,
						StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
						new ContentString(StringId.Freeplay),
						new ContentString("90"),
						new ContentString("2"),
						new ContentString(StringId.PlayerHumanPlural),
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Three Freeplay wins over medium-or-harder bots with no mismatch. The text shows
			// RobotMediumPlural, and the stat TotalMatchVictoriesOverMediumBotOrHarderFreeplay is
			// passed with 3 and MismatchesInSession.
			case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_6:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallSilver03,
						ChallengeImage.ForegroundBattle,
						4025,
						StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
						new ContentString(StringId.Freeplay),
						new ContentString("3"),
						new ContentString(StringId.RobotMediumPlural),
						null,
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIFreeplayMatchVictories,
						noEnhancer,
						StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
						TestStatAndResetStartingValueWhenQueried(
							StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3,
							StatType.MismatchesInSession));
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallSilver03,
						ChallengeImage.ForegroundBattle,
						4025,
						StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
						new ContentString(StringId.Freeplay),
						new ContentString("3"),
						new ContentString(StringId.RobotMediumPlural),
						null,
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Freeplay counterpart of the Elimination no-mismatch human case: 3 wins, with
			// MismatchesInSession as the extra condition. Only the mode text, the stats field and
			// the stat differ between the two.
			case ChallengeAndMedalId.I60_FreeplayMatchVictoryOverAnyHumanNoMismatch_2:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallSilver07,
						ChallengeImage.ForegroundBattle,
						4025,
						StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
						new ContentString(StringId.Freeplay),
						new ContentString("3"),
						new ContentString(StringId.PlayerHumanPlural),
						null,
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIFreeplayMatchVictories,
						noEnhancer,
						StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
						TestStatAndResetStartingValueWhenQueried(
							StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 3, StatType.MismatchesInSession));
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallSilver07,
						ChallengeImage.ForegroundBattle,
						4025,
						StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
						new ContentString(StringId.Freeplay),
						new ContentString("3"),
						new ContentString(StringId.PlayerHumanPlural),
						null,
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Elimination counterpart of the Freeplay TimerNoMismatches case. The enhancer is
			// identical except for ModeType.Elimination, including false in the fourth slot and 2
			// and 90 at the end. The test again combines count 2 with MismatchesInSession.
			case ChallengeAndMedalId.I90_EliminationMatchVictoryOverAnyPlayerTimerNoMismatches_1:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallSilver10,
						ChallengeImage.ForegroundBattle,
						4025,
						StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
						new ContentString(StringId.Elimination),
						new ContentString("90"),
						new ContentString("2"),
						new ContentString(StringId.PlayerHumanPlural),
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIEliminationMatchVictories,
						new ChallengeGameplayEnhancer(
							ChallengeGameplayEnhancerType.CountdownTimer,
							ModeType.Elimination,
							-1,
							false,
							0,
							0,
							0,
							false,
							PlayerType.Local,
							false,
							2,
							90),
						StatType.TotalMatchVictoriesOverAnyHumanElimination,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
						TestStatAndResetStartingValueWhenQueried(
							StatType.TotalMatchVictoriesOverAnyHumanElimination, 2, StatType.MismatchesInSession));
						
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallSilver10,
						ChallengeImage.ForegroundBattle,
						4025,
						StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
						new ContentString(StringId.Elimination),
						new ContentString("90"),
						new ContentString("2"),
						new ContentString(StringId.PlayerHumanPlural),
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Compared with the _5 entry, which needs one win over a hard bot, this needs three
			// wins over medium-or-harder bots. It moves to
			// TotalMatchVictoriesOverMediumBotOrHarderElimination while keeping the
			// MismatchesInSession condition.
			case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_6:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallGold03,
						ChallengeImage.ForegroundBattle,
						4050,
						StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
						new ContentString(StringId.Elimination),
						new ContentString("3"),
						new ContentString(StringId.RobotMediumPlural),
						null,
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIEliminationMatchVictories,
						noEnhancer,
						StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
						TestStatAndResetStartingValueWhenQueried(
							StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3,
							StatType.MismatchesInSession));
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallGold03,
						ChallengeImage.ForegroundBattle,
						4050,
						StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
						new ContentString(StringId.Elimination),
						new ContentString("3"),
						new ContentString(StringId.RobotMediumPlural),
						null,
						null,
						ChallengeBucketId.BattleBucket);
				}

			// The only timer case whose enhancer passes PlayerType.RobotEasy instead of
			// PlayerType.Local. It shows RobotEasyPlural and needs 3 wins in 45 seconds, with the
			// enhancer ending 3, 45 and the test count 3 on the easy-or-harder Freeplay stat.
			case ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_4:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallGold06,
						ChallengeImage.ForegroundBattle,
						4075,
						StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
						new ContentString(StringId.Freeplay),
						new ContentString("45"),
						new ContentString("3"),
						new ContentString(StringId.RobotEasyPlural),
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIFreeplayMatchVictories,
						new ChallengeGameplayEnhancer(
							ChallengeGameplayEnhancerType.CountdownTimer,
							ModeType.Freeplay,
							-1,
							true,
							0,
							0,
							0,
							false,
							PlayerType.RobotEasy,
							false,
							3,
							45),
						StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay),
						TestStatAndResetStartingValueWhenQueried(
							StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3));
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallGold06,
						ChallengeImage.ForegroundBattle,
						4075,
						StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
						new ContentString(StringId.Freeplay),
						new ContentString("45"),
						new ContentString("3"),
						new ContentString(StringId.RobotEasyPlural),
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Longest timer here: ContentString("120") and the enhancer's final 120 set the limit,
			// and 3 wins are required. The 3 appears in the text, in the enhancer and in the test.
			case ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_5:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallGold09,
						ChallengeImage.ForegroundBattle,
						4075,
						StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
						new ContentString(StringId.Elimination),
						new ContentString("120"),
						new ContentString("3"),
						new ContentString(StringId.PlayerHumanPlural),
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIEliminationMatchVictories,
						new ChallengeGameplayEnhancer(
							ChallengeGameplayEnhancerType.CountdownTimer,
							ModeType.Elimination,
							-1,
							true,
							0,
							0,
							0,
							false,
							PlayerType.Local,
							false,
							3,
							120),
						StatType.TotalMatchVictoriesOverAnyHumanElimination,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
						TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 3));
				}
				else
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallGold09,
						ChallengeImage.ForegroundBattle,
						4075,
						StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
						new ContentString(StringId.Elimination),
						new ContentString("120"),
						new ContentString("3"),
						new ContentString(StringId.PlayerHumanPlural),
						null,
						ChallengeBucketId.BattleBucket);
				}

			// Same opponent text, stat and count 3 as the three-hard-bot Freeplay case. It adds
			// ConsecutiveMatchPlaysWithRubberBandingEnabled with 1 as a second condition and uses
			// the RubberBanding text id. Its integer 4100 is the highest in this method.
			case ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_9:
				if (!isCompleted)
				{
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallPlatinum02,
						ChallengeImage.ForegroundBattle,
						4100,
						StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
						new ContentString(StringId.Freeplay),
						new ContentString("3"),
						new ContentString(StringId.RobotHardPlural),
						null,
						null,
						ChallengeBucketId.BattleBucket,
						-1,
						statsIFreeplayMatchVictories,
						noEnhancer,
						StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay,
						StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
						TestStatAndResetStartingValueWhenQueried(
							StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3,
							StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				else
				{
					// Completed form of the rubber-banding case. The rubber-banding condition
					// appears only in the uncompleted branch's test, so this branch shows just the
					// text.
					return new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallPlatinum02,
						ChallengeImage.ForegroundBattle,
						4100,
						StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
						new ContentString(StringId.Freeplay),
						new ContentString("3"),
						new ContentString(StringId.RobotHardPlural),
						null,
						null,
						ChallengeBucketId.BattleBucket);
				}

			default:
				// Any identifier without a case above, whether completed or not, falls through to
				// here and yields null rather than a Challenge.
				return null;
			}
		}
	}
}
