/*
 * Builds the Challenge object for one of the twenty-four ids C_MinMoves_21 through C_MinMoves_44,
 * as one method of the partial ChallengeFactory class. The method switches on the id, and each
 * case chooses between two constructor calls that share their display data. The form for a
 * challenge not yet completed adds the statsCMinMoves field, a HorizontalMovesCounter gameplay
 * enhancer, the stat TotalMatchVictoriesStoryLevel, and the values from StartingValueFromStat and
 * TestStatAndResetStartingValueWhenQueried. The completed form passes nulls and StatType.Null in
 * those same five slots. Any other id yields null.
 */
#region

using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

#endregion

namespace Bellalin.Common.Models.Challenges {
	public static partial class ChallengeFactory {
		/// <summary>
		/// Builds a new Challenge on every matching call and caches nothing, so two calls with the
		/// same arguments give two distinct objects. The isCompleted flag changes only the last
		/// five constructor arguments. The id, both images, the integer after the foreground image,
		/// the story string, both ContentString labels, the bucket and the integer after the bucket
		/// are the same in both branches of each case. An edit to one branch must therefore be
		/// copied to the other, or the challenge will look different once it is completed.
		/// </summary>
		private static Challenge GetMinimumMovements451To474Challenge(ChallengeAndMedalId challengeId, bool isCompleted) {
			// Every case returns on both paths, so no case falls through to the next. The cases
			// run in id order from 21 to 44, and the integer after the foreground image never
			// decreases along that order, going from 1900 to 2675. The small background appears as
			// copper for 21, then in pairs of silver, gold, platinum and rainbow. The pattern
			// starts again at 30 and at 40, each restarting with a pair of copper.
			switch (challengeId) {
				// C_MinMoves_21 has the labels "3-11" and "23". In all twenty-four cases, the
				// integer after the bucket id equals the first part of the first label times 100,
				// plus the second part, minus one. Here that gives 300 + 11 - 1 = 310. The
				// enhancer repeats this 310, and its last argument repeats the second label as the
				// number 23. Keep all three values in step when editing a case.
				case ChallengeAndMedalId.C_MinMoves_21:
					// Only the incomplete branch calls StartingValueFromStat and
					// TestStatAndResetStartingValueWhenQueried. Both get
					// StatType.TotalMatchVictoriesStoryLevel, and the second also gets 1. These
					// calls run every time an incomplete challenge is built, not once per id. The
					// same stat type is also passed on its own just before them. In every case the
					// enhancer is fixed to ModeType.StandardStoryPuzzle and PlayerType.None, with
					// the same flags and zeros. Only the repeated integer and the last value vary.
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_21, ChallengeImage.BackgroundBigSilver01,
										  ChallengeImage.BackgroundSmallCopper08,
										  ChallengeImage.ForegroundMinimumMovements, 1900, StringId.QuestStoryMinMoves,
										  new ContentString("3-11"), new ContentString("23"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 310,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 310, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 23),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					// This return runs only when isCompleted is true. The last five arguments
					// become null, null, StatType.Null, null and null. The completed challenge
					// keeps its images, labels, bucket and integers, but has no statsCMinMoves
					// reference, no enhancer, no tracked stat and no starting or test value.
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_21, ChallengeImage.BackgroundBigSilver01,
									  ChallengeImage.BackgroundSmallCopper08,
									  ChallengeImage.ForegroundMinimumMovements, 1900, StringId.QuestStoryMinMoves,
									  new ContentString("3-11"), new ContentString("23"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 310, null, null, StatType.Null, null, null);
				// C_MinMoves_22 has the labels "3-18" and "37". The bucket integer and the
				// enhancer both use 300 + 18 - 1 = 317, and the enhancer ends with 37. The integer
				// after the foreground image rises from 1900 to 1950, and the small background
				// changes from copper to BackgroundSmallSilver03.
				case ChallengeAndMedalId.C_MinMoves_22:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_22, ChallengeImage.BackgroundBigSilver01,
										  ChallengeImage.BackgroundSmallSilver03,
										  ChallengeImage.ForegroundMinimumMovements, 1950, StringId.QuestStoryMinMoves,
										  new ContentString("3-18"), new ContentString("37"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 317,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 317, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 37),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					// The completed form of C_MinMoves_22 keeps 317 and both labels unchanged.
					// Only the enhancer and the stat arguments are dropped.
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_22, ChallengeImage.BackgroundBigSilver01,
									  ChallengeImage.BackgroundSmallSilver03,
									  ChallengeImage.ForegroundMinimumMovements, 1950, StringId.QuestStoryMinMoves,
									  new ContentString("3-18"), new ContentString("37"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 317, null, null, StatType.Null, null, null);
				// C_MinMoves_23 turns "3-19" into 318, and 24 appears both as the second label and
				// as the enhancer's last argument. The integer after the foreground image is 1975.
				// The small background is BackgroundSmallSilver09, the second of the silver pair.
				case ChallengeAndMedalId.C_MinMoves_23:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_23, ChallengeImage.BackgroundBigSilver01,
										  ChallengeImage.BackgroundSmallSilver09,
										  ChallengeImage.ForegroundMinimumMovements, 1975, StringId.QuestStoryMinMoves,
										  new ContentString("3-19"), new ContentString("24"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 318,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 318, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 24),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_23, ChallengeImage.BackgroundBigSilver01,
									  ChallengeImage.BackgroundSmallSilver09,
									  ChallengeImage.ForegroundMinimumMovements, 1975, StringId.QuestStoryMinMoves,
									  new ContentString("3-19"), new ContentString("24"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 318, null, null, StatType.Null, null, null);
				// C_MinMoves_24 turns "3-22" into 300 + 22 - 1 = 321. The second label and the
				// enhancer's last argument are both 36, and 2000 follows the foreground image. The
				// small background starts the gold pair with BackgroundSmallGold03.
				case ChallengeAndMedalId.C_MinMoves_24:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_24, ChallengeImage.BackgroundBigSilver01,
										  ChallengeImage.BackgroundSmallGold03,
										  ChallengeImage.ForegroundMinimumMovements, 2000, StringId.QuestStoryMinMoves,
										  new ContentString("3-22"), new ContentString("36"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 321,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 321, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 36),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_24, ChallengeImage.BackgroundBigSilver01,
									  ChallengeImage.BackgroundSmallGold03,
									  ChallengeImage.ForegroundMinimumMovements, 2000, StringId.QuestStoryMinMoves,
									  new ContentString("3-22"), new ContentString("36"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 321, null, null, StatType.Null, null, null);
				// C_MinMoves_25 turns "3-23" into 322, and its last value is 32, with 2050 after
				// the foreground image. The second label does not follow the id order: 36 in the
				// previous case drops to 32 here. No rule in these cases links that value to the
				// id.
				case ChallengeAndMedalId.C_MinMoves_25:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_25, ChallengeImage.BackgroundBigSilver01,
										  ChallengeImage.BackgroundSmallGold09,
										  ChallengeImage.ForegroundMinimumMovements, 2050, StringId.QuestStoryMinMoves,
										  new ContentString("3-23"), new ContentString("32"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 322,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 322, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 32),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_25, ChallengeImage.BackgroundBigSilver01,
									  ChallengeImage.BackgroundSmallGold09,
									  ChallengeImage.ForegroundMinimumMovements, 2050, StringId.QuestStoryMinMoves,
									  new ContentString("3-23"), new ContentString("32"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 322, null, null, StatType.Null, null, null);
				// C_MinMoves_26 turns "3-25" into 324, and its second label is 46, with 2100 after
				// the foreground image. The small background is BackgroundSmallPlatinum03. This is
				// the last case here whose first label starts with 3.
				case ChallengeAndMedalId.C_MinMoves_26:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_26, ChallengeImage.BackgroundBigSilver01,
										  ChallengeImage.BackgroundSmallPlatinum03,
										  ChallengeImage.ForegroundMinimumMovements, 2100, StringId.QuestStoryMinMoves,
										  new ContentString("3-25"), new ContentString("46"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 324,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 324, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 46),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_26, ChallengeImage.BackgroundBigSilver01,
									  ChallengeImage.BackgroundSmallPlatinum03,
									  ChallengeImage.ForegroundMinimumMovements, 2100, StringId.QuestStoryMinMoves,
									  new ContentString("3-25"), new ContentString("46"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 324, null, null, StatType.Null, null, null);
				// C_MinMoves_27 is the first case with a label starting "4-". "4-2" gives 400 + 2
				// - 1 = 401, which shows that the first part of the label sets the hundreds. Its
				// last value is 48, with 2125 after the foreground image and
				// BackgroundSmallPlatinum09 as the small background.
				case ChallengeAndMedalId.C_MinMoves_27:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_27, ChallengeImage.BackgroundBigSilver01,
										  ChallengeImage.BackgroundSmallPlatinum09,
										  ChallengeImage.ForegroundMinimumMovements, 2125, StringId.QuestStoryMinMoves,
										  new ContentString("4-2"), new ContentString("48"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 401,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 401, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 48),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_27, ChallengeImage.BackgroundBigSilver01,
									  ChallengeImage.BackgroundSmallPlatinum09,
									  ChallengeImage.ForegroundMinimumMovements, 2125, StringId.QuestStoryMinMoves,
									  new ContentString("4-2"), new ContentString("48"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 401, null, null, StatType.Null, null, null);
				// C_MinMoves_28 turns "4-5" into 404, and its last value is 46, with 2175 after
				// the foreground image. The small background starts the rainbow pair with
				// BackgroundSmallRainbow04.
				case ChallengeAndMedalId.C_MinMoves_28:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_28, ChallengeImage.BackgroundBigSilver01,
										  ChallengeImage.BackgroundSmallRainbow04,
										  ChallengeImage.ForegroundMinimumMovements, 2175, StringId.QuestStoryMinMoves,
										  new ContentString("4-5"), new ContentString("46"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 404,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 404, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 46),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_28, ChallengeImage.BackgroundBigSilver01,
									  ChallengeImage.BackgroundSmallRainbow04,
									  ChallengeImage.ForegroundMinimumMovements, 2175, StringId.QuestStoryMinMoves,
									  new ContentString("4-5"), new ContentString("46"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 404, null, null, StatType.Null, null, null);
				// C_MinMoves_29 turns "4-7" into 406, and its last value is 44, with 2200 after
				// the foreground image. It is the last case to use BackgroundBigSilver01, which
				// cases 21 through 29 all share.
				case ChallengeAndMedalId.C_MinMoves_29:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_29, ChallengeImage.BackgroundBigSilver01,
										  ChallengeImage.BackgroundSmallRainbow09,
										  ChallengeImage.ForegroundMinimumMovements, 2200, StringId.QuestStoryMinMoves,
										  new ContentString("4-7"), new ContentString("44"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 406,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 406, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 44),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_29, ChallengeImage.BackgroundBigSilver01,
									  ChallengeImage.BackgroundSmallRainbow09,
									  ChallengeImage.ForegroundMinimumMovements, 2200, StringId.QuestStoryMinMoves,
									  new ContentString("4-7"), new ContentString("44"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 406, null, null, StatType.Null, null, null);
				// C_MinMoves_30 changes the large background to BackgroundBigSilver02, which cases
				// 30 through 39 use. It also resets the small background to copper with
				// BackgroundSmallCopper04. "4-12" gives 400 + 12 - 1 = 411, the last value is 33,
				// and 2250 follows the foreground image.
				case ChallengeAndMedalId.C_MinMoves_30:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_30, ChallengeImage.BackgroundBigSilver02,
										  ChallengeImage.BackgroundSmallCopper04,
										  ChallengeImage.ForegroundMinimumMovements, 2250, StringId.QuestStoryMinMoves,
										  new ContentString("4-12"), new ContentString("33"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 411,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 411, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 33),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_30, ChallengeImage.BackgroundBigSilver02,
									  ChallengeImage.BackgroundSmallCopper04,
									  ChallengeImage.ForegroundMinimumMovements, 2250, StringId.QuestStoryMinMoves,
									  new ContentString("4-12"), new ContentString("33"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 411, null, null, StatType.Null, null, null);
				// C_MinMoves_31 turns "4-17" into 416, and its last value is 31, with 2300 after
				// the foreground image. The small background is BackgroundSmallCopper09, the
				// second of the copper pair.
				case ChallengeAndMedalId.C_MinMoves_31:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_31, ChallengeImage.BackgroundBigSilver02,
										  ChallengeImage.BackgroundSmallCopper09,
										  ChallengeImage.ForegroundMinimumMovements, 2300, StringId.QuestStoryMinMoves,
										  new ContentString("4-17"), new ContentString("31"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 416,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 416, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 31),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_31, ChallengeImage.BackgroundBigSilver02,
									  ChallengeImage.BackgroundSmallCopper09,
									  ChallengeImage.ForegroundMinimumMovements, 2300, StringId.QuestStoryMinMoves,
									  new ContentString("4-17"), new ContentString("31"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 416, null, null, StatType.Null, null, null);
				// C_MinMoves_32 turns "4-18" into 417, and its last value is 26, with 2325 after
				// the foreground image. The small background is BackgroundSmallSilver04.
				case ChallengeAndMedalId.C_MinMoves_32:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_32, ChallengeImage.BackgroundBigSilver02,
										  ChallengeImage.BackgroundSmallSilver04,
										  ChallengeImage.ForegroundMinimumMovements, 2325, StringId.QuestStoryMinMoves,
										  new ContentString("4-18"), new ContentString("26"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 417,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 417, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 26),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_32, ChallengeImage.BackgroundBigSilver02,
									  ChallengeImage.BackgroundSmallSilver04,
									  ChallengeImage.ForegroundMinimumMovements, 2325, StringId.QuestStoryMinMoves,
									  new ContentString("4-18"), new ContentString("26"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 417, null, null, StatType.Null, null, null);
				// C_MinMoves_33 turns "4-23" into 422, and its last value is 24. The integer after
				// the foreground image is 2325, the same as in C_MinMoves_32. These are the only
				// two neighbouring cases here that share that value, and every other step is a
				// strict increase.
				case ChallengeAndMedalId.C_MinMoves_33:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_33, ChallengeImage.BackgroundBigSilver02,
										  ChallengeImage.BackgroundSmallSilver10,
										  ChallengeImage.ForegroundMinimumMovements, 2325, StringId.QuestStoryMinMoves,
										  new ContentString("4-23"), new ContentString("24"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 422,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 422, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 24),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_33, ChallengeImage.BackgroundBigSilver02,
									  ChallengeImage.BackgroundSmallSilver10,
									  ChallengeImage.ForegroundMinimumMovements, 2325, StringId.QuestStoryMinMoves,
									  new ContentString("4-23"), new ContentString("24"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 422, null, null, StatType.Null, null, null);
				// C_MinMoves_34 turns "4-25" into 424, with 2375 after the foreground image and
				// BackgroundSmallGold04 as the small background. Its last value, 22, is the
				// smallest second label among these twenty-four cases.
				case ChallengeAndMedalId.C_MinMoves_34:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_34, ChallengeImage.BackgroundBigSilver02,
										  ChallengeImage.BackgroundSmallGold04,
										  ChallengeImage.ForegroundMinimumMovements, 2375, StringId.QuestStoryMinMoves,
										  new ContentString("4-25"), new ContentString("22"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 424,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 424, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 22),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_34, ChallengeImage.BackgroundBigSilver02,
									  ChallengeImage.BackgroundSmallGold04,
									  ChallengeImage.ForegroundMinimumMovements, 2375, StringId.QuestStoryMinMoves,
									  new ContentString("4-25"), new ContentString("22"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 424, null, null, StatType.Null, null, null);
				// C_MinMoves_35 turns "4-27" into 426, and its last value is 35, with 2400 after
				// the foreground image. It is the last case here whose label starts with 4.
				case ChallengeAndMedalId.C_MinMoves_35:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_35, ChallengeImage.BackgroundBigSilver02,
										  ChallengeImage.BackgroundSmallGold10,
										  ChallengeImage.ForegroundMinimumMovements, 2400, StringId.QuestStoryMinMoves,
										  new ContentString("4-27"), new ContentString("35"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 426,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 426, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 35),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_35, ChallengeImage.BackgroundBigSilver02,
									  ChallengeImage.BackgroundSmallGold10,
									  ChallengeImage.ForegroundMinimumMovements, 2400, StringId.QuestStoryMinMoves,
									  new ContentString("4-27"), new ContentString("35"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 426, null, null, StatType.Null, null, null);
				// C_MinMoves_36 is the first case with a label starting "5-". "5-5" gives 500 + 5
				// - 1 = 504, and the last value is 40. 2450 follows the foreground image, and the
				// small background is BackgroundSmallPlatinum05.
				case ChallengeAndMedalId.C_MinMoves_36:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_36, ChallengeImage.BackgroundBigSilver02,
										  ChallengeImage.BackgroundSmallPlatinum05,
										  ChallengeImage.ForegroundMinimumMovements, 2450, StringId.QuestStoryMinMoves,
										  new ContentString("5-5"), new ContentString("40"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 504,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 504, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 40),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_36, ChallengeImage.BackgroundBigSilver02,
									  ChallengeImage.BackgroundSmallPlatinum05,
									  ChallengeImage.ForegroundMinimumMovements, 2450, StringId.QuestStoryMinMoves,
									  new ContentString("5-5"), new ContentString("40"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 504, null, null, StatType.Null, null, null);
				// C_MinMoves_37 turns "5-6" into 505, and its last value is 36, with 2475 after
				// the foreground image and BackgroundSmallPlatinum10 as the small background.
				case ChallengeAndMedalId.C_MinMoves_37:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_37, ChallengeImage.BackgroundBigSilver02,
										  ChallengeImage.BackgroundSmallPlatinum10,
										  ChallengeImage.ForegroundMinimumMovements, 2475, StringId.QuestStoryMinMoves,
										  new ContentString("5-6"), new ContentString("36"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 505,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 505, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 36),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_37, ChallengeImage.BackgroundBigSilver02,
									  ChallengeImage.BackgroundSmallPlatinum10,
									  ChallengeImage.ForegroundMinimumMovements, 2475, StringId.QuestStoryMinMoves,
									  new ContentString("5-6"), new ContentString("36"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 505, null, null, StatType.Null, null, null);
				// C_MinMoves_38 turns "5-7" into 506, with 2500 after the foreground image. Its
				// last value, 58, is the largest second label among these cases.
				case ChallengeAndMedalId.C_MinMoves_38:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_38, ChallengeImage.BackgroundBigSilver02,
										  ChallengeImage.BackgroundSmallRainbow05,
										  ChallengeImage.ForegroundMinimumMovements, 2500, StringId.QuestStoryMinMoves,
										  new ContentString("5-7"), new ContentString("58"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 506,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 506, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 58),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_38, ChallengeImage.BackgroundBigSilver02,
									  ChallengeImage.BackgroundSmallRainbow05,
									  ChallengeImage.ForegroundMinimumMovements, 2500, StringId.QuestStoryMinMoves,
									  new ContentString("5-7"), new ContentString("58"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 506, null, null, StatType.Null, null, null);
				// C_MinMoves_39 turns "5-13" into 512, and its last value is 32, with 2525 after
				// the foreground image. It is the last case on BackgroundBigSilver02 and ends the
				// rainbow pair with BackgroundSmallRainbow10.
				case ChallengeAndMedalId.C_MinMoves_39:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_39, ChallengeImage.BackgroundBigSilver02,
										  ChallengeImage.BackgroundSmallRainbow10,
										  ChallengeImage.ForegroundMinimumMovements, 2525, StringId.QuestStoryMinMoves,
										  new ContentString("5-13"), new ContentString("32"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 512,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 512, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 32),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_39, ChallengeImage.BackgroundBigSilver02,
									  ChallengeImage.BackgroundSmallRainbow10,
									  ChallengeImage.ForegroundMinimumMovements, 2525, StringId.QuestStoryMinMoves,
									  new ContentString("5-13"), new ContentString("32"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 512, null, null, StatType.Null, null, null);
				// C_MinMoves_40 changes the large background to BackgroundBigGold01, which the
				// remaining cases 40 to 44 use, and resets the small background to copper. "5-15"
				// gives 514, the last value is 38, and 2575 follows the foreground image.
				case ChallengeAndMedalId.C_MinMoves_40:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_40, ChallengeImage.BackgroundBigGold01,
										  ChallengeImage.BackgroundSmallCopper05,
										  ChallengeImage.ForegroundMinimumMovements, 2575, StringId.QuestStoryMinMoves,
										  new ContentString("5-15"), new ContentString("38"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 514,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 514, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 38),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_40, ChallengeImage.BackgroundBigGold01,
									  ChallengeImage.BackgroundSmallCopper05,
									  ChallengeImage.ForegroundMinimumMovements, 2575, StringId.QuestStoryMinMoves,
									  new ContentString("5-15"), new ContentString("38"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 514, null, null, StatType.Null, null, null);
				// C_MinMoves_41 turns "5-18" into 517, and its last value is 35, with 2600 after
				// the foreground image and BackgroundSmallCopper11 as the small background.
				case ChallengeAndMedalId.C_MinMoves_41:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_41, ChallengeImage.BackgroundBigGold01,
										  ChallengeImage.BackgroundSmallCopper11,
										  ChallengeImage.ForegroundMinimumMovements, 2600, StringId.QuestStoryMinMoves,
										  new ContentString("5-18"), new ContentString("35"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 517,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 517, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 35),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_41, ChallengeImage.BackgroundBigGold01,
									  ChallengeImage.BackgroundSmallCopper11,
									  ChallengeImage.ForegroundMinimumMovements, 2600, StringId.QuestStoryMinMoves,
									  new ContentString("5-18"), new ContentString("35"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 517, null, null, StatType.Null, null, null);
				// C_MinMoves_42 turns "5-22" into 521, and its last value is 44, with 2625 after
				// the foreground image and BackgroundSmallSilver05 as the small background.
				case ChallengeAndMedalId.C_MinMoves_42:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_42, ChallengeImage.BackgroundBigGold01,
										  ChallengeImage.BackgroundSmallSilver05,
										  ChallengeImage.ForegroundMinimumMovements, 2625, StringId.QuestStoryMinMoves,
										  new ContentString("5-22"), new ContentString("44"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 521,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 521, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 44),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_42, ChallengeImage.BackgroundBigGold01,
									  ChallengeImage.BackgroundSmallSilver05,
									  ChallengeImage.ForegroundMinimumMovements, 2625, StringId.QuestStoryMinMoves,
									  new ContentString("5-22"), new ContentString("44"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 521, null, null, StatType.Null, null, null);
				// C_MinMoves_43 turns "5-25" into 524, and its last value is 33, with 2650 after
				// the foreground image and BackgroundSmallSilver11 as the small background.
				case ChallengeAndMedalId.C_MinMoves_43:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_43, ChallengeImage.BackgroundBigGold01,
										  ChallengeImage.BackgroundSmallSilver11,
										  ChallengeImage.ForegroundMinimumMovements, 2650, StringId.QuestStoryMinMoves,
										  new ContentString("5-25"), new ContentString("33"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 524,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 524, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 33),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_43, ChallengeImage.BackgroundBigGold01,
									  ChallengeImage.BackgroundSmallSilver11,
									  ChallengeImage.ForegroundMinimumMovements, 2650, StringId.QuestStoryMinMoves,
									  new ContentString("5-25"), new ContentString("33"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 524, null, null, StatType.Null, null, null);
				// C_MinMoves_44 is the last id handled here. "5-28" gives 500 + 28 - 1 = 527, the
				// last value is 44, and 2675 after the foreground image is the highest such
				// integer in this method.
				case ChallengeAndMedalId.C_MinMoves_44:
					if (!isCompleted)
						return
							new Challenge(
										  ChallengeAndMedalId.C_MinMoves_44, ChallengeImage.BackgroundBigGold01,
										  ChallengeImage.BackgroundSmallGold05,
										  ChallengeImage.ForegroundMinimumMovements, 2675, StringId.QuestStoryMinMoves,
										  new ContentString("5-28"), new ContentString("44"), null, null, null,
										  ChallengeBucketId.MinimumMovementsBucket, 527,
										  statsCMinMoves,
										  new ChallengeGameplayEnhancer(
																		ChallengeGameplayEnhancerType.
																		HorizontalMovesCounter,
																		ModeType.StandardStoryPuzzle, 527, true, 0, 0, 0, false,
																		PlayerType.None, false, 0, 44),
										  StatType.TotalMatchVictoriesStoryLevel,
										  StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
										  TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
					return
						new Challenge(
									  ChallengeAndMedalId.C_MinMoves_44, ChallengeImage.BackgroundBigGold01,
									  ChallengeImage.BackgroundSmallGold05,
									  ChallengeImage.ForegroundMinimumMovements, 2675, StringId.QuestStoryMinMoves,
									  new ContentString("5-28"), new ContentString("44"), null, null, null,
									  ChallengeBucketId.MinimumMovementsBucket, 527, null, null, StatType.Null, null, null);
				// Any id outside C_MinMoves_21 to C_MinMoves_44 returns null whatever isCompleted
				// is, instead of throwing. A caller must check for null before using the result.
				default:
					return null;
			}
		}
	}
}
