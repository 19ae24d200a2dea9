/*
 * Turns a challenge id from one fixed group into a Challenge. The flag picks one of two forms. For
 * an unfinished challenge, each case passes display images, a text template and its fill-in
 * values, a stats group that matches the game mode, an optional countdown-timer enhancer, the stat
 * to track, a starting value read from that stat, and a completion test built on the same stat.
 * For a finished challenge, each case keeps the same display values but passes null or
 * StatType.Null for every tracking argument. Any id outside the group gives null.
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
		/// Builds the Challenge for challengeId, or returns null when the id has no case here. A
		/// caller must check for null before using the result. When isCompleted is true, the
		/// returned Challenge looks the same on screen as the unfinished one but has no stats
		/// group, enhancer, tracked stat, starting value or test, so nothing further is measured
		/// for it.
		/// </summary>
		private static Challenge GetBattle1916To1942Challenge(ChallengeAndMedalId challengeId,
				bool isCompleted)
		{
			// Every unfinished branch below follows the same pattern. It names one StatType three
			// times: as the tracked stat, in StartingValueFromStat and as the first argument of
			// TestStatAndResetStartingValueWhenQueried. It uses statsIEliminationMatchVictories
			// for Elimination cases and statsIFreeplayMatchVictories for Freeplay cases. The fifth
			// constructor argument never falls from one case to the next, rising from 4100 to 4325
			// in steps of 25.
			switch (challengeId)
			{
				// Elimination against nightmare bots with a handicap. The text fills Elimination,
				// "3", RobotNightmarePlural and "2". The test target is 3 victories on the
				// nightmare-bot Elimination stat. The extra pair is
				// ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1. The displayed "2"
				// corresponds to that Level2or3 stat, in the same way that the cases showing "3"
				// pair with ConsecutiveMatchPlaysUsingHandicapLevel3.
				case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_10:
					// Only this branch gets noEnhancer together with the tracking arguments. The
					// else branch after it repeats the first thirteen arguments unchanged, so the
					// finished challenge keeps its image and text. If the two copies are changed
					// separately, the finished and unfinished forms will look different.
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundBattle, 4100, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString("2"), null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotElimination, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundBattle, 4100, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString("2"), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Freeplay against hard bots on a 180-second countdown with no mismatches. The
				// displayed "180" and "3" match the last two enhancer arguments (3, 180) and the
				// test target of 3. If one of these is changed without the others, the text and
				// the check disagree.
				case ChallengeAndMedalId.I90_FreeplayMatchVictoryOverBotTimerNoMismatches_2:
					// The enhancer uses CountdownTimer, ModeType.Freeplay and
					// PlayerType.RobotHard, and its fourth argument is false. In every
					// TimerNoMismatch case in this method that argument is false; in every plain
					// Timer case it is true. The test adds StatType.MismatchesInSession as a third
					// argument, with no fourth.
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundBattle, 4100, StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch, new ContentString(StringId.Freeplay), new ContentString("180"), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, false, 0, 0, 0, false, PlayerType.RobotHard, false, 3, 180), StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3, StatType.MismatchesInSession));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundBattle, 4100, StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch, new ContentString(StringId.Freeplay), new ContentString("180"), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Elimination against easy bots on a 120-second countdown. This is the only case
				// that uses RobotEasy. The test counts
				// TotalMatchVictoriesOverEasyBotOrHarderElimination up to 3, and it passes no
				// extra stat, which is the two-argument form of the test also used by the other
				// plain Timer cases.
				case ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_4:
					// The enhancer ends with 3 and 120, matching the displayed "3" and "120". Its
					// fourth argument is true, as in the other plain Timer cases. The stat name
					// includes OrHarder, while the displayed opponent is RobotEasyPlural.
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundBattle, 4100, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer, new ContentString(StringId.Elimination), new ContentString("120"), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, true, 0, 0, 0, false, PlayerType.RobotEasy, false, 3, 120), StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundBattle, 4100, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer, new ContentString(StringId.Elimination), new ContentString("120"), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Freeplay against human players with a handicap. The text fills Freeplay, "3",
				// PlayerHumanPlural and "3". The tracked stat is
				// TotalMatchVictoriesOverAnyHumanFreeplay with a target of 3. The extra pair is
				// ConsecutiveMatchPlaysUsingHandicapLevel3 with 1, which lines up with the second
				// displayed "3".
				case ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_8:
					// Handicap cases pass noEnhancer instead of building a
					// ChallengeGameplayEnhancer; in these cases the handicap requirement goes into
					// the test's extra stat, not into an enhancer. The fifth argument here is
					// 4125, the first step above the 4100 used by the three cases before it.
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundBattle, 4125, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanFreeplay, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundBattle, 4125, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Elimination against hard bots on a 180-second countdown with no mismatches. It
				// mirrors the Freeplay case I90_FreeplayMatchVictoryOverBotTimerNoMismatches_2 but
				// uses ModeType.Elimination, statsIEliminationMatchVictories and
				// TotalMatchVictoriesOverHardBotOrHarderElimination. The target is 3 with
				// MismatchesInSession.
				case ChallengeAndMedalId.I9_EliminationMatchVictoryOverBotTimerNoMismatches_2:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundBattle, 4150, StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch, new ContentString(StringId.Elimination), new ContentString("180"), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, false, 0, 0, 0, false, PlayerType.RobotHard, false, 3, 180), StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3, StatType.MismatchesInSession));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundBattle, 4150, StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch, new ContentString(StringId.Elimination), new ContentString("180"), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Elimination against human players with a level-3 handicap. It mirrors
				// I42_FreeplayMatchVictoryOverAnyHumanHandicapping_8 with the Elimination text,
				// stats group and TotalMatchVictoriesOverAnyHumanElimination. The target is 3,
				// plus ConsecutiveMatchPlaysUsingHandicapLevel3 with 1.
				case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_8:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundBattle, 4150, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanElimination, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundBattle, 4150, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Freeplay against nightmare bots with a handicap whose displayed level is "2",
				// paired with ConsecutiveMatchPlaysUsingHandicapLevel2or3 and 1. The target is 3
				// on TotalMatchVictoriesOverNightmareBotFreeplay. From this case on, the big
				// background changes from Platinum02 to Rainbow01.
				case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_10:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle, 4150, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString("2"), null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotFreeplay, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle, 4150, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString("2"), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Freeplay against human players on a 45-second countdown. The enhancer's opponent
				// argument is PlayerType.Local, not a robot type, as in the other human-opponent
				// timer cases. The enhancer ends with 3 and 45, matching the displayed "45" and
				// "3", and the test target is 3 with no extra stat.
				case ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_5:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle, 4175, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer, new ContentString(StringId.Freeplay), new ContentString("45"), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, true, 0, 0, 0, false, PlayerType.Local, false, 3, 45), StatType.TotalMatchVictoriesOverAnyHumanFreeplay, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 3));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle, 4175, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer, new ContentString(StringId.Freeplay), new ContentString("45"), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Elimination against hard bots with rubber banding. The template takes only three
				// fill-ins (Elimination, "3", RobotHardPlural), so the fourth and fifth slots are
				// null. The test adds ConsecutiveMatchPlaysWithRubberBandingEnabled with 1, in the
				// same form as the handicap cases.
				case ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_9:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle, 4200, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle, 4200, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Freeplay against nightmare bots with no extra condition. The displayed count "2"
				// matches the test target of 2 on TotalMatchVictoriesOverNightmareBotFreeplay. The
				// test uses the two-argument form, and no enhancer is given.
				case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_10:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle, 4200, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotFreeplay, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 2));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle, 4200, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Elimination against human players on a 180-second countdown with no mismatches.
				// The enhancer passes ModeType.Elimination and PlayerType.Local with 3 and 180.
				// The test counts TotalMatchVictoriesOverAnyHumanElimination to 3 with
				// MismatchesInSession.
				case ChallengeAndMedalId.I90_EliminationMatchVictoryOverAnyPlayerTimerNoMismatches_2:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle, 4200, StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch, new ContentString(StringId.Elimination), new ContentString("180"), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, false, 0, 0, 0, false, PlayerType.Local, false, 3, 180), StatType.TotalMatchVictoriesOverAnyHumanElimination, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 3, StatType.MismatchesInSession));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle, 4200, StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch, new ContentString(StringId.Elimination), new ContentString("180"), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// A stricter version of I40_FreeplayMatchVictoryOverBotHandicapping_10. It has the
				// same nightmare-bot Freeplay stat and target of 3, but the displayed handicap is
				// "3" and the extra stat is ConsecutiveMatchPlaysUsingHandicapLevel3 instead of
				// Level2or3.
				case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_11:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle, 4200, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString("3"), null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotFreeplay, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle, 4200, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString("3"), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Freeplay against medium bots on a 45-second countdown. The enhancer uses
				// PlayerType.RobotMedium, and its fourth argument is true. The test counts
				// TotalMatchVictoriesOverMediumBotOrHarderFreeplay up to 3 with no extra stat.
				case ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_5:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundBattle, 4200, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer, new ContentString(StringId.Freeplay), new ContentString("45"), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, true, 0, 0, 0, false, PlayerType.RobotMedium, false, 3, 45), StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundBattle, 4200, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer, new ContentString(StringId.Freeplay), new ContentString("45"), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Elimination against medium bots on a 120-second countdown. It matches
				// I7_EliminationMatchVictoryOverBotTimer_4 except for the opponent:
				// RobotMediumPlural in the text, PlayerType.RobotMedium in the enhancer, and the
				// medium-or-harder Elimination stat.
				case ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_5:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundBattle, 4225, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer, new ContentString(StringId.Elimination), new ContentString("120"), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, true, 0, 0, 0, false, PlayerType.RobotMedium, false, 3, 120), StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundBattle, 4225, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer, new ContentString(StringId.Elimination), new ContentString("120"), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Freeplay against human players on a 180-second countdown with no mismatches. The
				// enhancer's fourth argument is false, it uses PlayerType.Local, and it ends with
				// 3 and 180. The test is 3 victories on TotalMatchVictoriesOverAnyHumanFreeplay
				// with MismatchesInSession.
				case ChallengeAndMedalId.I91_FreeplayMatchVictoryOverAnyPlayerTimerNoMismatches_2:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundBattle, 4225, StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch, new ContentString(StringId.Freeplay), new ContentString("180"), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, false, 0, 0, 0, false, PlayerType.Local, false, 3, 180), StatType.TotalMatchVictoriesOverAnyHumanFreeplay, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 3, StatType.MismatchesInSession));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundBattle, 4225, StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch, new ContentString(StringId.Freeplay), new ContentString("180"), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Elimination against hard bots with no mismatches and no timer, so it passes
				// noEnhancer. The displayed "2" matches the test target of 2, and
				// MismatchesInSession is the third test argument.
				case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_7:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundBattle, 4225, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString(StringId.Elimination), new ContentString("2"), new ContentString(StringId.RobotHardPlural), null, null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 2, StatType.MismatchesInSession));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundBattle, 4225, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString(StringId.Elimination), new ContentString("2"), new ContentString(StringId.RobotHardPlural), null, null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// The Freeplay counterpart of the previous case. It has the same target of 2 with
				// MismatchesInSession, but uses statsIFreeplayMatchVictories and
				// TotalMatchVictoriesOverHardBotOrHarderFreeplay. The fifth argument is 4250, the
				// only case with that value.
				case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_7:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundBattle, 4250, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString(StringId.Freeplay), new ContentString("2"), new ContentString(StringId.RobotHardPlural), null, null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 2, StatType.MismatchesInSession));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundBattle, 4250, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString(StringId.Freeplay), new ContentString("2"), new ContentString(StringId.RobotHardPlural), null, null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// A stricter version of I4_EliminationMatchVictoryOverBotHandicapping_10. It
				// tracks the same nightmare-bot Elimination stat to 3, but the displayed handicap
				// is "3" and the extra stat is ConsecutiveMatchPlaysUsingHandicapLevel3 with 1.
				case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_11:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundBattle, 4275, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString("3"), null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotElimination, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundBattle, 4275, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString("3"), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Elimination against nightmare bots, plain form. The target of 2 matches the
				// displayed "2". The next case uses the same stat and differs only in its small
				// background and a target of 3.
				case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_10:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundBattle, 4275, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotElimination, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 2));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundBattle, 4275, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Same as the case above with a target of 3. Both read their starting value from
				// TotalMatchVictoriesOverNightmareBotElimination, so in their unfinished forms
				// each begins from that stat's value at the time its Challenge is built.
				case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_11:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundBattle, 4275, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotElimination, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundBattle, 4275, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Freeplay against hard bots on a 45-second countdown. The enhancer uses
				// PlayerType.RobotHard, a true fourth argument, and ends with 3 and 45. The test
				// counts TotalMatchVictoriesOverHardBotOrHarderFreeplay to 3 with no extra stat.
				case ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_6:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundBattle, 4275, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer, new ContentString(StringId.Freeplay), new ContentString("45"), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, true, 0, 0, 0, false, PlayerType.RobotHard, false, 3, 45), StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundBattle, 4275, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer, new ContentString(StringId.Freeplay), new ContentString("45"), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Elimination against a single nightmare bot with no mismatches. The text uses the
				// singular RobotNightmare, not the plural, to go with the count "1". The test
				// target is 1 with MismatchesInSession.
				case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_8:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundBattle, 4300, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.RobotNightmare), null, null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotElimination, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 1, StatType.MismatchesInSession));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundBattle, 4300, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.RobotNightmare), null, null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Freeplay against nightmare bots on a 180-second countdown with no mismatches.
				// The enhancer passes PlayerType.RobotNightmare with 3 and 180. The test counts
				// the nightmare-bot Freeplay stat to 3 with MismatchesInSession. From this case
				// on, the big background is Rainbow02.
				case ChallengeAndMedalId.I90_FreeplayMatchVictoryOverBotTimerNoMismatches_3:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle, 4300, StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch, new ContentString(StringId.Freeplay), new ContentString("180"), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, false, 0, 0, 0, false, PlayerType.RobotNightmare, false, 3, 180), StatType.TotalMatchVictoriesOverNightmareBotFreeplay, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3, StatType.MismatchesInSession));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle, 4300, StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch, new ContentString(StringId.Freeplay), new ContentString("180"), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// The Elimination counterpart of the previous case. It uses ModeType.Elimination,
				// statsIEliminationMatchVictories and
				// TotalMatchVictoriesOverNightmareBotElimination, with the same 180-second
				// countdown, target of 3 and MismatchesInSession test.
				case ChallengeAndMedalId.I9_EliminationMatchVictoryOverBotTimerNoMismatches_3:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle, 4300, StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch, new ContentString(StringId.Elimination), new ContentString("180"), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, false, 0, 0, 0, false, PlayerType.RobotNightmare, false, 3, 180), StatType.TotalMatchVictoriesOverNightmareBotElimination, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3, StatType.MismatchesInSession));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle, 4300, StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch, new ContentString(StringId.Elimination), new ContentString("180"), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Freeplay against nightmare bots, plain form, with a target of 3 and no extra
				// stat. It shares its stat with the Freeplay nightmare-bot cases above, so every
				// one of them reads its starting value from
				// TotalMatchVictoriesOverNightmareBotFreeplay.
				case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_11:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle, 4300, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotFreeplay, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle, 4300, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Elimination against hard bots on a 120-second countdown. It is the third
				// 120-second Elimination timer case, after the easy and medium ones. Here the
				// opponent is RobotHard and the tracked stat is
				// TotalMatchVictoriesOverHardBotOrHarderElimination, with a target of 3.
				case ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_6:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle, 4300, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer, new ContentString(StringId.Elimination), new ContentString("120"), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, true, 0, 0, 0, false, PlayerType.RobotHard, false, 3, 120), StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle, 4300, StringId.QuestMultiplayerMatchVictoryOverPlayerTimer, new ContentString(StringId.Elimination), new ContentString("120"), new ContentString("3"), new ContentString(StringId.RobotHardPlural), null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Freeplay against a single nightmare bot with no mismatches. It uses the singular
				// RobotNightmare text with "1", and the test target is 1 with MismatchesInSession.
				// Its fifth argument, 4325, is the highest in this method.
				case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_8:
					if (!isCompleted)
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle, 4325, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.RobotNightmare), null, null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotFreeplay, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 1, StatType.MismatchesInSession));
					else
						return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle, 4325, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.RobotNightmare), null, null, ChallengeBucketId.BattleBucket, -1, null, null, StatType.Null, null, null);
				// Any id without a case above, whatever isCompected's value, reaches this line and
				// gets null instead of an exception, so a caller must handle a null Challenge.
				default:
					return null;
			}
		}
	}
}
