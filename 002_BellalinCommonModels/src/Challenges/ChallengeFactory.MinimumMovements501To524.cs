/*
 * Builds a new Challenge for each of the twenty-four ids C_MinMoves_71 through C_MinMoves_94, as
 * one part of the static partial ChallengeFactory class. The caller passes an id and whether that
 * challenge is already completed. The switch supplies the id's fixed images, integers and label
 * strings, all in MinimumMovementsBucket. The completion flag then decides whether tracking parts
 * are attached: the open form carries the class-level statsCMinMoves, a HorizontalMovesCounter
 * enhancer for ModeType.StandardStoryPuzzle and TotalMatchVictoriesStoryLevel stat hooks, while
 * the completed form passes null or StatType.Null for all of them. Any id outside the range yields
 * null.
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
		/// Returns a fresh Challenge on every call; nothing is cached here, so two calls with the
		/// same arguments give two separate objects. For an open challenge, StartingValueFromStat
		/// and TestStatAndResetStartingValueWhenQueried run during the call itself, because their
		/// results are arguments to the constructor. C# evaluates those arguments left to right, so
		/// StartingValueFromStat runs before the test helper is invoked. Both are given
		/// StatType.TotalMatchVictoriesStoryLevel, and the test helper also gets the constant 1.
		/// </summary>
		private static Challenge GetMinimumMovements501To524Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Every case returns from both of its branches, so control never falls from one case
			// into the next. The switch has no default label; an unmatched id leaves the switch
			// and reaches the null return at the end. The cases run in id order 71 to 94, and
			// their level labels climb from "8-27" to "11-15".
			switch(challengeId)
			{
				// For C_MinMoves_71 the labels are "8-27" and "24". The integer 826 after the
				// bucket id equals the first label part times 100 plus the second part minus one:
				// 8*100 + 27 - 1 = 826. The enhancer repeats 826 as its third argument and 24, the
				// second label, as its last. These three pairings hold in every case here, so a
				// change to one value should be mirrored in its partner.
				case ChallengeAndMedalId.C_MinMoves_71:
					// The two constructor calls share their first thirteen arguments. They differ
					// only in the last six: the open branch passes statsCMinMoves, a new enhancer,
					// StatType.TotalMatchVictoriesStoryLevel and the two helper results, and the
					// completed branch passes null, null, StatType.Null, null, null. A completed
					// challenge therefore keeps its images, labels and integers but has no
					// enhancer or stat hooks attached.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_71, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundMinimumMovements, 3325, StringId.QuestStoryMinMoves, new ContentString("8-27"), new ContentString("24"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 826, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 826, true, 0, 0, 0, false, PlayerType.None, false, 0, 24), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_71, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundMinimumMovements, 3325, StringId.QuestStoryMinMoves, new ContentString("8-27"), new ContentString("24"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 826, null, null, StatType.Null, null, null);
				// C_MinMoves_72 starts chapter 9 with label "9-1", so the level integer drops to
				// its lowest form in that chapter: 9*100 + 1 - 1 = 900. The move label "13" is the
				// smallest value in the method and also becomes the enhancer's last argument.
				case ChallengeAndMedalId.C_MinMoves_72:
					// Only the first argument of the open branch differs in kind from the
					// completed branch; every shared value, such as 3350 and SmallSilver09,
					// appears identically in both calls.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_72, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundMinimumMovements, 3350, StringId.QuestStoryMinMoves, new ContentString("9-1"), new ContentString("13"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 900, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 900, true, 0, 0, 0, false, PlayerType.None, false, 0, 13), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_72, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundMinimumMovements, 3350, StringId.QuestStoryMinMoves, new ContentString("9-1"), new ContentString("13"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 900, null, null, StatType.Null, null, null);
				// C_MinMoves_73 uses label "9-4", giving 9*100 + 4 - 1 = 903 for both the level
				// integer and the enhancer's third argument. Its move label "19" is repeated as
				// the enhancer's final argument.
				case ChallengeAndMedalId.C_MinMoves_73:
					// If this branch and the completed one disagreed on the shared values, such as
					// 3375 or BackgroundSmallGold03, the same id would show differently before and
					// after completion.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_73, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundMinimumMovements, 3375, StringId.QuestStoryMinMoves, new ContentString("9-4"), new ContentString("19"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 903, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 903, true, 0, 0, 0, false, PlayerType.None, false, 0, 19), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_73, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundMinimumMovements, 3375, StringId.QuestStoryMinMoves, new ContentString("9-4"), new ContentString("19"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 903, null, null, StatType.Null, null, null);
				// C_MinMoves_74 maps "9-6" to 905 and sets the move label and enhancer limit to
				// 28. Its integer 3400 is the first value shared by two consecutive cases, 74 and
				// 75.
				case ChallengeAndMedalId.C_MinMoves_74:
					// The open branch builds its enhancer inline, so each call yields a separate
					// ChallengeGameplayEnhancer with the fixed values true, zeros, false,
					// PlayerType.None and false between 905 and 28.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_74, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundMinimumMovements, 3400, StringId.QuestStoryMinMoves, new ContentString("9-6"), new ContentString("28"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 905, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 905, true, 0, 0, 0, false, PlayerType.None, false, 0, 28), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_74, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundMinimumMovements, 3400, StringId.QuestStoryMinMoves, new ContentString("9-6"), new ContentString("28"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 905, null, null, StatType.Null, null, null);
				// C_MinMoves_75 maps "9-12" to 9*100 + 12 - 1 = 911, with the move label "40"
				// repeated in the enhancer. The small background moves on to the Platinum03 image.
				case ChallengeAndMedalId.C_MinMoves_75:
					// The stat test helper is again called with TotalMatchVictoriesStoryLevel and
					// 1, the same pair used by every open branch in this method.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_75, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundMinimumMovements, 3400, StringId.QuestStoryMinMoves, new ContentString("9-12"), new ContentString("40"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 911, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 911, true, 0, 0, 0, false, PlayerType.None, false, 0, 40), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_75, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundMinimumMovements, 3400, StringId.QuestStoryMinMoves, new ContentString("9-12"), new ContentString("40"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 911, null, null, StatType.Null, null, null);
				// C_MinMoves_76 maps "9-16" to 915 with a move value of 47. The integer rises to
				// 3450, and that value is shared with the next case.
				case ChallengeAndMedalId.C_MinMoves_76:
					// The completed form's trailing null, null, StatType.Null, null, null mirrors
					// the open form's five tracking arguments one for one.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_76, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundMinimumMovements, 3450, StringId.QuestStoryMinMoves, new ContentString("9-16"), new ContentString("47"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 915, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 915, true, 0, 0, 0, false, PlayerType.None, false, 0, 47), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_76, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundMinimumMovements, 3450, StringId.QuestStoryMinMoves, new ContentString("9-16"), new ContentString("47"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 915, null, null, StatType.Null, null, null);
				// C_MinMoves_77 maps "9-17" to 916. Its move value 60 is the largest in chapter 9,
				// and it is repeated as the enhancer's last argument.
				case ChallengeAndMedalId.C_MinMoves_77:
					// The small background switches to the Rainbow04 image here, while the big
					// background stays BackgroundBigPlatinum02 up to case 78.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_77, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundMinimumMovements, 3450, StringId.QuestStoryMinMoves, new ContentString("9-17"), new ContentString("60"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 916, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 916, true, 0, 0, 0, false, PlayerType.None, false, 0, 60), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_77, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundMinimumMovements, 3450, StringId.QuestStoryMinMoves, new ContentString("9-17"), new ContentString("60"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 916, null, null, StatType.Null, null, null);
				// C_MinMoves_78 maps "9-21" to 9*100 + 21 - 1 = 920, with 46 as both label and
				// enhancer limit. It is the last case using BackgroundBigPlatinum02.
				case ChallengeAndMedalId.C_MinMoves_78:
					// Both branches keep 3500, which cases 79 and 80 also use, so three
					// consecutive ids share this integer.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_78, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundMinimumMovements, 3500, StringId.QuestStoryMinMoves, new ContentString("9-21"), new ContentString("46"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 920, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 920, true, 0, 0, 0, false, PlayerType.None, false, 0, 46), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_78, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundMinimumMovements, 3500, StringId.QuestStoryMinMoves, new ContentString("9-21"), new ContentString("46"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 920, null, null, StatType.Null, null, null);
				// C_MinMoves_79 maps "9-24" to 923, with a move value of 37. The big background
				// changes to BackgroundBigRainbow01, which the cases through 88 keep.
				case ChallengeAndMedalId.C_MinMoves_79:
					// The open branch needs statsCMinMoves; the completed branch passes null in
					// that position instead.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_79, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundMinimumMovements, 3500, StringId.QuestStoryMinMoves, new ContentString("9-24"), new ContentString("37"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 923, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 923, true, 0, 0, 0, false, PlayerType.None, false, 0, 37), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_79, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundMinimumMovements, 3500, StringId.QuestStoryMinMoves, new ContentString("9-24"), new ContentString("37"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 923, null, null, StatType.Null, null, null);
				// C_MinMoves_80 maps "9-29" to 928, the last chapter-9 level here, with a move
				// value of 54 in both the label and the enhancer.
				case ChallengeAndMedalId.C_MinMoves_80:
					// The only differences between this branch and the completed branch are the
					// five tracking arguments that follow the integer 928.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_80, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundMinimumMovements, 3500, StringId.QuestStoryMinMoves, new ContentString("9-29"), new ContentString("54"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 928, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 928, true, 0, 0, 0, false, PlayerType.None, false, 0, 54), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_80, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundMinimumMovements, 3500, StringId.QuestStoryMinMoves, new ContentString("9-29"), new ContentString("54"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 928, null, null, StatType.Null, null, null);
				// C_MinMoves_81 starts chapter 10 with "10-2", so the level integer becomes 10*100
				// + 2 - 1 = 1001. The pattern keeps the chapter in the hundreds and thousands
				// digits, and the enhancer limit is 24.
				case ChallengeAndMedalId.C_MinMoves_81:
					// The integers in this method never decrease from one case to the next,
					// stepping by 0, 25 or 50; here the value is 3525.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_81, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundMinimumMovements, 3525, StringId.QuestStoryMinMoves, new ContentString("10-2"), new ContentString("24"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1001, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1001, true, 0, 0, 0, false, PlayerType.None, false, 0, 24), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_81, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundMinimumMovements, 3525, StringId.QuestStoryMinMoves, new ContentString("10-2"), new ContentString("24"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1001, null, null, StatType.Null, null, null);
				// C_MinMoves_82 maps "10-4" to 1003 with a move value of 32, using the Silver10
				// small background.
				case ChallengeAndMedalId.C_MinMoves_82:
					// The enhancer's third argument must stay equal to the 1003 passed right after
					// the bucket id in both branches.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_82, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundMinimumMovements, 3550, StringId.QuestStoryMinMoves, new ContentString("10-4"), new ContentString("32"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1003, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1003, true, 0, 0, 0, false, PlayerType.None, false, 0, 32), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_82, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundMinimumMovements, 3550, StringId.QuestStoryMinMoves, new ContentString("10-4"), new ContentString("32"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1003, null, null, StatType.Null, null, null);
				// C_MinMoves_83 maps "10-7" to 10*100 + 7 - 1 = 1006. The move label "44" is
				// repeated as the enhancer's last argument.
				case ChallengeAndMedalId.C_MinMoves_83:
					// The integer 3575 appears in this case and the next, so cases 83 and 84 share
					// it.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_83, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundMinimumMovements, 3575, StringId.QuestStoryMinMoves, new ContentString("10-7"), new ContentString("44"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1006, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1006, true, 0, 0, 0, false, PlayerType.None, false, 0, 44), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_83, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundMinimumMovements, 3575, StringId.QuestStoryMinMoves, new ContentString("10-7"), new ContentString("44"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1006, null, null, StatType.Null, null, null);
				// C_MinMoves_84 maps "10-14" to 1013. Its move value 23 is lower than that of its
				// neighbours, showing that move counts do not follow level order.
				case ChallengeAndMedalId.C_MinMoves_84:
					// The open branch requests the story-win stat twice: once for the starting
					// value and once for the reset test.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_84, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundMinimumMovements, 3575, StringId.QuestStoryMinMoves, new ContentString("10-14"), new ContentString("23"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1013, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1013, true, 0, 0, 0, false, PlayerType.None, false, 0, 23), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_84, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundMinimumMovements, 3575, StringId.QuestStoryMinMoves, new ContentString("10-14"), new ContentString("23"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1013, null, null, StatType.Null, null, null);
				// C_MinMoves_85 maps "10-15" to 1014 with a move value of 28. The integer moves up
				// to 3600, which case 86 shares.
				case ChallengeAndMedalId.C_MinMoves_85:
					// The small background becomes Platinum05 here and Platinum10 in the next
					// case, continuing the paired pattern of image numbers.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_85, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundMinimumMovements, 3600, StringId.QuestStoryMinMoves, new ContentString("10-15"), new ContentString("28"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1014, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1014, true, 0, 0, 0, false, PlayerType.None, false, 0, 28), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_85, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundMinimumMovements, 3600, StringId.QuestStoryMinMoves, new ContentString("10-15"), new ContentString("28"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1014, null, null, StatType.Null, null, null);
				// C_MinMoves_86 maps "10-16" to 10*100 + 16 - 1 = 1015, with 26 as both the move
				// label and the enhancer limit.
				case ChallengeAndMedalId.C_MinMoves_86:
					// The completed branch passes StatType.Null instead of a real stat, so no stat
					// is tied to the finished challenge.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_86, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundMinimumMovements, 3600, StringId.QuestStoryMinMoves, new ContentString("10-16"), new ContentString("26"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1015, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1015, true, 0, 0, 0, false, PlayerType.None, false, 0, 26), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_86, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundMinimumMovements, 3600, StringId.QuestStoryMinMoves, new ContentString("10-16"), new ContentString("26"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1015, null, null, StatType.Null, null, null);
				// C_MinMoves_87 maps "10-21" to 1020 with a move value of 39, and the integer
				// rises to 3625.
				case ChallengeAndMedalId.C_MinMoves_87:
					// The open branch repeats 1020 as the enhancer's third argument and 39 as its
					// last.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_87, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundMinimumMovements, 3625, StringId.QuestStoryMinMoves, new ContentString("10-21"), new ContentString("39"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1020, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1020, true, 0, 0, 0, false, PlayerType.None, false, 0, 39), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_87, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundMinimumMovements, 3625, StringId.QuestStoryMinMoves, new ContentString("10-21"), new ContentString("39"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1020, null, null, StatType.Null, null, null);
				// C_MinMoves_88 maps "10-23" to 1022 with a move value of 19. It is the last case
				// using BackgroundBigRainbow01.
				case ChallengeAndMedalId.C_MinMoves_88:
					// The integer 3650 is shared by both branches, so the completed challenge
					// keeps the value it had while open.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_88, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundMinimumMovements, 3650, StringId.QuestStoryMinMoves, new ContentString("10-23"), new ContentString("19"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1022, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1022, true, 0, 0, 0, false, PlayerType.None, false, 0, 19), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_88, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundMinimumMovements, 3650, StringId.QuestStoryMinMoves, new ContentString("10-23"), new ContentString("19"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1022, null, null, StatType.Null, null, null);
				// C_MinMoves_89 maps "10-29" to 10*100 + 29 - 1 = 1028, with a move value of 41.
				// The big background changes to BackgroundBigRainbow02 for the remaining cases.
				case ChallengeAndMedalId.C_MinMoves_89:
					// The small background Copper05 starts a new copper, silver, gold pairing for
					// the BackgroundBigRainbow02 group.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_89, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundMinimumMovements, 3675, StringId.QuestStoryMinMoves, new ContentString("10-29"), new ContentString("41"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1028, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1028, true, 0, 0, 0, false, PlayerType.None, false, 0, 41), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_89, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundMinimumMovements, 3675, StringId.QuestStoryMinMoves, new ContentString("10-29"), new ContentString("41"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1028, null, null, StatType.Null, null, null);
				// C_MinMoves_90 starts chapter 11 with "11-3", giving 11*100 + 3 - 1 = 1102, and a
				// move value of 42. The integer 3700 is shared with the next two cases.
				case ChallengeAndMedalId.C_MinMoves_90:
					// The HorizontalMovesCounter type and the StandardStoryPuzzle mode are the
					// same fixed pair in every open branch of this method.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_90, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundMinimumMovements, 3700, StringId.QuestStoryMinMoves, new ContentString("11-3"), new ContentString("42"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1102, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1102, true, 0, 0, 0, false, PlayerType.None, false, 0, 42), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_90, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundMinimumMovements, 3700, StringId.QuestStoryMinMoves, new ContentString("11-3"), new ContentString("42"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1102, null, null, StatType.Null, null, null);
				// C_MinMoves_91 maps "11-6" to 1105 with a move value of 58, using the Silver05
				// small background.
				case ChallengeAndMedalId.C_MinMoves_91:
					// The stat hooks in this branch are rebuilt on every call that reaches it, as
					// in all open branches.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_91, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundMinimumMovements, 3700, StringId.QuestStoryMinMoves, new ContentString("11-6"), new ContentString("58"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1105, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1105, true, 0, 0, 0, false, PlayerType.None, false, 0, 58), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_91, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundMinimumMovements, 3700, StringId.QuestStoryMinMoves, new ContentString("11-6"), new ContentString("58"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1105, null, null, StatType.Null, null, null);
				// C_MinMoves_92 maps "11-9" to 11*100 + 9 - 1 = 1108, with 55 as both the move
				// label and the enhancer limit. It is the third case in a row with 3700.
				case ChallengeAndMedalId.C_MinMoves_92:
					// Both branches pass BackgroundSmallSilver11, keeping the paired image
					// numbering of 05 and 11 within this group.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_92, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundMinimumMovements, 3700, StringId.QuestStoryMinMoves, new ContentString("11-9"), new ContentString("55"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1108, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1108, true, 0, 0, 0, false, PlayerType.None, false, 0, 55), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_92, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundMinimumMovements, 3700, StringId.QuestStoryMinMoves, new ContentString("11-9"), new ContentString("55"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1108, null, null, StatType.Null, null, null);
				// C_MinMoves_93 maps "11-14" to 1113 with a move value of 71, and the integer
				// rises to 3725.
				case ChallengeAndMedalId.C_MinMoves_93:
					// The enhancer's last argument, 71, must match the second label string for
					// this id, as it does in every case.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_93, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundMinimumMovements, 3725, StringId.QuestStoryMinMoves, new ContentString("11-14"), new ContentString("71"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1113, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1113, true, 0, 0, 0, false, PlayerType.None, false, 0, 71), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_93, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundMinimumMovements, 3725, StringId.QuestStoryMinMoves, new ContentString("11-14"), new ContentString("71"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1113, null, null, StatType.Null, null, null);
				// C_MinMoves_94, the final id handled here, maps "11-15" to 1114. It carries the
				// largest move value, 82, and the largest integer, 3750.
				case ChallengeAndMedalId.C_MinMoves_94:
					// The open branch passes 1114 and 82 into the enhancer, matching the level
					// integer and the move label of the shared arguments.
					if (!isCompleted)
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_94, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundMinimumMovements, 3750, StringId.QuestStoryMinMoves, new ContentString("11-15"), new ContentString("82"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1114, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1114, true, 0, 0, 0, false, PlayerType.None, false, 0, 82), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					else
						return new Challenge(
							ChallengeAndMedalId.C_MinMoves_94, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundMinimumMovements, 3750, StringId.QuestStoryMinMoves, new ContentString("11-15"), new ContentString("82"),
							null, null, null,
							ChallengeBucketId.MinimumMovementsBucket, 1114, null, null, StatType.Null, null, null);
			}
			// Reached only when challengeId is not one of C_MinMoves_71 through C_MinMoves_94,
			// including any other bucket's id. The caller gets null rather than an exception and
			// must check for it before using the result.
			return null;
		}
   }
}
