/*
 * Maps 24 puzzle-race challenge ids to a newly built Challenge and returns null for any other id.
 * Each case builds two versions from the same leading arguments: three images, a number, a quest
 * StringId, up to four ContentString values, the bucket and a per-case integer. Which version is
 * returned depends on isCompleted. When it is false, the challenge also gets a tracked stat, a
 * starting value read from that stat and a TestStat or TestStatAndResetStartingValueWhenQueried
 * condition. When it is true, those five trailing arguments are null or StatType.Null. The members
 * statsGPuzzleRaceMatchVictories and noEnhancer come from elsewhere in the partial class.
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
		/// The result depends only on the two arguments. Every case returns from both branches, so
		/// no case falls through and the order of the cases has no effect. A recognised id yields a
		/// new Challenge on each call. Any other id reaches the default and yields null, so callers
		/// have to handle a null result.
		/// </summary>
		private static Challenge GetPuzzleRace1266To1289Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Across all cases, the first image is always BackgroundBigRainbow01, the third is
			// ForegroundPuzzleRace and the bucket is PuzzleRaceBucket. The second image and the
			// integer before statsGPuzzleRaceMatchVictories vary from case to case.
			switch (challengeId)
			{
				// The "8" and "2" texts line up with
				// ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers and
				// ConsecutiveMatchPlaysUsingHandicapLevel2or3 in the condition. Changing a text
				// without its stat makes what is shown and what is tested disagree.
				case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_19:
					// Only the incomplete branch receives tracking arguments. A completed
					// challenge keeps the same leading arguments but has nothing to test.
					if (!isCompleted)
					{
						// The tracked stat, the StartingValueFromStat argument and the first stat
						// given to TestStat are the same StatType. This holds in this branch and
						// in every other incomplete branch, and keeping them equal is what ties
						// the starting value to the stat being tested. Each stat after the first
						// is paired with a count of 1.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallCopper08,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString("8"),
							new ContentString("2"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							809,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					}
					else
					{
						// Matches the incomplete branch argument for argument through the value
						// 809. It then passes null, null, StatType.Null, null, null where the
						// other branch passes statsGPuzzleRaceMatchVictories, noEnhancer, the
						// tracked stat, its starting value and the condition.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallCopper08,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString("8"),
							new ContentString("2"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							809,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// Here the second ContentString is a StringId for a named modifier, Sprouts,
				// instead of a number, and the condition tests ConsecutiveMatchPlaysUsingSprouts.
				// The "3" text goes with ConsecutiveMatchPlaysUsingHandicapLevel3, not the
				// Level2or3 stat.
				case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_14:
					if (!isCompleted)
					{
						// Three pairs, each with count 1: the consecutive victory stat, the
						// Sprouts plays stat and the handicap-level-3 plays stat.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallCopper09,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierSprouts),
							new ContentString("3"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							509,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsingSprouts, 1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					else
					{
						// Same leading arguments as above, ending with 509, and the usual five
						// empty tracking arguments.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallCopper09,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierSprouts),
							new ContentString("3"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							509,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// This is the only case in the method that passes a ChallengeGameplayEnhancer
				// instead of noEnhancer, and it does so only in the incomplete branch.
				case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_14:
					if (!isCompleted)
					{
						// The "35" text equals the enhancer's last argument, 35, so the two should
						// change together. The DoubleShot text matches
						// ConsecutiveMatchPlaysUsingDoubleShot. The condition has just two pairs
						// and tests no handicap stat.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallCopper10,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
							new ContentString(StringId.PuzzleRace),
							new ContentString("35"),
							new ContentString(StringId.ConfigurationModifierDoubleShot),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							809,
							statsGPuzzleRaceMatchVictories,
							new ChallengeGameplayEnhancer(
								ChallengeGameplayEnhancerType.CountdownTimer,
								ModeType.PuzzleRace,
								-1,
								true,
								8,
								0,
								0,
								false,
								PlayerType.None,
								false,
								0,
								35),
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
					}
					else
					{
						// The completed branch passes null for the enhancer, like every other
						// completed branch, so the CountdownTimer enhancer exists only while the
						// challenge is incomplete.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallCopper10,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
							new ContentString(StringId.PuzzleRace),
							new ContentString("35"),
							new ContentString(StringId.ConfigurationModifierDoubleShot),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							809,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// This case switches to TestStatAndResetStartingValueWhenQueried on the
				// consecutive any-human victory stat. Its count of 3 matches the "3" text. The
				// "11" text goes with ConsecutiveMatchPlaysUsing11RandomModifiers, the only
				// random-modifier stat in this method without OrMore in its name.
				case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_38:
					if (!isCompleted)
					{
						// This case uses the quest string without RubberBanding, and the condition
						// has no rubber-banding pair.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallCopper11,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString("11"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1109,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
								StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1));
					}
					else
					{
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallCopper11,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString("11"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1109,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// Shares the tracked stat and the count of 3 with the _38 case above. It differs
				// in the RubberBanding quest string, in "9" checked through
				// ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, and in a third pair on
				// ConsecutiveMatchPlaysWithRubberBandingEnabled.
				case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_31:
					if (!isCompleted)
					{
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver01,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString("9"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							909,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
								StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1,
								StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					else
					{
						// Same leading arguments with the value 909, followed by the five empty
						// tracking arguments.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver01,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString("9"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							909,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// In this bot case, RobotMediumPlural goes with
				// TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace and a count of 3
				// that matches the "3" text. The modifier is named by StringId NoRepeatedColumns3
				// and tested through its own consecutive-plays stat, alongside the rubber-banding
				// pair.
				case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_124:
					if (!isCompleted)
					{
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver02,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1109,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3,
								StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
								StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					else
					{
						// The completed counterpart keeps RobotMediumPlural and NoRepeatedColumns3
						// in the text but tracks nothing.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver02,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1109,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// The count 2 passed to TestStatAndResetStartingValueWhenQueried matches the "2"
				// nightmare-bot wins in the description. The tracked stat is the consecutive
				// nightmare-bot victory stat.
				case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_27:
					if (!isCompleted)
					{
						// The "9" text is checked through
						// ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, and
						// ConsecutiveMatchPlaysWithRubberBandingEnabled is tested as a third pair
						// next to the nightmare-bot count.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver03,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("2"),
							new ContentString(StringId.RobotNightmarePlural),
							new ContentString("9"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							909,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2,
								StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1,
								StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					else
					{
						// The completed branch keeps the "2", RobotNightmarePlural and "9" texts
						// with the value 909.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver03,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("2"),
							new ContentString(StringId.RobotNightmarePlural),
							new ContentString("9"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							909,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// Same layout as the Sprouts handicap case _14, with StaggeredBlockLock as the
				// named modifier and its matching stat. The "3" is checked through HandicapLevel3,
				// and the integer is 609.
				case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_17:
					if (!isCompleted)
					{
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver04,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
							new ContentString("3"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							609,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					else
					{
						// Completed counterpart with the same leading arguments and no tracking.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver04,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
							new ContentString("3"),
							null,
								null,
							ChallengeBucketId.PuzzleRaceBucket,
							609,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// Reuses the consecutive nightmare-bot stat and count of 2 from the _27 case
				// above. Here StaggeredBlockLock is a named modifier instead of a random-modifier
				// count, and there is no rubber-banding pair.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_69:
					if (!isCompleted)
					{
						// The bot text, "2" and RobotNightmarePlural, sits in the second and third
						// ContentString slots, and the modifier StringId sits in the fourth.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver05,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("2"),
							new ContentString(StringId.RobotNightmarePlural),
							new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							609,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2,
								StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
					}
					else
					{
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver05,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("2"),
							new ContentString(StringId.RobotNightmarePlural),
							new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							609,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// First of the NoResets cases. After its counted pairs, TestStat receives a
				// trailing StatType.PuzzleRaceResetsInSession with no count, unlike every earlier
				// stat, which is followed by a number.
				case ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_7:
					if (!isCompleted)
					{
						// Only one ContentString, "5", follows the PuzzleRace text, and the next
						// three slots are null. The "5" lines up with
						// ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver06,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("5"),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							509,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1,
								StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1,
								StatType.PuzzleRaceResetsInSession));
					}
					else
					{
						// Completed counterpart; it keeps the three null ContentString slots and
						// the value 509.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver06,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("5"),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							509,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// Named-modifier counterpart of the case above. Sprouts is given as a StringId
				// instead of a count, and the rubber-banding pair and the trailing reset stat are
				// kept.
				case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_9:
					if (!isCompleted)
					{
						// The Sprouts StringId is the only ContentString after PuzzleRace, and it
						// is checked through ConsecutiveMatchPlaysUsingSprouts.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver07,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierSprouts),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							509,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsingSprouts, 1,
								StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1,
								StatType.PuzzleRaceResetsInSession));
					}
					else
					{
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver07,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierSprouts),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							509,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// Combines a named modifier, handicap level 3 and the trailing
				// PuzzleRaceResetsInSession, so the condition lists three counted pairs and then
				// the unpaired stat.
				case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_32:
					if (!isCompleted)
					{
						// The "3" text matches ConsecutiveMatchPlaysUsingHandicapLevel3, and
						// NoRepeatedColumns3 matches ConsecutiveMatchPlaysUsingNoRepeatedColumns3.
						// The integer is 1109.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver09,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
							new ContentString("3"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1109,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1,
								StatType.PuzzleRaceResetsInSession));
					}
					else
					{
						// Completed counterpart with the NoResets handicapping quest string and no
						// tracking.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver09,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
							new ContentString("3"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1109,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// Differs from the _19 case only in its small image, in "9" tested through the
				// 9OrMore stat, and in the value 909 where _19 has 809.
				case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_22:
					if (!isCompleted)
					{
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver10,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString("9"),
							new ContentString("2"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							909,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					}
					else
					{
						// Completed counterpart of the _22 case with the value 909.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver10,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString("9"),
							new ContentString("2"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							909,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// A "2" checked through ConsecutiveMatchPlaysUsingHandicapLevel2or3, with
				// NoRepeatedColumns3 as the named modifier. The _14 and _17 cases pass "3" instead
				// and test HandicapLevel3.
				case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_31:
					if (!isCompleted)
					{
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver11,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
							new ContentString("2"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1109,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					}
					else
					{
						// Completed counterpart with the value 1109.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallSilver11,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
							new ContentString("2"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1109,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// In this bot case, RobotHardPlural goes with
				// TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace and a count of 3
				// matching the "3" text. ColumnFlip is the named modifier and is tested through
				// its consecutive-plays stat.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_103:
					if (!isCompleted)
					{
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold01,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.RobotHardPlural),
							new ContentString(StringId.ConfigurationModifierColumnFlip),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							909,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
								StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
					}
					else
					{
						// Completed counterpart with the value 909 and the same bot and modifier
						// texts.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold01,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.RobotHardPlural),
							new ContentString(StringId.ConfigurationModifierColumnFlip),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							909,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// Same as the _103 case except for the modifier SecondShotPassThrough and its
				// matching stat, the small image and the value 1009.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_115:
					if (!isCompleted)
					{
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold02,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.RobotHardPlural),
							new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1009,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
								StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
					}
					else
					{
						// Completed counterpart with the value 1009.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold02,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.RobotHardPlural),
							new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1009,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// The only case here whose tracked stat has no Consecutive in its name:
				// TotalMatchVictoriesOverNightmareBotPuzzleRace. It is also the only case passing
				// -1 where the others pass values from 409 to 1109. The fourth ContentString slot
				// is null, and no modifier stat is tested.
				case ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_11:
					if (!isCompleted)
					{
						// The condition pairs the nightmare-bot victory count of 3 with
						// ConsecutiveMatchPlaysWithRubberBandingEnabled, and nothing else.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold03,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.RobotNightmarePlural),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							-1,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, 3,
								StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					else
					{
						// The completed branch passes the same -1 through to the constructor
						// unchanged.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold03,
							ChallengeImage.ForegroundPuzzleRace,
							5800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.RobotNightmarePlural),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							-1,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// First case with 5825 as the fifth argument instead of 5800, and every case after
				// it does the same. Only one win is asked for, so it uses singular RobotNightmare
				// with "1" and plain TestStat with a count of 1. Every other bot or human case
				// here uses TestStatAndResetStartingValueWhenQueried.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_126:
					if (!isCompleted)
					{
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold04,
							ChallengeImage.ForegroundPuzzleRace,
							5825,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.RobotNightmare),
							new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1109,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
					}
					else
					{
						// Completed counterpart with 5825 and the value 1109.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold04,
							ChallengeImage.ForegroundPuzzleRace,
							5825,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.RobotNightmare),
							new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1109,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// Random-modifier NoResets handicap case. The "5" text goes with the 5OrMore stat
				// and the "3" with HandicapLevel3, followed by the unpaired
				// PuzzleRaceResetsInSession.
				case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_11:
					if (!isCompleted)
					{
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold05,
							ChallengeImage.ForegroundPuzzleRace,
							5825,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString("5"),
							new ContentString("3"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							509,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1,
								StatType.PuzzleRaceResetsInSession));
					}
					else
					{
						// Completed counterpart with 5825 and the value 509.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold05,
							ChallengeImage.ForegroundPuzzleRace,
							5825,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString("5"),
							new ContentString("3"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							509,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// StaggeredBlockLock counterpart of the Sprouts NoResets case _9. It keeps the
				// rubber-banding pair and the trailing reset stat, and uses the value 609.
				case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_11:
					if (!isCompleted)
					{
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold06,
							ChallengeImage.ForegroundPuzzleRace,
							5825,
							StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							609,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1,
								StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1,
								StatType.PuzzleRaceResetsInSession));
					}
					else
					{
						// Completed counterpart; only the StaggeredBlockLock ContentString follows
						// PuzzleRace.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold06,
							ChallengeImage.ForegroundPuzzleRace,
							5825,
							StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							609,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// Same as the _11 NoResets handicap case except for "6" tested through
				// ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, the small image and the value
				// 609.
				case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_14:
					if (!isCompleted)
					{
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold07,
							ChallengeImage.ForegroundPuzzleRace,
							5825,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString("6"),
							new ContentString("3"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							609,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1,
								StatType.PuzzleRaceResetsInSession));
					}
					else
					{
						// Completed counterpart with 5825 and the value 609.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold07,
							ChallengeImage.ForegroundPuzzleRace,
							5825,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString("6"),
							new ContentString("3"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							609,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// Random-modifier handicap case without the reset stat. The "4" matches
				// ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, the lowest random-modifier
				// count in this method, and the "3" matches HandicapLevel3.
				case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_8:
					if (!isCompleted)
					{
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold08,
							ChallengeImage.ForegroundPuzzleRace,
							5825,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString("4"),
							new ContentString("3"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							409,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					else
					{
						// Completed counterpart with the value 409, the lowest of these integers
						// apart from the -1 case.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold08,
							ChallengeImage.ForegroundPuzzleRace,
							5825,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString("4"),
							new ContentString("3"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							409,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// Identical to the _8 case except for "5" with the 5OrMore stat, the small image
				// and the value 509.
				case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_11:
					if (!isCompleted)
					{
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold09,
							ChallengeImage.ForegroundPuzzleRace,
							5825,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString("5"),
							new ContentString("3"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							509,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
								StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					else
					{
						// Completed counterpart with 5825 and the value 509.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold09,
							ChallengeImage.ForegroundPuzzleRace,
							5825,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString("5"),
							new ContentString("3"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							509,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// Human rubber-banding case like _31. It has a count of 3 matching "3", "10"
				// checked through ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, the
				// rubber-banding pair and the value 1009.
				case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_35:
					if (!isCompleted)
					{
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold10,
							ChallengeImage.ForegroundPuzzleRace,
							5825,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString("10"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1009,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
								StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1,
								StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					else
					{
						// Completed counterpart, keeping PlayerHumanPlural and "10" in the text
						// with no tracking arguments.
						return new Challenge(challengeId,
							ChallengeImage.BackgroundBigRainbow01,
							ChallengeImage.BackgroundSmallGold10,
							ChallengeImage.ForegroundPuzzleRace,
							5825,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString("10"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1009,
							null,
							null,
							StatType.Null,
							null,
							null);
					}
				// An id outside the cases above gets no Challenge here, whatever isCompleted is,
				// and null comes back to the caller.
				default:
					return null;
			}
		}
	}
}
