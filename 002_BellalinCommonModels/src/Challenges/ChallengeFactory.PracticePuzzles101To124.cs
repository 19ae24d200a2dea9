/*
 * Builds the Challenge object for one block of practice-puzzle challenges, chosen by a
 * ChallengeAndMedalId and by whether the player has finished it. Each listed id has two forms. The
 * active form carries required stats, an optional countdown-timer enhancer, a stat to reset with
 * its starting-value function, and a completion test from TestCompletedPracticePuzzle. The
 * finished form carries only display and ordering data. The stat sets, noEnhancer and the helper
 * functions are shared members of the partial ChallengeFactory class, and any id not listed
 * returns null.
 */
using System;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		#region 2aChallenges
		/// <summary>
		/// Returns the Challenge for challengeId, or null for an id the switch does not list.
		/// isCompleted chooses between the active form, which wires in stat tracking and a test,
		/// and the finished form, which only describes appearance, text, bucket and queue position.
		/// </summary>
		private static Challenge GetPracticePuzzles101To124Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Cases fall into three groups by displayQueueIndex: the _9 ids at 1019, the _10 ids
			// at 1119 and the B3 modifier ids at 1219. In the first two groups the shown
			// parameterString is one higher than the count passed to TestCompletedPracticePuzzle;
			// for example, B00_PP2Star_9 shows "10" against a test count of 9.
			switch (challengeId)
			{
				#region De-blocking is Good, 2* in 5 PPs
				// Two-star challenge without an enhancer. In every case of this switch, one
				// StatType is used for statToReset, for StartingValueFromStat and as the test's
				// first argument. Here it is PracticePuzzleVictory2or3Star, so change all three
				// together to keep the reset stat and the tested stat aligned.
				case (ChallengeAndMedalId.B00_PP2Star_9):
					// Each case repeats this branch. Both sides must keep the same id, images,
					// subParameterId, title, parameter strings, bucket and queue index, or the
					// challenge changes look or position once it is marked finished.
					if (!isCompleted)
					{
						// The helper calls StartingValueFromStat and TestCompletedPracticePuzzle
						// run each time this method builds an active form. Their results are
						// handed straight to the constructor. Here the test gets count 9 and true.
						return new Challenge(
							ChallengeAndMedalId.B00_PP2Star_9,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum01,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3175,
							titleStringId: StringId.Quest2StarPracticePuzzle,
							parameterString: new ContentString("10"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1019,
							requiredStats: statsBPP2or3Star,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.PracticePuzzleVictory2or3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
							testFn: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 9, true));
					}
					else
					{
						// Finished form: requiredStats, gameplayEnhancer, statToReset, its
						// starting-value function and testFn are left out. Those optional
						// constructor parameters therefore take their declared defaults instead of
						// this challenge's tracking setup.
						return new Challenge(ChallengeAndMedalId.B00_PP2Star_9,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum01,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3175,
							titleStringId: StringId.Quest2StarPracticePuzzle,
							parameterString: new ContentString("10"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1019);
					}
				#endregion

				#region Parts & Times, 1* in time
				// One-star timed challenge. It is the only family in this switch that uses
				// statsBPP1or2or3Star and tracks PracticePuzzleVictory1or2or3Star, the lowest star
				// bar among the stats used here.
				case (ChallengeAndMedalId.B10_PP1StarTimer_9):
					if (!isCompleted)
					{
						// parameterString2 and the enhancer's fromUIValue hold the same number, 20
						// here. They are set separately, so change both together.
						// enablerSubParameterId is 1099 for every timer in the _9 group and 1199
						// for every timer in the _10 group, and modeType restricts the
						// CountdownTimer to ModeType.PracticePuzzle.
						return new Challenge(
							ChallengeAndMedalId.B10_PP1StarTimer_9,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum03,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3200,
							titleStringId: StringId.Quest1StarPracticePuzzleTimer,
							parameterString: new ContentString("10"),
							parameterString2: new ContentString("20"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1019,
							requiredStats: statsBPP1or2or3Star,
							gameplayEnhancer: new ChallengeGameplayEnhancer(
								ChallengeGameplayEnhancerType.CountdownTimer,
								modeType: new NullableWithNone<ModeType>(ModeType.PracticePuzzle),
								enablerSubParameterId: 1099,
								enablerValue: true,
								min: 0,
								max: 0,
								third: 1,
								shouldUpdateTimerSubParameter: false,
								playerType: PlayerType.None,
								fromUIValue: 20),
							statToReset: StatType.PracticePuzzleVictory1or2or3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star),
							testFn: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, 9, true));
					}
					else
					{
						// The finished timer form keeps parameterString2 for display but builds no
						// ChallengeGameplayEnhancer. The completed challenge therefore carries no
						// CountdownTimer settings.
						return new Challenge(
							ChallengeAndMedalId.B10_PP1StarTimer_9,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum03,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3200,
							titleStringId: StringId.Quest1StarPracticePuzzleTimer,
							parameterString: new ContentString("10"),
							parameterString2: new ContentString("20"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1019);
					}
				#endregion

				#region All 5 Practice Puzzles, 3* in 5 PPs [DE-TIER]
				// Three-star challenge: statsBPP3Star as required stats and
				// TotalPracticePuzzleVictories3Star as the reset and tested stat, with test count
				// 9. It shares subParameterId 3200 with B10_PP1StarTimer_9, so a subParameterId
				// does not pick out a single challenge.
				case (ChallengeAndMedalId.B01_PP3Star_9):
					if (!isCompleted)
					{
						return new Challenge(
							ChallengeAndMedalId.B01_PP3Star_9,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum04,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3200,
							titleStringId: StringId.Quest3StarPracticePuzzle,
							parameterString: new ContentString("10"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1019,
							requiredStats: statsBPP3Star,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.TotalPracticePuzzleVictories3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							testFn: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 9, true));
					}
					else
					{
						// Display data matches the active branch above, including subParameterId
						// 3200 and BackgroundSmallPlatinum04.
						return new Challenge(ChallengeAndMedalId.B01_PP3Star_9,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum04,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3200,
							titleStringId: StringId.Quest3StarPracticePuzzle,
							parameterString: new ContentString("10"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1019);
					}
				#endregion

				#region Reset: Data Integrity, 2* in row in 5 PPs
				// The NoMismatch ids are the only cases that pass false as the test's third
				// argument, and the only ones using the WithReset required-stat sets; every other
				// case passes true. This one tracks the same stat as B00_PP2Star_9 and differs
				// only in requiredStats, that flag, the title, images and subParameterId.
				case (ChallengeAndMedalId.B20_PP2StarNoMismatch_9):
					if (!isCompleted)
					{
						// statsBPP2or3StarWithReset replaces statsBPP2or3Star. The third argument
						// false is the only other change to the tracking setup compared with the
						// plain two-star case.
						return new Challenge(
							ChallengeAndMedalId.B20_PP2StarNoMismatch_9,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum05,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3250,
							titleStringId: StringId.Quest2StarPracticePuzzleNoMismatch,
							parameterString: new ContentString("10"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1019,
							requiredStats: statsBPP2or3StarWithReset,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.PracticePuzzleVictory2or3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
							testFn: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 9, false));
					}
					else
					{
						// Finished form of the two-star NoMismatch challenge. Only the title
						// StringId.Quest2StarPracticePuzzleNoMismatch and the images distinguish
						// it from the finished B00_PP2Star_9.
						return new Challenge(
							ChallengeAndMedalId.B20_PP2StarNoMismatch_9,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum05,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3250,
							titleStringId: StringId.Quest2StarPracticePuzzleNoMismatch,
							parameterString: new ContentString("10"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1019);
					}
				#endregion

				#region Clocks & Parts, 2* in time
				// Two-star timer. Across the three timers of each group, the third argument
				// follows the star count in the title: 1, 2 and 3. The time grows with it: 20, 25
				// and 30 in this group, and 20, 30 and 45 in the _10 group.
				case (ChallengeAndMedalId.B11_PP2StarTimer_9):
					if (!isCompleted)
					{
						// requiredStats and the tracked stat are the two-star ones, the same as
						// B00_PP2Star_9. Only the CountdownTimer enhancer, the 25 in
						// parameterString2 and fromUIValue, and the display data set it apart.
						return new Challenge(
							ChallengeAndMedalId.B11_PP2StarTimer_9,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum07,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3275,
							titleStringId: StringId.Quest2StarPracticePuzzleTimer,
							parameterString: new ContentString("10"),
							parameterString2: new ContentString("25"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1019,
							requiredStats: statsBPP2or3Star,
							gameplayEnhancer: new ChallengeGameplayEnhancer(
								ChallengeGameplayEnhancerType.CountdownTimer,
								modeType: new NullableWithNone<ModeType>(ModeType.PracticePuzzle),
								enablerSubParameterId: 1099,
								enablerValue: true,
								min: 0,
								max: 0,
								third: 2,
								shouldUpdateTimerSubParameter: false,
								playerType: PlayerType.None,
								fromUIValue: 25),
							statToReset: StatType.PracticePuzzleVictory2or3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
							testFn: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 9, true));
					}
					else
					{
						// Finished form; parameterString2 stays "25" so the finished card shows
						// the same time as the active one.
						return new Challenge(
							ChallengeAndMedalId.B11_PP2StarTimer_9,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum07,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3275,
							titleStringId: StringId.Quest2StarPracticePuzzleTimer,
							parameterString: new ContentString("10"),
							parameterString2: new ContentString("25"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1019);
					}
				#endregion

				#region Reset: Data Corruption, 3* in row in 5 PPs
				// Three-star counterpart of the two-star NoMismatch case. It uses
				// statsBPP3StarWithReset, TotalPracticePuzzleVictories3Star and false. It shares
				// subParameterId 3275 with B11_PP2StarTimer_9.
				case (ChallengeAndMedalId.B21_PP3StarNoMismatch_9):
					if (!isCompleted)
					{
						// Reset and tested stat are the three-star total, as in B01_PP3Star_9. The
						// WithReset stat set and the false flag are what separate the two.
						return new Challenge(
							ChallengeAndMedalId.B21_PP3StarNoMismatch_9,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum08,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3275,
							titleStringId: StringId.Quest3StarPracticePuzzleNoMismatch,
							parameterString: new ContentString("10"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1019,
							requiredStats: statsBPP3StarWithReset,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.TotalPracticePuzzleVictories3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							testFn: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 9, false));
					}
					else
					{
						return new Challenge(
							ChallengeAndMedalId.B21_PP3StarNoMismatch_9,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum08,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3275,
							titleStringId: StringId.Quest3StarPracticePuzzleNoMismatch,
							parameterString: new ContentString("10"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1019);
					}
				#endregion

				#region Timed, 3* in time
				// Three-star timer and last case of the _9 group. It is the only timer whose
				// required stats and tracked stat are the three-star ones rather than a multi-star
				// set.
				case (ChallengeAndMedalId.B12_PP3StarTimer_9):
					if (!isCompleted)
					{
						// third is 3 and the time is 30 in both parameterString2 and fromUIValue.
						// subParameterId 3300 is the highest in the _9 group; subParameterId never
						// decreases from case to case down this switch.
						return new Challenge(
							ChallengeAndMedalId.B12_PP3StarTimer_9,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum10,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3300,
							titleStringId: StringId.Quest3StarPracticePuzzleTimer,
							parameterString: new ContentString("10"),
							parameterString2: new ContentString("30"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1019,
							requiredStats: statsBPP3Star,
							gameplayEnhancer: new ChallengeGameplayEnhancer(
								ChallengeGameplayEnhancerType.CountdownTimer,
								modeType: new NullableWithNone<ModeType>(ModeType.PracticePuzzle),
								enablerSubParameterId: 1099,
								enablerValue: true,
								min: 0,
								max: 0,
								third: 3,
								shouldUpdateTimerSubParameter: false,
								playerType: PlayerType.None,
								fromUIValue: 30),
							statToReset: StatType.TotalPracticePuzzleVictories3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							testFn: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 9, true));
					}
					else
					{
						// Finished form with the same 30 in parameterString2 and
						// BackgroundSmallPlatinum10.
						return new Challenge(
							ChallengeAndMedalId.B12_PP3StarTimer_9,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum10,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3300,
							titleStringId: StringId.Quest3StarPracticePuzzleTimer,
							parameterString: new ContentString("10"),
							parameterString2: new ContentString("30"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1019);
					}
				#endregion


				#region De-blocking is Good, 2* in 9 PPs
				// First case of the _10 group. It repeats the seven-case pattern of the _9 group
				// with test count 10, shown value "11" and queue index 1119. The small backgrounds
				// run from Platinum11 into the Rainbow series.
				case (ChallengeAndMedalId.B00_PP2Star_10):
					if (!isCompleted)
					{
						return new Challenge(
							ChallengeAndMedalId.B00_PP2Star_10,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum11,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3325,
							titleStringId: StringId.Quest2StarPracticePuzzle,
							parameterString: new ContentString("11"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1119,
							requiredStats: statsBPP2or3Star,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.PracticePuzzleVictory2or3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
							testFn: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 10, true));
					}
					else
					{
						// Finished form; parameterString "11" must stay one above the test count
						// 10 used in the active branch.
						return new Challenge(ChallengeAndMedalId.B00_PP2Star_10,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum11,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3325,
							titleStringId: StringId.Quest2StarPracticePuzzle,
							parameterString: new ContentString("11"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1119);
					}
				#endregion

				#region Parts & Times, 1* in time
				// One-star timer for the _10 group. Timer settings match B10_PP1StarTimer_9 except
				// enablerSubParameterId 1199, the test count 10 and the display data.
				case (ChallengeAndMedalId.B10_PP1StarTimer_10):
					if (!isCompleted)
					{
						// The time stays 20 here, the same as the _9 one-star timer. Only the
						// two-star and three-star timers are longer in this group.
						return new Challenge(
							ChallengeAndMedalId.B10_PP1StarTimer_10,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow01,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3350,
							titleStringId: StringId.Quest1StarPracticePuzzleTimer,
							parameterString: new ContentString("11"),
							parameterString2: new ContentString("20"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1119,
							requiredStats: statsBPP1or2or3Star,
							gameplayEnhancer: new ChallengeGameplayEnhancer(
								ChallengeGameplayEnhancerType.CountdownTimer,
								modeType: new NullableWithNone<ModeType>(ModeType.PracticePuzzle),
								enablerSubParameterId: 1199,
								enablerValue: true,
								min: 0,
								max: 0,
								third: 1,
								shouldUpdateTimerSubParameter: false,
								playerType: PlayerType.None,
								fromUIValue: 20),
							statToReset: StatType.PracticePuzzleVictory1or2or3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star),
							testFn: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, 10, true));
					}
					else
					{
						return new Challenge(
							ChallengeAndMedalId.B10_PP1StarTimer_10,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow01,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3350,
							titleStringId: StringId.Quest1StarPracticePuzzleTimer,
							parameterString: new ContentString("11"),
							parameterString2: new ContentString("20"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1119);
					}
				#endregion

				#region All 5 Practice Puzzles, 3* in 9 PPs [DE-TIER]
				// Three-star challenge with test count 10 and subParameterId 3375. Apart from
				// these and the images, it is built like B01_PP3Star_9.
				case (ChallengeAndMedalId.B01_PP3Star_10):
					if (!isCompleted)
					{
						return new Challenge(
							ChallengeAndMedalId.B01_PP3Star_10,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow03,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3375,
							titleStringId: StringId.Quest3StarPracticePuzzle,
							parameterString: new ContentString("11"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1119,
							requiredStats: statsBPP3Star,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.TotalPracticePuzzleVictories3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							testFn: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 10, true));
					}
					else
					{
						return new Challenge(ChallengeAndMedalId.B01_PP3Star_10,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow03,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3375,
							titleStringId: StringId.Quest3StarPracticePuzzle,
							parameterString: new ContentString("11"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1119);
					}
				#endregion

				#region Reset: Data Integrity, 2* in row in 9 PPs
				// Two-star NoMismatch for the _10 group: statsBPP2or3StarWithReset,
				// PracticePuzzleVictory2or3Star, count 10 and false. It shares subParameterId 3400
				// with B11_PP2StarTimer_10.
				case (ChallengeAndMedalId.B20_PP2StarNoMismatch_10):
					if (!isCompleted)
					{
						return new Challenge(
							ChallengeAndMedalId.B20_PP2StarNoMismatch_10,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow04,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3400,
							titleStringId: StringId.Quest2StarPracticePuzzleNoMismatch,
							parameterString: new ContentString("11"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1119,
							requiredStats: statsBPP2or3StarWithReset,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.PracticePuzzleVictory2or3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
							testFn: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 10, false));
					}
					else
					{
						// Finished form; BackgroundSmallRainbow04 and subParameterId 3400 match
						// the active branch.
						return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_10,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow04,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3400,
							titleStringId: StringId.Quest2StarPracticePuzzleNoMismatch,
							parameterString: new ContentString("11"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1119);
					}
				#endregion

				#region Clocks & Parts, 2* in time
				// Two-star timer for the _10 group. third is 2, and both parameterString2 and
				// fromUIValue are 30, against 25 in the _9 group.
				case (ChallengeAndMedalId.B11_PP2StarTimer_10):
					if (!isCompleted)
					{
						// enablerSubParameterId 1199 ties this timer to the _10 group, like the
						// other two timers here. Changing it in one of them and not the others
						// splits the group's enabler setting.
						return new Challenge(
							ChallengeAndMedalId.B11_PP2StarTimer_10,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow06,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3400,
							titleStringId: StringId.Quest2StarPracticePuzzleTimer,
							parameterString: new ContentString("11"),
							parameterString2: new ContentString("30"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1119,
							requiredStats: statsBPP2or3Star,
							gameplayEnhancer: new ChallengeGameplayEnhancer(
								ChallengeGameplayEnhancerType.CountdownTimer,
								modeType: new NullableWithNone<ModeType>(ModeType.PracticePuzzle),
								enablerSubParameterId: 1199,
								enablerValue: true,
								min: 0,
								max: 0,
								third: 2,
								shouldUpdateTimerSubParameter: false,
								playerType: PlayerType.None,
								fromUIValue: 30),
							statToReset: StatType.PracticePuzzleVictory2or3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
							testFn: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 10, true));
					}
					else
					{
						return new Challenge(
							ChallengeAndMedalId.B11_PP2StarTimer_10,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow06,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3400,
							titleStringId: StringId.Quest2StarPracticePuzzleTimer,
							parameterString: new ContentString("11"),
							parameterString2: new ContentString("30"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1119);
					}
				#endregion

				#region Reset: Data Corruption, 3* in row in 9 PPs
				// Three-star NoMismatch for the _10 group: statsBPP3StarWithReset, the three-star
				// total, count 10 and false. It shares subParameterId 3450 with
				// B12_PP3StarTimer_10.
				case (ChallengeAndMedalId.B21_PP3StarNoMismatch_10):
					if (!isCompleted)
					{
						return new Challenge(
							ChallengeAndMedalId.B21_PP3StarNoMismatch_10,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow07,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3450,
							titleStringId: StringId.Quest3StarPracticePuzzleNoMismatch,
							parameterString: new ContentString("11"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1119,
							requiredStats: statsBPP3StarWithReset,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.TotalPracticePuzzleVictories3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							testFn: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 10, false));
					}
					else
					{
						// Finished form; the extra blank line inside the call does not change the
						// arguments.
						return new Challenge(
							ChallengeAndMedalId.B21_PP3StarNoMismatch_10,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow07,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3450,
							titleStringId: StringId.Quest3StarPracticePuzzleNoMismatch,
							parameterString: new ContentString("11"),


							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1119);
					}
				#endregion

				#region Timed, 3* in time
				// Three-star timer closing the _10 group. third is 3 and the time is 45 in both
				// parameterString2 and fromUIValue, the longest timer in this switch.
				case (ChallengeAndMedalId.B12_PP3StarTimer_10):
					if (!isCompleted)
					{
						// Tracking matches B12_PP3StarTimer_9 except count 10, enabler 1199 and
						// the 45 time.
						return new Challenge(
							ChallengeAndMedalId.B12_PP3StarTimer_10,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow08,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3450,
							titleStringId: StringId.Quest3StarPracticePuzzleTimer,
							parameterString: new ContentString("11"),
							parameterString2: new ContentString("45"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1119,
							requiredStats: statsBPP3Star,
							gameplayEnhancer: new ChallengeGameplayEnhancer(
								ChallengeGameplayEnhancerType.CountdownTimer,
								modeType: new NullableWithNone<ModeType>(ModeType.PracticePuzzle),
								enablerSubParameterId: 1199,
								enablerValue: true,
								min: 0,
								max: 0,
								third: 3,
								shouldUpdateTimerSubParameter: false,
								playerType: PlayerType.None,
								fromUIValue: 45),
							statToReset: StatType.TotalPracticePuzzleVictories3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							testFn: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 10, true));
					}
					else
					{
						return new Challenge(
							ChallengeAndMedalId.B12_PP3StarTimer_10,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow08,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3450,
							titleStringId: StringId.Quest3StarPracticePuzzleTimer,
							parameterString: new ContentString("11"),
							parameterString2: new ContentString("45"),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1119);
					}
				#endregion


				#region Shaded Blockers & Wildcards, 3* on PP with those ingredients only
				// Start of the modifier group at queue index 1219. Each case passes 11, true and a
				// fourth integer to TestCompletedPracticePuzzle, and builds its parameterString
				// from ConfigurationModifier2Union with two modifier string ids. The fourth
				// integer is different in every case (3 here). It is set apart from the display
				// text, so editing one does not update the other.
				case (ChallengeAndMedalId.B3_PP3Star_11_SB_W):
					if (!isCompleted)
					{
						// Every modifier case uses statsBPP3Star, noEnhancer and
						// TotalPracticePuzzleVictories3Star. Only the images, subParameterId, the
						// two modifier strings and the fourth test argument vary.
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_W,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow10,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3500,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
							StringId.ConfigurationModifierShotBlockers,
							StringId.ConfigurationModifierWildcards),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219,
							requiredStats: statsBPP3Star,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.TotalPracticePuzzleVictories3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							testFn: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 3));
					}
					else
					{
						// Finished form; the ContentString must list the same two modifier ids in
						// the same order as the active branch.
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_W,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow10,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3500,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierWildcards),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219);
					}
				#endregion

				#region Fall & Blockers & Column Flip, 3* on PP with those ingredients only
				// Modifier case with ConfigurationModifierTogglingBlockers and
				// ConfigurationModifierColumnFlip; its fourth test argument is 132. It shares
				// subParameterId 3500 with the cases before and after it.
				case (ChallengeAndMedalId.B3_PP3Star_11_FB_CF):
					if (!isCompleted)
					{
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_FB_CF,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow11,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3500,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierColumnFlip),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219,
							requiredStats: statsBPP3Star,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.TotalPracticePuzzleVictories3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							testFn: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 132));
					}
					else
					{
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_FB_CF,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow11,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3500,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierColumnFlip),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219);
					}
				#endregion

				#region Shaded Blockers & Repeated Color Lock, 3* on PP with those ingredients only
				// Modifier case with ConfigurationModifierShotBlockers and
				// ConfigurationModifierRepeatedColorLock; its fourth test argument is 18. From
				// here on the big background is BackgroundBigSilver01 instead of
				// BackgroundBigCopper02.
				case (ChallengeAndMedalId.B3_PP3Star_11_SB_RCL):
					if (!isCompleted)
					{
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_RCL,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper02,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3500,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierRepeatedColorLock),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219,
							requiredStats: statsBPP3Star,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.TotalPracticePuzzleVictories3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							testFn: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 18));
					}
					else
					{
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_RCL,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper02,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3500,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierRepeatedColorLock),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219);
					}
				#endregion

				#region Fall & Blockers & Wildcards, 3* on PP with those ingredients only
				// Modifier case with ConfigurationModifierTogglingBlockers and
				// ConfigurationModifierWildcards; its fourth test argument is 5 and its
				// subParameterId is 3525.
				case (ChallengeAndMedalId.B3_PP3Star_11_FB_W):
					if (!isCompleted)
					{
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_FB_W,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper03,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3525,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierWildcards),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219,
							requiredStats: statsBPP3Star,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.TotalPracticePuzzleVictories3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							testFn: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 5));
					}
					else
					{
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_FB_W,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper03,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3525,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierWildcards),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219);
					}
				#endregion

				#region Shaded Blockers & Fall & Blockers, 3* on PP with those ingredients only
				// Modifier case with ConfigurationModifierShotBlockers and
				// ConfigurationModifierTogglingBlockers; its fourth test argument is 6 and its
				// subParameterId is 3550.
				case (ChallengeAndMedalId.B3_PP3Star_11_SB_FB):
					if (!isCompleted)
					{
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_FB,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper04,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3550,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierTogglingBlockers),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219,
							requiredStats: statsBPP3Star,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.TotalPracticePuzzleVictories3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							testFn: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 6));
					}
					else
					{
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_FB,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper04,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3550,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierTogglingBlockers),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219);
					}
				#endregion

				#region Row Shift & Squeeze Shot & Pass-Through, 3* on PP with those ingredients only
				// Modifier case with ConfigurationModifierRowShift and
				// ConfigurationModifierSecondShotPassThrough; its fourth test argument is 1280,
				// the largest in the group. It shares subParameterId 3575 with B3_PP3Star_11_W_DS.
				case (ChallengeAndMedalId.B3_PP3Star_11_RS_SSPT):
					if (!isCompleted)
					{
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_RS_SSPT,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper06,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3575,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierRowShift,
								StringId.ConfigurationModifierSecondShotPassThrough),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219,
							requiredStats: statsBPP3Star,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.TotalPracticePuzzleVictories3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							testFn: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1280));
					}
					else
					{
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_RS_SSPT,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper06,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3575,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierRowShift,
								StringId.ConfigurationModifierSecondShotPassThrough),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219);
					}
				#endregion

				#region Wildcards & Double Shot, 3* on PP with those ingredients only
				// Modifier case with ConfigurationModifierWildcards and
				// ConfigurationModifierDoubleShot; its fourth test argument is 9.
				case (ChallengeAndMedalId.B3_PP3Star_11_W_DS):
					if (!isCompleted)
					{
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_DS,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper07,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3575,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierDoubleShot),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219,
							requiredStats: statsBPP3Star,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.TotalPracticePuzzleVictories3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							testFn: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 9));
					}
					else
					{
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_DS,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper07,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3575,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierDoubleShot),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219);
					}
				#endregion

				#region Fall & Blockers & Sprouts, 3* on PP with those ingredients only
				// Modifier case with ConfigurationModifierTogglingBlockers and
				// ConfigurationModifierSprouts; its fourth test argument is 36. It shares
				// subParameterId 3600 with B3_PP3Star_11_W_RS.
				case (ChallengeAndMedalId.B3_PP3Star_11_FB_S):
					if (!isCompleted)
					{
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_FB_S,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper09,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3600,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierSprouts),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219,
							requiredStats: statsBPP3Star,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.TotalPracticePuzzleVictories3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							testFn: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 36));
					}
					else
					{
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_FB_S,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper09,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3600,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierSprouts),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219);
					}
				#endregion

				#region Wildcards & Row Shift, 3* on PP with those ingredients only
				// Modifier case with ConfigurationModifierWildcards and
				// ConfigurationModifierRowShift; its fourth test argument is 1025.
				case (ChallengeAndMedalId.B3_PP3Star_11_W_RS):
					if (!isCompleted)
					{
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_RS,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper10,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3600,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierRowShift),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219,
							requiredStats: statsBPP3Star,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.TotalPracticePuzzleVictories3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							testFn: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1025));
					}
					else
					{
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_RS,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper10,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3600,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierRowShift),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219);
					}
				#endregion

				#region Wildcards & Column Flip, 3* on PP with those ingredients only
				// Last modifier case, with ConfigurationModifierWildcards and
				// ConfigurationModifierColumnFlip. Its fourth test argument is 129, and
				// subParameterId 3625 is the highest in this switch.
				case (ChallengeAndMedalId.B3_PP3Star_11_W_CF):
					if (!isCompleted)
					{
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_CF,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper11,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3625,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierColumnFlip),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219,
							requiredStats: statsBPP3Star,
							gameplayEnhancer: noEnhancer,
							statToReset: StatType.TotalPracticePuzzleVictories3Star,
							statToResetStartingValueFunction: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							testFn: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 129));
					}
					else
					{
						// Finished form; the images, subParameterId 3625 and the modifier strings
						// match the active branch.
						return new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_CF,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper11,
							ChallengeImage.ForegroundPracticePuzzles,
							subParameterId: 3625,
							titleStringId: StringId.Quest3StarPracticePuzzleModifier,
							parameterString: new ContentString(StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierColumnFlip),

							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							displayQueueIndex: 1219);
					}
				#endregion
				// Any ChallengeAndMedalId not listed above returns null instead of throwing,
				// whatever isCompleted is, so callers must check the result before using it.
				default:
					return null;
			}
		}
		#endregion
	}
}
