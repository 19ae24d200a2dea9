/*
 * Builds the Challenge object for each of 25 practice-puzzle challenge ids and returns null for
 * any other id. The single method switches on the id, and each case has two branches chosen by
 * isCompleted. Both branches carry the same display data: the id, images, a numeric value, the
 * title string and the modifier list. Only the branch for an unfinished challenge adds tracking
 * data: a stats set, noEnhancer, the TotalPracticePuzzleVictories3Star stat, a starting value read
 * from that stat, and a completion test from TestCompletedPracticePuzzle. Ids starting with B3_
 * list three modifiers and use statsBPP3Star with a true flag; ids starting with B30_ list two
 * modifiers and use statsBPP3StarWithReset with a false flag.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

// ReSharper disable InconsistentNaming

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		#region Challenge5a

		#region Helper_Functions

		/// <summary>
		/// Returns the Challenge for challengeId, or null when no case matches. When isCompleted is
		/// false, the returned object is tracked: its last five arguments are the stats set,
		/// noEnhancer, TotalPracticePuzzleVictories3Star, StartingValueFromStat of that stat, and a
		/// TestCompletedPracticePuzzle result. When isCompleted is true, the same five slots get
		/// null, null, StatType.Null, null, null, so neither helper is called. For example,
		/// B3_PP3Star_11_SB_S_SBL with false calls
		/// TestCompletedPracticePuzzle(TotalPracticePuzzleVictories3Star, 11, true, 98); with true
		/// that call never runs.
		/// </summary>
		private static Challenge GetPracticePuzzles251To275Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Each case is its own braced block that ends in a return, so no case falls into the
			// next. Every case passes ChallengeImage.ForegroundPracticePuzzles, four nulls after
			// the ContentString, ChallengeBucketId.PracticePuzzlesBucket and 1219 in the same
			// positions. A change to any of these shared arguments has to be repeated in both
			// branches of all 25 blocks.
			switch (challengeId)
			{
				// B3_ case with ShotBlockers, Sprouts and StaggeredBlockLock. It uses
				// BackgroundBigGold02 with BackgroundSmallGold03 and the value 4750.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_S_SBL:
				{
					// The ternary evaluates only the branch it picks. StartingValueFromStat and
					// TestCompletedPracticePuzzle therefore run only when isCompleted is false.
					// Inside ContentString, the union string id comes first and is followed by as
					// many modifier ids as its name counts: 3Union is followed by three. Every
					// case in this method keeps that pattern.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_S_SBL, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPracticePuzzles, 4750,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 98))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_S_SBL, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPracticePuzzles, 4750,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B3_ case with TogglingBlockers, ColumnFlip and SecondShotPassThrough, drawn on
				// BackgroundSmallGold05. Its value is 4725, the same as the following case and
				// lower than the 4750 of the case before it.
				case ChallengeAndMedalId.B3_PP3Star_11_FB_CF_SSPT:
				{
					// The unfinished branch uses statsBPP3Star, as every B3_ case does, and passes
					// true and 388 to the completion test. The completed branch repeats the id,
					// images, 4725 and modifier list exactly, so both forms carry the same artwork
					// and text ids.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_FB_CF_SSPT, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPracticePuzzles, 4725,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 388))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_FB_CF_SSPT, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPracticePuzzles, 4725,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B3_ case with ShotBlockers, RepeatedColorLock and DoubleShot, using
				// BackgroundSmallGold06 and the value 4725.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_DS:
				{
					// C# evaluates constructor arguments before the constructor runs.
					// StartingValueFromStat is therefore called at the moment this method builds
					// the unfinished challenge, and its result is passed in. The completion test
					// here receives true and 26.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_DS, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPracticePuzzles, 4725,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 26))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_DS, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPracticePuzzles, 4725,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// First B30_ case. It uses the NoMismatch title string with a 2Union list of
				// ColumnFlip and SecondShotPassThrough, BackgroundSmallGold07 and the value 4775.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_SSPT:
				{
					// B30_ cases differ from B3_ cases in three linked places:
					// Quest3StarPracticePuzzleModifierNoMismatch as the title,
					// statsBPP3StarWithReset as the stats argument, and false as the third
					// TestCompletedPracticePuzzle argument, here with 384. All seven B30_ cases
					// keep these three together, and the completed branch drops the stats argument
					// in either family.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_SSPT, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPracticePuzzles, 4775,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(
								StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierColumnFlip,
								StringId.ConfigurationModifierSecondShotPassThrough
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, false, 384))
						: new Challenge(
							ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_SSPT, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPracticePuzzles, 4775,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(
								StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierColumnFlip,
								StringId.ConfigurationModifierSecondShotPassThrough
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B30_ case with RepeatedColorLock and DoubleShot, using BackgroundSmallGold09 and
				// the value 4775.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_DS:
				{
					// The ContentString is only laid out differently from its neighbours; the
					// argument order is the same. When unfinished, the challenge uses
					// statsBPP3StarWithReset and a test built from false and 24. When completed,
					// the five tracking slots become null or StatType.Null.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_DS, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPracticePuzzles, 4775,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							new ContentString(
								StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierDoubleShot),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, false, 24))
						: new Challenge(
							ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_DS, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPracticePuzzles, 4775,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							new ContentString(
								StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierDoubleShot),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B30_ case that pairs StaggeredBlockLock with ColumnFlip, using
				// BackgroundSmallGold10 and the value 4775.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_CF:
				{
					// The completion test gets false and 192. statsBPP3StarWithReset is a
					// class-level member that all seven B30_ cases share, so changing it changes
					// the tracking for each of them at once.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_CF, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPracticePuzzles, 4775,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(
								StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierStaggeredBlockLock,
								StringId.ConfigurationModifierColumnFlip
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, false, 192))
						: new Challenge(
							ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_CF, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPracticePuzzles, 4775,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(
								StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierStaggeredBlockLock,
								StringId.ConfigurationModifierColumnFlip
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B3_ case with TogglingBlockers, RepeatedColorLock and SecondShotPassThrough. It
				// is the first case with a platinum small background, BackgroundSmallPlatinum01,
				// while the big background stays BackgroundBigGold02.
				case ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_SSPT:
				{
					// The value is 4775 and the completion test gets true and 276. The completed
					// branch still names BackgroundSmallPlatinum01 and the same three modifiers,
					// so only the tracking tail separates the two returned objects.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_SSPT, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPracticePuzzles, 4775,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierSecondShotPassThrough
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 276))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_SSPT, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPracticePuzzles, 4775,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierSecondShotPassThrough
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B30_ case with Sprouts and DoubleShot, using BackgroundSmallPlatinum02 and the
				// value 4775.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS:
				{
					// The completion test gets false and 40. As in every B30_ case, the 2Union id
					// is followed by exactly two modifiers. Listing a third modifier would break
					// the count pattern that the 3Union cases keep.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPracticePuzzles, 4775,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							new ContentString(
								StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierSprouts,
								StringId.ConfigurationModifierDoubleShot),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, false, 40))
						: new Challenge(
							ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPracticePuzzles, 4775,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							new ContentString(
								StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierSprouts,
								StringId.ConfigurationModifierDoubleShot),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B3_ case with ShotBlockers, StaggeredBlockLock and ColumnFlip. The value rises
				// to 4800 here and stays at 4800 for every case through BackgroundSmallPlatinum10.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_CF:
				{
					// The unfinished form tests with true and 194. The completed form returns the
					// same display data with no starting value, no stats set and no completion
					// test.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_CF, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPracticePuzzles, 4800,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierStaggeredBlockLock,
								StringId.ConfigurationModifierColumnFlip
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 194))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_CF, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPracticePuzzles, 4800,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierStaggeredBlockLock,
								StringId.ConfigurationModifierColumnFlip
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B3_ case with Wildcards, RowShift and SecondShotPassThrough, using
				// BackgroundSmallPlatinum05 and the value 4800.
				case ChallengeAndMedalId.B3_PP3Star_11_W_RS_SSPT:
				{
					// The last argument to TestCompletedPracticePuzzle is an int literal, here
					// 1281. Across this method these literals run from 24 to 1536 and none is
					// computed, so each one is edited in place within its own case.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_RS_SSPT, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPracticePuzzles, 4800,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierRowShift,
								StringId.ConfigurationModifierSecondShotPassThrough
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 1281))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_RS_SSPT, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPracticePuzzles, 4800,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierRowShift,
								StringId.ConfigurationModifierSecondShotPassThrough
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B3_ case with TogglingBlockers, RepeatedColorLock and DoubleShot, using
				// BackgroundSmallPlatinum06 and the value 4800.
				case ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_DS:
				{
					// This case matches B3_PP3Star_11_FB_RCL_SSPT except that DoubleShot replaces
					// SecondShotPassThrough. The two differ in id, small background, value (4800
					// vs 4775) and test value (28 vs 276), so each keeps its own block.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_DS, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPracticePuzzles, 4800,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierDoubleShot
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 28))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_DS, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPracticePuzzles, 4800,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierDoubleShot
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B30_ case with Sprouts and StaggeredBlockLock, using BackgroundSmallPlatinum08
				// and the value 4800.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SBL:
				{
					// false and 96 go to the completion test, and statsBPP3StarWithReset is the
					// stats argument, as in every B30_ case.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SBL, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPracticePuzzles, 4800,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(
								StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierSprouts,
								StringId.ConfigurationModifierStaggeredBlockLock
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, false, 96))
						: new Challenge(
							ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SBL, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPracticePuzzles, 4800,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(
								StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierSprouts,
								StringId.ConfigurationModifierStaggeredBlockLock
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B30_ case with RowShift and NoRepeatedColumns3, using BackgroundSmallPlatinum09
				// and the value 4800.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_CB:
				{
					// The test value 1536 is the largest literal in this method.
					// TotalPracticePuzzleVictories3Star appears three times in the unfinished
					// branch: as the tracked stat, inside StartingValueFromStat and inside
					// TestCompletedPracticePuzzle. Every case keeps these three the same.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_CB, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPracticePuzzles, 4800,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(
								StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRowShift,
								StringId.ConfigurationModifierNoRepeatedColumns3
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, false, 1536))
						: new Challenge(
							ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_CB, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPracticePuzzles, 4800,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(
								StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRowShift,
								StringId.ConfigurationModifierNoRepeatedColumns3
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B3_ case with ShotBlockers, RepeatedColorLock and ColumnFlip, using
				// BackgroundSmallPlatinum10. It is the last case with the value 4800.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_CF:
				{
					// The completion test gets true and 146. Apart from its third modifier, small
					// background, value and test value, this block matches
					// B3_PP3Star_11_SB_RCL_SSPT further down.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_CF, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPracticePuzzles, 4800,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierColumnFlip
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 146))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_CF, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPracticePuzzles, 4800,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierColumnFlip
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B3_ case with Wildcards, Sprouts and DoubleShot. The small background moves to
				// the rainbow set, BackgroundSmallRainbow01, and the value moves to 4825.
				case ChallengeAndMedalId.B3_PP3Star_11_W_S_DS:
				{
					// The unfinished branch passes true and 41 to the completion test. The
					// completed branch keeps BackgroundSmallRainbow01 and 4825 but passes null for
					// the stats, the enhancer, the starting value and the test.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_S_DS, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPracticePuzzles, 4825,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 41))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_S_DS, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPracticePuzzles, 4825,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B3_ case with StaggeredBlockLock, ColumnFlip and SecondShotPassThrough, using
				// BackgroundSmallRainbow02 and the value 4825.
				case ChallengeAndMedalId.B3_PP3Star_11_SBL_CF_SSPT:
				{
					// The completion test gets true and 448, and the stats argument is
					// statsBPP3Star. Both values are skipped entirely when isCompleted is true.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SBL_CF_SSPT, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPracticePuzzles, 4825,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierStaggeredBlockLock,
								StringId.ConfigurationModifierColumnFlip,
								StringId.ConfigurationModifierSecondShotPassThrough
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 448))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SBL_CF_SSPT, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPracticePuzzles, 4825,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierStaggeredBlockLock,
								StringId.ConfigurationModifierColumnFlip,
								StringId.ConfigurationModifierSecondShotPassThrough
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B3_ case with Wildcards, RepeatedColorLock and DoubleShot, using
				// BackgroundSmallRainbow04 and the value 4825.
				case ChallengeAndMedalId.B3_PP3Star_11_W_RCL_DS:
				{
					// The completion test gets true and 25, which is among the smallest test
					// literals here; only 24 in B30_PP3StarNoMismatch_11_RCL_DS is lower.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_RCL_DS, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPracticePuzzles, 4825,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierDoubleShot
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 25))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_RCL_DS, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPracticePuzzles, 4825,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierDoubleShot
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B3_ case with Wildcards, Sprouts and StaggeredBlockLock, using
				// BackgroundSmallRainbow05. It is the last case with the value 4825.
				case ChallengeAndMedalId.B3_PP3Star_11_W_S_SBL:
				{
					// The unfinished branch tests with true and 97, next to 98 in the first case,
					// which lists ShotBlockers instead of Wildcards with the same two other
					// modifiers. The two blocks differ in id, small background, value and this
					// literal.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_S_SBL, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPracticePuzzles, 4825,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 97))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_S_SBL, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPracticePuzzles, 4825,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B3_ case with ShotBlockers, RepeatedColorLock and RowShift. The value becomes
				// 4850 and stays there through the first case that uses the platinum big
				// background.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_RS:
				{
					// The completion test gets true and 1042. The completed branch keeps the same
					// three modifiers under 3Union so the listed configuration does not change
					// once the challenge is done.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_RS, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPracticePuzzles, 4850,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 1042))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_RS, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPracticePuzzles, 4850,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B3_ case with TogglingBlockers, DoubleShot and ColumnFlip, using
				// BackgroundSmallRainbow08 and the value 4850.
				case ChallengeAndMedalId.B3_PP3Star_11_FB_DS_CF:
				{
					// The unfinished branch passes true and 140. The completed branch replaces the
					// stat with StatType.Null rather than leaving the position empty, as in every
					// case.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_FB_DS_CF, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPracticePuzzles, 4850,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 140))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_FB_DS_CF, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPracticePuzzles, 4850,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B3_ case with ShotBlockers, RepeatedColorLock and SecondShotPassThrough, using
				// BackgroundSmallRainbow09 and the value 4850.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_SSPT:
				{
					// The completion test gets true and 274. Like every tracked case, it passes
					// noEnhancer as the enhancer argument, a class-level member shared by all 25
					// cases.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_SSPT, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPracticePuzzles, 4850,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierSecondShotPassThrough
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 274))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_SSPT, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPracticePuzzles, 4850,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierSecondShotPassThrough
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B3_ case with Wildcards, StaggeredBlockLock and ColumnFlip, using
				// BackgroundSmallRainbow11. It is the last case that uses BackgroundBigGold02.
				case ChallengeAndMedalId.B3_PP3Star_11_W_SBL_CF:
				{
					// The completion test gets true and 193. Both branches repeat 4850 and the
					// rainbow background, so a visual change here has to be made twice.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_SBL_CF, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPracticePuzzles, 4850,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierStaggeredBlockLock,
								StringId.ConfigurationModifierColumnFlip
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 193))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_SBL_CF, ChallengeImage.BackgroundBigGold02,
							ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPracticePuzzles, 4850,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierStaggeredBlockLock,
								StringId.ConfigurationModifierColumnFlip
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B3_ case with TogglingBlockers, RepeatedColorLock and NoRepeatedColumns3. From
				// this case on, the big background is BackgroundBigPlatinum01 and the small
				// backgrounds come from the copper set, starting with BackgroundSmallCopper01.
				case ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_CB:
				{
					// The value stays 4850 and the completion test gets true and 532. The
					// completed form keeps BackgroundBigPlatinum01 and BackgroundSmallCopper01
					// unchanged.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_CB, ChallengeImage.BackgroundBigPlatinum01,
							ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPracticePuzzles, 4850,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierNoRepeatedColumns3
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 532))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_CB, ChallengeImage.BackgroundBigPlatinum01,
							ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPracticePuzzles, 4850,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierNoRepeatedColumns3
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// B3_ case with Wildcards, StaggeredBlockLock and RowShift, using
				// BackgroundSmallCopper02 and the value 4875, the only case with that value.
				case ChallengeAndMedalId.B3_PP3Star_11_W_SBL_RS:
				{
					// The completion test gets true and 1089. Like all B3_ cases, it uses
					// statsBPP3Star rather than the WithReset set.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_SBL_RS, ChallengeImage.BackgroundBigPlatinum01,
							ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles, 4875,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierStaggeredBlockLock,
								StringId.ConfigurationModifierRowShift
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, true, 1089))
						: new Challenge(
							ChallengeAndMedalId.B3_PP3Star_11_W_SBL_RS, ChallengeImage.BackgroundBigPlatinum01,
							ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles, 4875,
							StringId.Quest3StarPracticePuzzleModifier, new ContentString(
								StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierStaggeredBlockLock,
								StringId.ConfigurationModifierRowShift
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}

				// Last case, a B30_ one with RepeatedColorLock and ColumnFlip, using
				// BackgroundSmallCopper04 and the value 4900, the highest value in this method.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF:
				{
					// The unfinished branch passes statsBPP3StarWithReset and a test built from
					// false and 144. The completed branch keeps the NoMismatch title and 2Union
					// list with all tracking arguments cleared.
					return !isCompleted
						? new Challenge(
							ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF, ChallengeImage.BackgroundBigPlatinum01,
							ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPracticePuzzles, 4900,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(
								StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierColumnFlip
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(
								StatType.TotalPracticePuzzleVictories3Star, 11, false, 144))
						: new Challenge(
							ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF, ChallengeImage.BackgroundBigPlatinum01,
							ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPracticePuzzles, 4900,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(
								StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierColumnFlip
								),
							null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
							null, null, StatType.Null, null, null);
				}
			}
			// Reached only when challengeId matches none of the 25 cases, including any other B3_
			// or B30_ id. The caller receives null rather than an exception and has to check for
			// it.
			return null;
		}

		#endregion Helper_Functions

		#endregion Challenge5a
	}
}
