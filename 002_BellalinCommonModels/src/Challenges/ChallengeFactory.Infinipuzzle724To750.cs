/*
 * Builds the Challenge for each Infinipuzzle challenge ID handled here, in one of two shapes
 * chosen by the completion flag. An incomplete challenge gets its display data plus its tracking
 * setup: a stats-accumulation member, a gameplay enhancer (a countdown timer, a story-mode
 * speedup, or noEnhancer) and a stand-enhancer test. A completed challenge gets only the display
 * data. Each case is built from literals and shared class members, so the method keeps no state of
 * its own and builds a new object on every call; IDs not listed get null.
 */
using System;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Medals;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	/// <summary>
	/// Class for generating Challenge objects.
	/// </summary>
	public static partial class ChallengeFactory
	{
#region ch14b: Infinipuzzle included

		/// <summary>
		/// Method to get Game 1.0 Level 14b Challenge
		/// </summary>
		/// <param name="challengeId">
		/// <see cref="ChallengeAndMedalId"/>
		/// </param>
		/// <param name="isCompleted">
		/// Flag to indicate if the Challenge has been won
		/// </param>
		/// <returns>
		/// <see cref="Challenge"/>
		/// </returns>
		private static Challenge GetInfinipuzzle724To750Challenge(ChallengeAndMedalId challengeId, Boolean isCompleted)
		{
			// Every case returns inside its own block, so control never falls from one case into
			// the next and the order of cases does not change any result. Across the cases, in
			// file order, the fourth positional constructor argument never decreases (2175 up to
			// 2900, with some repeats). The big background is BackgroundBigSilver01 for the first
			// thirteen cases, BackgroundBigSilver02 for the next thirteen and BackgroundBigGold01
			// for the last. The small background runs through the same thirteen images in the same
			// order in both silver groups.
			switch (challengeId)
			{
				#region F10_InfinipuzzleSegmentsClearedModifierTimer_0S
				// Segments cleared against a countdown while modifier bit 32 is active. The plural
				// timer quest string takes three fills. Subject "3" is the count also passed to
				// the test, object "30" is the value given to countdownTimerValue, and complement
				// names the modifier. Nothing derives the text from the numbers, so changing the
				// goal or the timer means editing both the literal and the argument.
				case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0S:
				{
					// isCompleted is a non-nullable Boolean, so there are exactly two paths: false
					// builds the tracking version, and true skips to the display-only return after
					// this block.
					if (isCompleted == false)
					{
						// Modifier bit 32 is given twice, as the enhancer's modifierBits and as
						// the third argument of TestStatAgainstInfinipuzzleModifierBits, and the
						// two must stay equal. In this file 32 always goes with
						// ConfigurationModifierSprouts and backgroundState 509. Like every
						// free-play timer case here, the enhancer uses mode InfinitePuzzle, third
						// positional argument -1, single player, zero block volatility, no
						// computer and lockTop 0. testStat is StatType.Null and
						// startingValueThreshold is null, as in every case except the story case
						// further down.
						return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0S,
								ChallengeImage.BackgroundBigSilver01,
								ChallengeImage.BackgroundSmallCopper05,
								ChallengeImage.ForegroundInfinipuzzle,
								2175,
								StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
								subject: new ContentString("3"),
								object_: new ContentString("30"),
								complement: new ContentString(StringId.ConfigurationModifierSprouts),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 509,
								doAccumulateStats: statsFInfinipuzzleSegmentCleared,
								enhancer: new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.InfinitePuzzle,
										-1,
										isMultiplayer: false,
										modifierBits: 32,
										blockVolatility: 0,
										blockVolatilityMax: 0,
										hasComputer: false,
										computerType: PlayerType.None,
										countdownComputerPlayer: false,
										lockTop: 0,
										countdownTimerValue: 30),
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, 32));
					}

					// Display-only version for a won challenge. Id, images, the fourth number,
					// quest string, text fills, bucket and backgroundState repeat the incomplete
					// branch exactly. doAccumulateStats, enhancer, testStat,
					// startingValueThreshold and testStatAsStandEnhancer are not passed. Keeping
					// the shared fields identical in both branches keeps the challenge looking the
					// same before and after it is won.
					return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0S,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper05,
							ChallengeImage.ForegroundInfinipuzzle,
							2175,
							StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
							subject: new ContentString("3"),
							object_: new ContentString("30"),
							complement: new ContentString(StringId.ConfigurationModifierSprouts),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 509);
				}
				#endregion
				#region F01_InfinipuzzleBlocksClearedModifier_1S
				// Non-timer plural form. Subject "3" is the count handed to the test, object is
				// the modifier name, and there is no complement. Modifier bit 32 again pairs with
				// Sprouts and backgroundState 509, and this case shares the fourth number 2175
				// with the case above.
				case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1S:
				{
					if (isCompleted == false)
					{
						// noEnhancer takes the place of a ChallengeGameplayEnhancer, so no
						// countdown is configured, but the test still receives bit 32. In every
						// modifier case, statsFInfinipuzzleAllBlocksCleared is paired with
						// StatType.InfinipuzzleAllBlocksCleared in the test, and
						// statsFInfinipuzzleSegmentCleared with
						// StatType.InfinipuzzleSegmentsCleared. A new case should keep that
						// pairing.
						return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1S,
								ChallengeImage.BackgroundBigSilver01,
								ChallengeImage.BackgroundSmallCopper09,
								ChallengeImage.ForegroundInfinipuzzle,
								2175,
								StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
								subject: new ContentString("3"),
								object_: new ContentString(StringId.ConfigurationModifierSprouts),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 509,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: noEnhancer,
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, 32));
					}

					// Same display fields as the incomplete branch above, without the tracking
					// arguments.
					return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1S,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper09,
							ChallengeImage.ForegroundInfinipuzzle,
							2175,
							StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
							subject: new ContentString("3"),
							object_: new ContentString(StringId.ConfigurationModifierSprouts),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 509);
				}
				#endregion
				#region F02_InfinipuzzleBlocksClearedModifierTimer_0S
				// Singular timer form, which differs from the plural one. The subject "10" is the
				// countdown value, not a count, because the test asks for only 1 clear. The object
				// carries the modifier name and there is no complement. So in singular timer
				// strings the number shown is the timer, while in plural timer strings the first
				// number is the count and the second the timer.
				case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0S:
				{
					if (isCompleted == false)
					{
						// Traced:
						// TestStatAgainstInfinipuzzleModifierBits(InfinipuzzleAllBlocksCleared, 1,
						// 32) sets a goal of one, countdownTimerValue 10 matches the subject "10",
						// and modifierBits 32 matches the test's third argument and the Sprouts
						// name in the object.
						return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0S,
								ChallengeImage.BackgroundBigSilver01,
								ChallengeImage.BackgroundSmallSilver02,
								ChallengeImage.ForegroundInfinipuzzle,
								2225,
								StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
								subject: new ContentString("10"),
								object_: new ContentString(StringId.ConfigurationModifierSprouts),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 509,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.InfinitePuzzle,
										-1,
										isMultiplayer: false,
										modifierBits: 32,
										blockVolatility: 0,
										blockVolatilityMax: 0,
										hasComputer: false,
										computerType: PlayerType.None,
										countdownComputerPlayer: false,
										lockTop: 0,
										countdownTimerValue: 10),
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 32));
					}

					// Display-only counterpart. The subject "10" and the singular quest string
					// must stay in step with the incomplete branch.
					return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0S,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallSilver02,
							ChallengeImage.ForegroundInfinipuzzle,
							2225,
							StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
							subject: new ContentString("10"),
							object_: new ContentString(StringId.ConfigurationModifierSprouts),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 509);
				}
				#endregion
				#region F01_InfinipuzzleBlocksClearedModifier_2SB
				// Modifier bit 2 pairs with ConfigurationModifierShotBlockers and backgroundState
				// 129 in all three ShotBlockers cases. The count 5 appears both as the subject
				// text and as the test's second argument.
				case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2SB:
				{
					if (isCompleted == false)
					{
						// No timer: noEnhancer is used, and the goal is five block clears
						// (InfinipuzzleAllBlocksCleared, 5) with modifier bit 2.
						return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2SB,
								ChallengeImage.BackgroundBigSilver01,
								ChallengeImage.BackgroundSmallSilver06,
								ChallengeImage.ForegroundInfinipuzzle,
								2250,
								StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
								subject: new ContentString("5"),
								object_: new ContentString(StringId.ConfigurationModifierShotBlockers),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 129,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: noEnhancer,
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 5, 2));
					}

					// Display-only counterpart with backgroundState 129, matching the incomplete
					// branch.
					return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2SB,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallSilver06,
							ChallengeImage.ForegroundInfinipuzzle,
							2250,
							StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
							subject: new ContentString("5"),
							object_: new ContentString(StringId.ConfigurationModifierShotBlockers),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 129);
				}
				#endregion
				#region F02_InfinipuzzleBlocksClearedModifierTimer_1SB
				// Plural timer form applied to block clears. Subject "2" is the count, object "20"
				// is the countdown value, and complement names the ShotBlockers modifier.
				case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1SB:
				{
					if (isCompleted == false)
					{
						// Traced: the test gets count 2 and bit 2, and the enhancer gets
						// modifierBits 2 and countdownTimerValue 20. The count and the modifier
						// bit happen to be equal here but are separate arguments, so changing one
						// does not change the other.
						return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1SB,
								ChallengeImage.BackgroundBigSilver01,
								ChallengeImage.BackgroundSmallSilver11,
								ChallengeImage.ForegroundInfinipuzzle,
								2300,
								StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural,
								subject: new ContentString("2"),
								object_: new ContentString("20"),
								complement: new ContentString(StringId.ConfigurationModifierShotBlockers),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 129,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.InfinitePuzzle,
										-1,
										isMultiplayer: false,
										modifierBits: 2,
										blockVolatility: 0,
										blockVolatilityMax: 0,
										hasComputer: false,
										computerType: PlayerType.None,
										countdownComputerPlayer: false,
										lockTop: 0,
										countdownTimerValue: 20),
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 2, 2));
					}

					// Display-only counterpart. The three text fills repeat the incomplete branch.
					return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1SB,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallSilver11,
							ChallengeImage.ForegroundInfinipuzzle,
							2300,
							StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural,
							subject: new ContentString("2"),
							object_: new ContentString("20"),
							complement: new ContentString(StringId.ConfigurationModifierShotBlockers),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 129);
				}
				#endregion
				#region F10_InfinipuzzleSegmentsClearedModifierTimer_1SB
				// Five segments against a countdown of 45 with ShotBlockers. The segment-count
				// cases in this file use countdown values 30, 45 or 60, each matching the object
				// text.
				case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1SB:
				{
					if (isCompleted == false)
					{
						// Traced: subject "5" equals the test's count 5, object "45" equals
						// countdownTimerValue 45, and bit 2 appears in both the enhancer and the
						// test. The accumulation member is the segment one, matching
						// InfinipuzzleSegmentsCleared.
						return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1SB,
								ChallengeImage.BackgroundBigSilver01,
								ChallengeImage.BackgroundSmallGold04,
								ChallengeImage.ForegroundInfinipuzzle,
								2325,
								StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
								subject: new ContentString("5"),
								object_: new ContentString("45"),
								complement: new ContentString(StringId.ConfigurationModifierShotBlockers),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 129,
								doAccumulateStats: statsFInfinipuzzleSegmentCleared,
								enhancer: new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.InfinitePuzzle,
										-1,
										isMultiplayer: false,
										modifierBits: 2,
										blockVolatility: 0,
										blockVolatilityMax: 0,
										hasComputer: false,
										computerType: PlayerType.None,
										countdownComputerPlayer: false,
										lockTop: 0,
										countdownTimerValue: 45),
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 5, 2));
					}

					// Display-only counterpart with backgroundState 129 and the same fills.
					return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1SB,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallGold04,
							ChallengeImage.ForegroundInfinipuzzle,
							2325,
							StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
							subject: new ContentString("5"),
							object_: new ContentString("45"),
							complement: new ContentString(StringId.ConfigurationModifierShotBlockers),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 129);
				}
				#endregion
				#region F01_InfinipuzzleBlocksClearedModifier_0DS
				// Singular non-timer form. The subject is the modifier name itself and no number
				// is shown, since the goal is a single clear (count 1). Modifier bit 8 goes with
				// ConfigurationModifierDoubleShot and backgroundState 809 in every DoubleShot
				// case.
				case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0DS:
				{
					if (isCompleted == false)
					{
						// There is only one text fill: the quest string takes the modifier name as
						// subject, with no object or complement. The test checks
						// InfinipuzzleAllBlocksCleared against 1 with bit 8, and noEnhancer leaves
						// the game untimed.
						return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0DS,
								ChallengeImage.BackgroundBigSilver01,
								ChallengeImage.BackgroundSmallGold08,
								ChallengeImage.ForegroundInfinipuzzle,
								2375,
								StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
								subject: new ContentString(StringId.ConfigurationModifierDoubleShot),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 809,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: noEnhancer,
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 8));
					}

					// Display-only counterpart keeping the single subject fill and backgroundState
					// 809.
					return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0DS,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallGold08,
							ChallengeImage.ForegroundInfinipuzzle,
							2375,
							StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
							subject: new ContentString(StringId.ConfigurationModifierDoubleShot),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 809);
				}
				#endregion
				#region F10_InfinipuzzleSegmentsClearedModifierTimer_0SBL
				// Modifier bit 64 goes with ConfigurationModifierStaggeredBlockLock and
				// backgroundState 609 in all three StaggeredBlockLock cases. The goal is three
				// segments within a countdown of 45.
				case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SBL:
				{
					if (isCompleted == false)
					{
						// Traced: subject "3" equals the test's count 3, object "45" equals
						// countdownTimerValue 45, and modifierBits 64 equals the test's third
						// argument.
						return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SBL,
								ChallengeImage.BackgroundBigSilver01,
								ChallengeImage.BackgroundSmallPlatinum01,
								ChallengeImage.ForegroundInfinipuzzle,
								2400,
								StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
								subject: new ContentString("3"),
								object_: new ContentString("45"),
								complement: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 609,
								doAccumulateStats: statsFInfinipuzzleSegmentCleared,
								enhancer: new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.InfinitePuzzle,
										-1,
										isMultiplayer: false,
										modifierBits: 64,
										blockVolatility: 0,
										blockVolatilityMax: 0,
										hasComputer: false,
										computerType: PlayerType.None,
										countdownComputerPlayer: false,
										lockTop: 0,
										countdownTimerValue: 45),
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, 64));
					}

					// Display-only counterpart. Images and text fills repeat the incomplete
					// branch.
					return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SBL,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallPlatinum01,
							ChallengeImage.ForegroundInfinipuzzle,
							2400,
							StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
							subject: new ContentString("3"),
							object_: new ContentString("45"),
							complement: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 609);
				}
				#endregion
				#region F01_InfinipuzzleBlocksClearedModifier_1SBL
				// Non-timer plural form with StaggeredBlockLock: subject "3" is the count and
				// object is the modifier name.
				case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SBL:
				{
					if (isCompleted == false)
					{
						// The test is InfinipuzzleAllBlocksCleared, 3, with bit 64. noEnhancer
						// means no countdown is set, and bit 64 is passed only to the test.
						return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SBL,
								ChallengeImage.BackgroundBigSilver01,
								ChallengeImage.BackgroundSmallPlatinum06,
								ChallengeImage.ForegroundInfinipuzzle,
								2450,
								StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
								subject: new ContentString("3"),
								object_: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 609,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: noEnhancer,
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, 64));
					}

					// Display-only counterpart with backgroundState 609.
					return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SBL,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallPlatinum06,
							ChallengeImage.ForegroundInfinipuzzle,
							2450,
							StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
							subject: new ContentString("3"),
							object_: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 609);
				}
				#endregion
				#region F02_InfinipuzzleBlocksClearedModifierTimer_0SBL
				// Singular timer form again. Subject "12" is the countdown value and the test
				// count is 1, so the number on screen is the timer rather than a clear count.
				case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SBL:
				{
					if (isCompleted == false)
					{
						// Traced: countdownTimerValue 12 matches the subject "12", modifierBits 64
						// matches the test's third argument, and the test asks for
						// InfinipuzzleAllBlocksCleared of 1.
						return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SBL,
								ChallengeImage.BackgroundBigSilver01,
								ChallengeImage.BackgroundSmallPlatinum10,
								ChallengeImage.ForegroundInfinipuzzle,
								2475,
								StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
								subject: new ContentString("12"),
								object_: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 609,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.InfinitePuzzle,
										-1,
										isMultiplayer: false,
										modifierBits: 64,
										blockVolatility: 0,
										blockVolatilityMax: 0,
										hasComputer: false,
										computerType: PlayerType.None,
										countdownComputerPlayer: false,
										lockTop: 0,
										countdownTimerValue: 12),
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 64));
					}

					// Display-only counterpart. The subject "12" must stay equal to the incomplete
					// branch's text.
					return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SBL,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallPlatinum10,
							ChallengeImage.ForegroundInfinipuzzle,
							2475,
							StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
							subject: new ContentString("12"),
							object_: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 609);
				}
				#endregion
				#region F01_InfinipuzzleBlocksClearedModifier_2FB
				// Modifier bit 4 goes with ConfigurationModifierTogglingBlockers and
				// backgroundState 209 in all three TogglingBlockers cases. The value 209 also
				// appears in the story case below, where it is passed as the enhancer's third
				// argument and as the level number to TestLevelCompleted.
				case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2FB:
				{
					if (isCompleted == false)
					{
						// Goal of five block clears with bit 4. No timer, so noEnhancer is used.
						return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2FB,
								ChallengeImage.BackgroundBigSilver01,
								ChallengeImage.BackgroundSmallRainbow03,
								ChallengeImage.ForegroundInfinipuzzle,
								2500,
								StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
								subject: new ContentString("5"),
								object_: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 209,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: noEnhancer,
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 5, 4));
					}

					// Display-only counterpart with backgroundState 209.
					return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2FB,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallRainbow03,
							ChallengeImage.ForegroundInfinipuzzle,
							2500,
							StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
							subject: new ContentString("5"),
							object_: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 209);
				}
				#endregion
				#region F02_InfinipuzzleBlocksClearedModifierTimer_1FB
				// Plural timer form: two clears within a countdown of 25, with the
				// TogglingBlockers name as complement.
				case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1FB:
				{
					if (isCompleted == false)
					{
						// Traced: subject "2" is the test count 2, object "25" is
						// countdownTimerValue 25, and bit 4 is both the enhancer's modifierBits
						// and the test's third argument.
						return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1FB,
								ChallengeImage.BackgroundBigSilver01,
								ChallengeImage.BackgroundSmallRainbow07,
								ChallengeImage.ForegroundInfinipuzzle,
								2525,
								StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural,
								subject: new ContentString("2"),
								object_: new ContentString("25"),
								complement: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 209,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.InfinitePuzzle,
										-1,
										isMultiplayer: false,
										modifierBits: 4,
										blockVolatility: 0,
										blockVolatilityMax: 0,
										hasComputer: false,
										computerType: PlayerType.None,
										countdownComputerPlayer: false,
										lockTop: 0,
										countdownTimerValue: 25),
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 2, 4));
					}

					// Display-only counterpart. The fills "2" and "25" repeat the incomplete
					// branch.
					return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1FB,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallRainbow07,
							ChallengeImage.ForegroundInfinipuzzle,
							2525,
							StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural,
							subject: new ContentString("2"),
							object_: new ContentString("25"),
							complement: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 209);
				}
				#endregion
				#region F10_InfinipuzzleSegmentsClearedModifierTimer_1FB
				// Five segments within a countdown of 45 under TogglingBlockers. This is the last
				// case using BackgroundBigSilver01 and closes the first pass through the thirteen
				// small images at BackgroundSmallRainbow11.
				case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1FB:
				{
					if (isCompleted == false)
					{
						// Traced: subject "5" equals the test's count 5, object "45" equals
						// countdownTimerValue 45, and modifierBits 4 equals the test's third
						// argument.
						return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1FB,
								ChallengeImage.BackgroundBigSilver01,
								ChallengeImage.BackgroundSmallRainbow11,
								ChallengeImage.ForegroundInfinipuzzle,
								2575,
								StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
								subject: new ContentString("5"),
								object_: new ContentString("45"),
								complement: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 209,
								doAccumulateStats: statsFInfinipuzzleSegmentCleared,
								enhancer: new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.InfinitePuzzle,
										-1,
										isMultiplayer: false,
										modifierBits: 4,
										blockVolatility: 0,
										blockVolatilityMax: 0,
										hasComputer: false,
										computerType: PlayerType.None,
										countdownComputerPlayer: false,
										lockTop: 0,
										countdownTimerValue: 45),
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 5, 4));
					}

					// Display-only counterpart with backgroundState 209.
					return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1FB,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallRainbow11,
							ChallengeImage.ForegroundInfinipuzzle,
							2575,
							StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
							subject: new ContentString("5"),
							object_: new ContentString("45"),
							complement: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 209);
				}
				#endregion
				#region F1_InfinipuzzleSegmentsClearedTimer_2
				// The only free-play case here without a modifier. It uses the non-modifier quest
				// string QuestInfinipuzzleSegmentsClearedTimerPlural, has no complement, sets
				// backgroundState to -1 and modifierBits to 0, and tests with TestStat instead of
				// the modifier-bits variant. It opens the BackgroundBigSilver02 group and restarts
				// the small-image sequence at BackgroundSmallCopper05.
				case ChallengeAndMedalId.F1_InfinipuzzleSegmentsClearedTimer_2:
				{
					if (isCompleted == false)
					{
						// Traced: TestStat(InfinipuzzleSegmentsCleared, 10) gives a goal of ten
						// segments matching subject "10", and countdownTimerValue 60 matches
						// object "60". Since TestStat takes no bit argument, the enhancer's
						// modifierBits 0 is the only place a modifier could be set.
						return new Challenge(ChallengeAndMedalId.F1_InfinipuzzleSegmentsClearedTimer_2,
								ChallengeImage.BackgroundBigSilver02,
								ChallengeImage.BackgroundSmallCopper05,
								ChallengeImage.ForegroundInfinipuzzle,
								2600,
								StringId.QuestInfinipuzzleSegmentsClearedTimerPlural,
								subject: new ContentString("10"),
								object_: new ContentString("60"),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: -1,
								doAccumulateStats: statsFInfinipuzzleSegmentCleared,
								enhancer: new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.InfinitePuzzle,
										-1,
										isMultiplayer: false,
										modifierBits: 0,
										blockVolatility: 0,
										blockVolatilityMax: 0,
										hasComputer: false,
										computerType: PlayerType.None,
										countdownComputerPlayer: false,
										lockTop: 0,
										countdownTimerValue: 60),
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStat(StatType.InfinipuzzleSegmentsCleared, 10));
					}

					// Display-only counterpart. backgroundState -1 and both fills repeat the
					// incomplete branch.
					return new Challenge(ChallengeAndMedalId.F1_InfinipuzzleSegmentsClearedTimer_2,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallCopper05,
							ChallengeImage.ForegroundInfinipuzzle,
							2600,
							StringId.QuestInfinipuzzleSegmentsClearedTimerPlural,
							subject: new ContentString("10"),
							object_: new ContentString("60"),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: -1);
				}
				#endregion
				#region F01_InfinipuzzleBlocksClearedModifier_0CF
				// Singular non-timer form with modifier bit 128, paired with
				// ConfigurationModifierColumnFlip and backgroundState 909. This is the only case
				// in this file using that bit.
				case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0CF:
				{
					if (isCompleted == false)
					{
						// The test checks InfinipuzzleAllBlocksCleared against 1 with bit 128. The
						// modifier name is the only text fill, and noEnhancer leaves the game
						// untimed.
						return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0CF,
								ChallengeImage.BackgroundBigSilver02,
								ChallengeImage.BackgroundSmallCopper09,
								ChallengeImage.ForegroundInfinipuzzle,
								2625,
								StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
								subject: new ContentString(StringId.ConfigurationModifierColumnFlip),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 909,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: noEnhancer,
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 128));
					}

					// Display-only counterpart with backgroundState 909.
					return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0CF,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallCopper09,
							ChallengeImage.ForegroundInfinipuzzle,
							2625,
							StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
							subject: new ContentString(StringId.ConfigurationModifierColumnFlip),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 909);
				}
				#endregion
				#region F10_InfinipuzzleSegmentsClearedModifierTimer_0RS
				// Modifier bit 1024 goes with ConfigurationModifierRowShift and backgroundState
				// 709 in all three RowShift cases. This case repeats the fourth number 2625 of the
				// case above, so values in that position may be equal between neighbouring cases.
				case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0RS:
				{
					if (isCompleted == false)
					{
						// Traced: subject "3" equals the test's count 3, object "30" equals
						// countdownTimerValue 30, and modifierBits 1024 equals the test's third
						// argument.
						return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0RS,
								ChallengeImage.BackgroundBigSilver02,
								ChallengeImage.BackgroundSmallSilver02,
								ChallengeImage.ForegroundInfinipuzzle,
								2625,
								StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
								subject: new ContentString("3"),
								object_: new ContentString("30"),
								complement: new ContentString(StringId.ConfigurationModifierRowShift),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 709,
								doAccumulateStats: statsFInfinipuzzleSegmentCleared,
								enhancer: new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.InfinitePuzzle,
										-1,
										isMultiplayer: false,
										modifierBits: 1024,
										blockVolatility: 0,
										blockVolatilityMax: 0,
										hasComputer: false,
										computerType: PlayerType.None,
										countdownComputerPlayer: false,
										lockTop: 0,
										countdownTimerValue: 30),
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, 1024));
					}

					// Display-only counterpart. The fills and backgroundState 709 repeat the
					// incomplete branch.
					return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0RS,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallSilver02,
							ChallengeImage.ForegroundInfinipuzzle,
							2625,
							StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
							subject: new ContentString("3"),
							object_: new ContentString("30"),
							complement: new ContentString(StringId.ConfigurationModifierRowShift),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 709);
				}
				#endregion
				#region F01_InfinipuzzleBlocksClearedModifier_1RS
				// Non-timer plural form with RowShift: three block clears, with the modifier name
				// as object.
				case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1RS:
				{
					if (isCompleted == false)
					{
						// The test is InfinipuzzleAllBlocksCleared, 3, with bit 1024. Under
						// noEnhancer, bit 1024 is passed only to the test.
						return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1RS,
								ChallengeImage.BackgroundBigSilver02,
								ChallengeImage.BackgroundSmallSilver06,
								ChallengeImage.ForegroundInfinipuzzle,
								2675,
								StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
								subject: new ContentString("3"),
								object_: new ContentString(StringId.ConfigurationModifierRowShift),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 709,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: noEnhancer,
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, 1024));
					}

					// Display-only counterpart with backgroundState 709.
					return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1RS,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallSilver06,
							ChallengeImage.ForegroundInfinipuzzle,
							2675,
							StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
							subject: new ContentString("3"),
							object_: new ContentString(StringId.ConfigurationModifierRowShift),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 709);
				}
				#endregion
				#region F02_InfinipuzzleBlocksClearedModifierTimer_0RS
				// Singular timer form: subject "12" is the countdown value and the test count is
				// 1.
				case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0RS:
				{
					if (isCompleted == false)
					{
						// Traced: countdownTimerValue 12 matches the subject "12", and
						// modifierBits 1024 matches the test's third argument.
						return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0RS,
								ChallengeImage.BackgroundBigSilver02,
								ChallengeImage.BackgroundSmallSilver11,
								ChallengeImage.ForegroundInfinipuzzle,
								2700,
								StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
								subject: new ContentString("12"),
								object_: new ContentString(StringId.ConfigurationModifierRowShift),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 709,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.InfinitePuzzle,
										-1,
										isMultiplayer: false,
										modifierBits: 1024,
										blockVolatility: 0,
										blockVolatilityMax: 0,
										hasComputer: false,
										computerType: PlayerType.None,
										countdownComputerPlayer: false,
										lockTop: 0,
										countdownTimerValue: 12),
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 1024));
					}

					// Display-only counterpart. The subject "12" must stay aligned with the
					// incomplete branch.
					return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0RS,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallSilver11,
							ChallengeImage.ForegroundInfinipuzzle,
							2700,
							StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
							subject: new ContentString("12"),
							object_: new ContentString(StringId.ConfigurationModifierRowShift),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 709);
				}
				#endregion
				#region F01_InfinipuzzleBlocksClearedModifier_2W
				// Modifier bit 1 goes with ConfigurationModifierWildcards and backgroundState 309
				// in all three Wildcards cases. The fourth number 2700 repeats the case above.
				case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2W:
				{
					if (isCompleted == false)
					{
						// Goal of five block clears with bit 1 under noEnhancer. The subject "5"
						// and the test's second argument must agree.
						return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2W,
								ChallengeImage.BackgroundBigSilver02,
								ChallengeImage.BackgroundSmallGold04,
								ChallengeImage.ForegroundInfinipuzzle,
								2700,
								StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
								subject: new ContentString("5"),
								object_: new ContentString(StringId.ConfigurationModifierWildcards),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 309,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: noEnhancer,
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 5, 1));
					}

					// Display-only counterpart with backgroundState 309.
					return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2W,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallGold04,
							ChallengeImage.ForegroundInfinipuzzle,
							2700,
							StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
							subject: new ContentString("5"),
							object_: new ContentString(StringId.ConfigurationModifierWildcards),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 309);
				}
				#endregion
				#region F02_InfinipuzzleBlocksClearedModifierTimer_1W
				// Plural timer form: two clears within a countdown of 20, with the Wildcards name
				// as complement.
				case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1W:
				{
					if (isCompleted == false)
					{
						// Traced: subject "2" is the test count 2, object "20" is
						// countdownTimerValue 20, and bit 1 is both modifierBits and the test's
						// third argument.
						return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1W,
								ChallengeImage.BackgroundBigSilver02,
								ChallengeImage.BackgroundSmallGold08,
								ChallengeImage.ForegroundInfinipuzzle,
								2750,
								StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural,
								subject: new ContentString("2"),
								object_: new ContentString("20"),
								complement: new ContentString(StringId.ConfigurationModifierWildcards),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 309,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.InfinitePuzzle,
										-1,
										isMultiplayer: false,
										modifierBits: 1,
										blockVolatility: 0,
										blockVolatilityMax: 0,
										hasComputer: false,
										computerType: PlayerType.None,
										countdownComputerPlayer: false,
										lockTop: 0,
										countdownTimerValue: 20),
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 2, 1));
					}

					// Display-only counterpart. The fills "2" and "20" repeat the incomplete
					// branch.
					return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1W,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallGold08,
							ChallengeImage.ForegroundInfinipuzzle,
							2750,
							StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural,
							subject: new ContentString("2"),
							object_: new ContentString("20"),
							complement: new ContentString(StringId.ConfigurationModifierWildcards),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 309);
				}
				#endregion
				#region F10_InfinipuzzleSegmentsClearedModifierTimer_1W
				// Five segments within a countdown of 45 under Wildcards, using the segment
				// accumulation member and the segments stat.
				case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1W:
				{
					if (isCompleted == false)
					{
						// Traced: subject "5" equals the test's count 5, object "45" equals
						// countdownTimerValue 45, and modifierBits 1 equals the test's third
						// argument.
						return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1W,
								ChallengeImage.BackgroundBigSilver02,
								ChallengeImage.BackgroundSmallPlatinum01,
								ChallengeImage.ForegroundInfinipuzzle,
								2775,
								StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
								subject: new ContentString("5"),
								object_: new ContentString("45"),
								complement: new ContentString(StringId.ConfigurationModifierWildcards),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 309,
								doAccumulateStats: statsFInfinipuzzleSegmentCleared,
								enhancer: new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.InfinitePuzzle,
										-1,
										isMultiplayer: false,
										modifierBits: 1,
										blockVolatility: 0,
										blockVolatilityMax: 0,
										hasComputer: false,
										computerType: PlayerType.None,
										countdownComputerPlayer: false,
										lockTop: 0,
										countdownTimerValue: 45),
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 5, 1));
					}

					// Display-only counterpart with backgroundState 309.
					return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1W,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallPlatinum01,
							ChallengeImage.ForegroundInfinipuzzle,
							2775,
							StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
							subject: new ContentString("5"),
							object_: new ContentString("45"),
							complement: new ContentString(StringId.ConfigurationModifierWildcards),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 309);
				}
				#endregion
				#region F2_InfinipuzzleFastStory_2
				// The only story case in this method, and it differs from the rest in several
				// ways. It uses QuestStoryModeLevel with the literal subject "2-10", the
				// accumulation member statsFInfinipuzzleFastStory, a BlockFallInSpeedup enhancer
				// in ModeType.InfinitePuzzleStory, and it is the only case that sets testStat and
				// startingValueThreshold. Its success test is TestLevelCompleted rather than a
				// stat count.
				case ChallengeAndMedalId.F2_InfinipuzzleFastStory_2:
				{
					if (isCompleted == false)
					{
						// The value 209 appears three times: as backgroundState, as the enhancer's
						// third positional argument and as the level passed to TestLevelCompleted.
						// Keep all three equal when the level changes. Unlike the timer cases,
						// isMultiplayer is true, modifierBits is 0 and countdownTimerValue is 6.
						// StartingValueFromStat reads the same
						// TotalMatchVictoriesStoryInfinipuzzle stat used as testStat and in the
						// test.
						return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_2,
								ChallengeImage.BackgroundBigSilver02,
								ChallengeImage.BackgroundSmallPlatinum06,
								ChallengeImage.ForegroundInfinipuzzle,
								2800,
								StringId.QuestStoryModeLevel,
								subject: new ContentString("2-10"),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 209,
								doAccumulateStats: statsFInfinipuzzleFastStory,
								enhancer: new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.BlockFallInSpeedup,
										ModeType.InfinitePuzzleStory,
										209,
										isMultiplayer: true,
										modifierBits: 0,
										blockVolatility: 0,
										blockVolatilityMax: 0,
										hasComputer: false,
										computerType: PlayerType.None,
										countdownComputerPlayer: false,
										lockTop: 0,
										countdownTimerValue: 6),
								testStat: StatType.TotalMatchVictoriesStoryInfinipuzzle,
								startingValueThreshold: StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
								testStatAsStandEnhancer: TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 209));
					}

					// Display-only counterpart. It keeps the "2-10" subject and backgroundState
					// 209 but drops the enhancer, the stat and the threshold arguments.
					return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_2,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallPlatinum06,
							ChallengeImage.ForegroundInfinipuzzle,
							2800,
							StringId.QuestStoryModeLevel,
							subject: new ContentString("2-10"),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 209);
				}
				#endregion
				#region F01_InfinipuzzleBlocksClearedModifier_0SSPT
				// Singular non-timer form with modifier bit 256, paired with
				// ConfigurationModifierSecondShotPassThrough and backgroundState 1009. This is the
				// only case in this file using that bit.
				case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SSPT:
				{
					if (isCompleted == false)
					{
						// The test checks InfinipuzzleAllBlocksCleared against 1 with bit 256. The
						// modifier name is the single text fill, and noEnhancer means no
						// countdown.
						return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SSPT,
								ChallengeImage.BackgroundBigSilver02,
								ChallengeImage.BackgroundSmallPlatinum10,
								ChallengeImage.ForegroundInfinipuzzle,
								2825,
								StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
								subject: new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 1009,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: noEnhancer,
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 256));
					}

					// Display-only counterpart with backgroundState 1009.
					return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SSPT,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallPlatinum10,
							ChallengeImage.ForegroundInfinipuzzle,
							2825,
							StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
							subject: new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 1009);
				}
				#endregion
				#region F10_InfinipuzzleSegmentsClearedModifierTimer_0DS
				// DoubleShot again (bit 8, backgroundState 809), this time as three segments
				// within a countdown of 30. The fills follow the plural timer pattern: count,
				// timer, then modifier name.
				case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0DS:
				{
					if (isCompleted == false)
					{
						// Traced: subject "3" equals the test's count 3, object "30" equals
						// countdownTimerValue 30, and modifierBits 8 equals the test's third
						// argument.
						return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0DS,
								ChallengeImage.BackgroundBigSilver02,
								ChallengeImage.BackgroundSmallRainbow03,
								ChallengeImage.ForegroundInfinipuzzle,
								2850,
								StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
								subject: new ContentString("3"),
								object_: new ContentString("30"),
								complement: new ContentString(StringId.ConfigurationModifierDoubleShot),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 809,
								doAccumulateStats: statsFInfinipuzzleSegmentCleared,
								enhancer: new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.InfinitePuzzle,
										-1,
										isMultiplayer: false,
										modifierBits: 8,
										blockVolatility: 0,
										blockVolatilityMax: 0,
										hasComputer: false,
										computerType: PlayerType.None,
										countdownComputerPlayer: false,
										lockTop: 0,
										countdownTimerValue: 30),
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, 8));
					}

					// Display-only counterpart. The fills and backgroundState 809 repeat the
					// incomplete branch.
					return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0DS,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallRainbow03,
							ChallengeImage.ForegroundInfinipuzzle,
							2850,
							StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
							subject: new ContentString("3"),
							object_: new ContentString("30"),
							complement: new ContentString(StringId.ConfigurationModifierDoubleShot),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 809);
				}
				#endregion
				#region F01_InfinipuzzleBlocksClearedModifier_1DS
				// Non-timer plural form with DoubleShot: three block clears, with the modifier
				// name as object.
				case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1DS:
				{
					if (isCompleted == false)
					{
						// The test is InfinipuzzleAllBlocksCleared, 3, with bit 8. Under
						// noEnhancer, the bit is passed only to the test.
						return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1DS,
								ChallengeImage.BackgroundBigSilver02,
								ChallengeImage.BackgroundSmallRainbow07,
								ChallengeImage.ForegroundInfinipuzzle,
								2875,
								StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
								subject: new ContentString("3"),
								object_: new ContentString(StringId.ConfigurationModifierDoubleShot),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 809,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: noEnhancer,
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, 8));
					}

					// Display-only counterpart with backgroundState 809.
					return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1DS,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallRainbow07,
							ChallengeImage.ForegroundInfinipuzzle,
							2875,
							StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
							subject: new ContentString("3"),
							object_: new ContentString(StringId.ConfigurationModifierDoubleShot),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 809);
				}
				#endregion
				#region F02_InfinipuzzleBlocksClearedModifierTimer_0DS
				// Singular timer form: subject "10" is the countdown value, the test count is 1,
				// and the modifier is DoubleShot.
				case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0DS:
				{
					if (isCompleted == false)
					{
						// Traced: countdownTimerValue 10 matches the subject "10", and
						// modifierBits 8 matches the test's third argument. This is the last case
						// using BackgroundBigSilver02 and closes the second pass at
						// BackgroundSmallRainbow11.
						return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0DS,
								ChallengeImage.BackgroundBigSilver02,
								ChallengeImage.BackgroundSmallRainbow11,
								ChallengeImage.ForegroundInfinipuzzle,
								2900,
								StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
								subject: new ContentString("10"),
								object_: new ContentString(StringId.ConfigurationModifierDoubleShot),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 809,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: new ChallengeGameplayEnhancer(
										ChallengeGameplayEnhancerType.CountdownTimer,
										ModeType.InfinitePuzzle,
										-1,
										isMultiplayer: false,
										modifierBits: 8,
										blockVolatility: 0,
										blockVolatilityMax: 0,
										hasComputer: false,
										computerType: PlayerType.None,
										countdownComputerPlayer: false,
										lockTop: 0,
										countdownTimerValue: 10),
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 8));
					}

					// Display-only counterpart. The subject "10" must stay equal to the incomplete
					// branch's text.
					return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0DS,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallRainbow11,
							ChallengeImage.ForegroundInfinipuzzle,
							2900,
							StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
							subject: new ContentString("10"),
							object_: new ContentString(StringId.ConfigurationModifierDoubleShot),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 809);
				}
				#endregion
				#region F01_InfinipuzzleBlocksClearedModifier_2RCL
				// Modifier bit 16 goes with ConfigurationModifierRepeatedColorLock and
				// backgroundState 409. This is the only case with BackgroundBigGold01, and its
				// small image restarts the sequence at BackgroundSmallCopper05. The fourth number
				// 2900 repeats the case above.
				case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2RCL:
				{
					if (isCompleted == false)
					{
						// Goal of five block clears with bit 16 under noEnhancer. The subject "5"
						// matches the test's second argument.
						return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2RCL,
								ChallengeImage.BackgroundBigGold01,
								ChallengeImage.BackgroundSmallCopper05,
								ChallengeImage.ForegroundInfinipuzzle,
								2900,
								StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
								subject: new ContentString("5"),
								object_: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
								bucketId: ChallengeBucketId.InfinipuzzleBucket,
								backgroundState: 409,
								doAccumulateStats: statsFInfinipuzzleAllBlocksCleared,
								enhancer: noEnhancer,
								testStat: StatType.Null,
								startingValueThreshold: null,
								testStatAsStandEnhancer: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 5, 16));
					}

					// Display-only counterpart with backgroundState 409.
					return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2RCL,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper05,
							ChallengeImage.ForegroundInfinipuzzle,
							2900,
							StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
							subject: new ContentString("5"),
							object_: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
							bucketId: ChallengeBucketId.InfinipuzzleBucket,
							backgroundState: 409);
				}
				#endregion
				// Any ID not matched above lands here, including IDs that may be valid elsewhere
				// in the factory. The method then returns null instead of throwing, so a caller
				// passing such an ID gets null back and must check for it.
				default:
				{
					return null;
				}
			}
		}
#endregion
	}
}
