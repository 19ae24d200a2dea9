/*
 * Builds the Challenge objects for 27 Infinipuzzle challenge ids by switching on the id, and
 * returns null for any other id. Each case has two branches that share the same images, ordering
 * value, text and bucket. When isCompleted is false, the branch also attaches stat lists, a
 * gameplay enhancer, a tracked stat, a starting value and a completion test. When it is true,
 * those five slots are null or StatType.Null. There are three kinds of case: timed
 * segment-clearing challenges under a modifier, story-level challenges with a block-fall speedup,
 * and new-best-round challenges under a modifier.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{

    /// <summary>
    /// Static Factory class for the generation of challenges.
    /// </summary>
    public static partial class ChallengeFactory
    {

	/// <summary>
	/// Returns a complete challenge definition for one id, or null when the id is not among the
	/// cases below. Within a case, isCompleted only changes whether the tracking and test arguments
	/// are filled in. The display arguments are the same either way, so a finished challenge looks
	/// the same as an open one but carries nothing to evaluate.
	/// </summary>
	private static Challenge GetInfinipuzzle801To827Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
	{
		
		// Every case returns from both branches of its if, so no case falls through to the next.
		// Adding a case means writing both constructor calls and keeping their shared display
		// arguments identical.
		switch(challengeId)
		{
		// Timed challenge under the row-shift modifier. The open version attaches a countdown
		// enhancer and a test over segments cleared. It tracks no stat and takes no starting
		// value.
		case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2RS:
			// Open challenge: build the full version that carries stats, enhancer and completion
			// test.
			if (!isCompleted) {

				// The fifth argument, 3875, is the lowest of these ordering values; they rise
				// through the case list to 4175. The three ContentStrings fill the plural quest
				// text: "10" matches the target passed to the test, "90" matches the enhancer's
				// last argument, and the third names the modifier. The 13th argument, 709, is the
				// same value passed by the row-shift high-score case further down, so the two
				// row-shift challenges stay paired.
				return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2RS,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallRainbow11,
					ChallengeImage.ForegroundInfinipuzzle,
					3875,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
					new ContentString("10"),
					new ContentString("90"),
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierRowShift),
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					709,
    				ChallengeFactory.statsFInfinipuzzleSegmentCleared,
    				new ChallengeGameplayEnhancer(
						ChallengeGameplayEnhancerType.CountdownTimer,
						ModeType.InfinitePuzzle,
						-1,
						false,
						1024,
						0,
						0,
						false,
						PlayerType.None,
						false,
						0,
						90),
					StatType.Null,
					null,
                    ChallengeFactory.TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 10, 1024));
			}
			else
			{
				// Completed version: the same display data with null stats, null enhancer,
				// StatType.Null, no starting value and no test. Nothing remains for the caller to
				// track or evaluate.
				return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2RS,
					ChallengeImage.BackgroundBigPlatinum02,
					ChallengeImage.BackgroundSmallRainbow11,
					ChallengeImage.ForegroundInfinipuzzle,
					3875,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
					new ContentString("10"),
					new ContentString("90"),
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierRowShift),
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					709,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// Story-level challenge played in InfinitePuzzleStory with a BlockFallInSpeedup enhancer.
		// It is judged by TotalMatchVictoriesStoryInfinipuzzle.
		case ChallengeAndMedalId.F2_InfinipuzzleFastStory_7:
			// Open challenge: the level value 419 must agree in three places, which are the 13th
			// constructor argument, the enhancer's third argument and the value given to
			// TestLevelCompleted.
			if (!isCompleted) {

				// The displayed level text "4-20" and the value 419 must be edited together, or
				// the shown level and the tested level will disagree. The tracked stat in the 16th
				// slot is the same one passed to StartingValueFromStat and TestLevelCompleted, so
				// the baseline and the test read the same counter.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_7,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallCopper05,
					ChallengeImage.ForegroundInfinipuzzle,
					3900,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("4-20"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					419,
    				ChallengeFactory.statsFInfinipuzzleFastStory,
    				new ChallengeGameplayEnhancer(
						ChallengeGameplayEnhancerType.BlockFallInSpeedup,
						ModeType.InfinitePuzzleStory,
						419,
						true,
						0,
						0,
						0,
						false,
						PlayerType.None,
						false,
						0,
						4),
					StatType.TotalMatchVictoriesStoryInfinipuzzle,
					ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                    ChallengeFactory.TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 419));
			}
			else
			{
				// Completed version of this story challenge: display only, with no stat list,
				// enhancer or test.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_7,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallCopper05,
					ChallengeImage.ForegroundInfinipuzzle,
					3900,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("4-20"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					419,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// Story-level challenge for the level shown as "11-10". Its value, 1109, is shared by the
		// 13th argument, the enhancer and the test.
		case ChallengeAndMedalId.F2_InfinipuzzleFastStory_20:
			if (!isCompleted) {

				// The enhancer's last argument is 3 here, while some other story cases pass 4.
				// Otherwise the enhancer arguments match the other story cases: the fourth flag is
				// true and the modifier slot is 0.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_20,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallCopper09,
					ChallengeImage.ForegroundInfinipuzzle,
					3900,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("11-10"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					1109,
    				ChallengeFactory.statsFInfinipuzzleFastStory,
    				new ChallengeGameplayEnhancer(
						ChallengeGameplayEnhancerType.BlockFallInSpeedup,
						ModeType.InfinitePuzzleStory,
						1109,
						true,
						0,
						0,
						0,
						false,
						PlayerType.None,
						false,
						0,
						3),
					StatType.TotalMatchVictoriesStoryInfinipuzzle,
					ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                    ChallengeFactory.TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 1109));
			}
			else
			{
				// Completed version: display fields only; the level value 1109 stays as the 13th
				// argument, while the tracking slots are cleared.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_20,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallCopper09,
					ChallengeImage.ForegroundInfinipuzzle,
					3900,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("11-10"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					1109,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// Timed challenge under the double-shot modifier. The modifier bit 8 appears both in the
		// enhancer and in the completion test.
		case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2DS:
			// Open challenge: the timer length and the modifier bit must match the displayed
			// strings and the test.
			if (!isCompleted) {

				// The displayed "60" equals the enhancer's final argument of 60. The displayed
				// "10" equals the target given to TestStatAgainstInfinipuzzleModifierBits. The
				// enhancer's fifth argument, 8, is a single power-of-two bit, and it is the same
				// value that the test receives as its third argument. The 13th argument, 809,
				// matches the double-shot high-score case.
				return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2DS,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallSilver02,
					ChallengeImage.ForegroundInfinipuzzle,
					3900,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
					new ContentString("10"),
					new ContentString("60"),
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierDoubleShot),
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					809,
    				ChallengeFactory.statsFInfinipuzzleSegmentCleared,
    				new ChallengeGameplayEnhancer(
						ChallengeGameplayEnhancerType.CountdownTimer,
						ModeType.InfinitePuzzle,
						-1,
						false,
						8,
						0,
						0,
						false,
						PlayerType.None,
						false,
						0,
						60),
					StatType.Null,
					null,
                    ChallengeFactory.TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 10, 8));
			}
			else
			{
				// Completed version: keeps 3900 as the ordering value and the same three display
				// strings, and drops the enhancer and test.
				return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2DS,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallSilver02,
					ChallengeImage.ForegroundInfinipuzzle,
					3900,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
					new ContentString("10"),
					new ContentString("60"),
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierDoubleShot),
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					809,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// Story-level challenge for the level shown as "5-20", with value 519.
		case ChallengeAndMedalId.F2_InfinipuzzleFastStory_9:
			// Open challenge: the enhancer and TestLevelCompleted both receive 519, the same as
			// the 13th argument.
			if (!isCompleted) {

				// Same shape as the other story cases; BackgroundBigRainbow01 is shared with
				// neighbouring entries, while the small background differs per case.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_9,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallSilver06,
					ChallengeImage.ForegroundInfinipuzzle,
					3925,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("5-20"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					519,
    				ChallengeFactory.statsFInfinipuzzleFastStory,
    				new ChallengeGameplayEnhancer(
						ChallengeGameplayEnhancerType.BlockFallInSpeedup,
						ModeType.InfinitePuzzleStory,
						519,
						true,
						0,
						0,
						0,
						false,
						PlayerType.None,
						false,
						0,
						4),
					StatType.TotalMatchVictoriesStoryInfinipuzzle,
					ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                    ChallengeFactory.TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 519));
			}
			else
			{
				// Completed version: presentation arguments only; tracked stat set to
				// StatType.Null so no progress is read.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_9,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallSilver06,
					ChallengeImage.ForegroundInfinipuzzle,
					3925,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("5-20"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					519,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// Timed challenge under the column-flip modifier, with a 120 countdown and modifier bit
		// 128.
		case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2CF:
			// Open challenge: the three values 10, 120 and 128 each appear twice, once in display
			// text and once in the enhancer or test, and must change together.
			if (!isCompleted) {

				// The enhancer's third argument is -1 and its fourth is false, as in every timed
				// case here. The story cases instead pass the level value and true in those two
				// positions.
				return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2CF,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallSilver11,
					ChallengeImage.ForegroundInfinipuzzle,
					3950,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
					new ContentString("10"),
					new ContentString("120"),
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierColumnFlip),
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					909,
    				ChallengeFactory.statsFInfinipuzzleSegmentCleared,
    				new ChallengeGameplayEnhancer(
						ChallengeGameplayEnhancerType.CountdownTimer,
						ModeType.InfinitePuzzle,
						-1,
						false,
						128,
						0,
						0,
						false,
						PlayerType.None,
						false,
						0,
						120),
					StatType.Null,
					null,
                    ChallengeFactory.TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 10, 128));
			}
			else
			{
				// Completed version: ordering value 3950 and column-flip text kept; stats,
				// enhancer, starting value and test are null.
				return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2CF,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallSilver11,
					ChallengeImage.ForegroundInfinipuzzle,
					3950,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
					new ContentString("10"),
					new ContentString("120"),
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierColumnFlip),
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					909,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// Story-level challenge for the level shown as "6-20", with value 619.
		case ChallengeAndMedalId.F2_InfinipuzzleFastStory_11:
			if (!isCompleted) {

				// The enhancer's last argument is 4 here, like the "4-20" and "5-20" cases. The
				// test checks TotalMatchVictoriesStoryInfinipuzzle against 619.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_11,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallGold04,
					ChallengeImage.ForegroundInfinipuzzle,
					3950,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("6-20"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					619,
    				ChallengeFactory.statsFInfinipuzzleFastStory,
    				new ChallengeGameplayEnhancer(
						ChallengeGameplayEnhancerType.BlockFallInSpeedup,
						ModeType.InfinitePuzzleStory,
						619,
						true,
						0,
						0,
						0,
						false,
						PlayerType.None,
						false,
						0,
						4),
					StatType.TotalMatchVictoriesStoryInfinipuzzle,
					ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                    ChallengeFactory.TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 619));
			}
			else
			{
				// Completed version of the "6-20" story challenge with tracking removed.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_11,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallGold04,
					ChallengeImage.ForegroundInfinipuzzle,
					3950,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("6-20"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					619,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// Timed challenge under the second-shot-pass-through modifier. Its 120 countdown is the
		// same as the column-flip case, but it uses bit 256.
		case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SSPT:
			// Open challenge: the test is given bit 256, and that bit must match the enhancer's
			// fifth argument.
			if (!isCompleted) {

				// Segment-clear challenges pass statsFInfinipuzzleSegmentCleared as the stat list,
				// StatType.Null as the tracked stat, and null as the starting value. They are
				// judged only by TestStatAgainstInfinipuzzleModifierBits.
				return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SSPT,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallGold08,
					ChallengeImage.ForegroundInfinipuzzle,
					3950,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
					new ContentString("10"),
					new ContentString("120"),
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierSecondShotPassThrough),
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					1009,
    				ChallengeFactory.statsFInfinipuzzleSegmentCleared,
    				new ChallengeGameplayEnhancer(
						ChallengeGameplayEnhancerType.CountdownTimer,
						ModeType.InfinitePuzzle,
						-1,
						false,
						256,
						0,
						0,
						false,
						PlayerType.None,
						false,
						0,
						120),
					StatType.Null,
					null,
                    ChallengeFactory.TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 10, 256));
			}
			else
			{
				// Completed version: identical display data, with the enhancer and test left null.
				return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SSPT,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallGold08,
					ChallengeImage.ForegroundInfinipuzzle,
					3950,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
					new ContentString("10"),
					new ContentString("120"),
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierSecondShotPassThrough),
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					1009,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// Story-level challenge for the level shown as "7-20", with value 719.
		case ChallengeAndMedalId.F2_InfinipuzzleFastStory_13:
			if (!isCompleted) {

				// The value 719 goes to the 13th argument, the enhancer and TestLevelCompleted,
				// and the enhancer's last argument is 4.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_13,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallPlatinum01,
					ChallengeImage.ForegroundInfinipuzzle,
					3975,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("7-20"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					719,
    				ChallengeFactory.statsFInfinipuzzleFastStory,
    				new ChallengeGameplayEnhancer(
						ChallengeGameplayEnhancerType.BlockFallInSpeedup,
						ModeType.InfinitePuzzleStory,
						719,
						true,
						0,
						0,
						0,
						false,
						PlayerType.None,
						false,
						0,
						4),
					StatType.TotalMatchVictoriesStoryInfinipuzzle,
					ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                    ChallengeFactory.TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 719));
			}
			else
			{
				// Completed version: display fields with ordering value 3975; tracking slots null.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_13,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallPlatinum01,
					ChallengeImage.ForegroundInfinipuzzle,
					3975,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("7-20"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					719,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// Timed challenge under the no-repeated-columns modifier. It has the longest countdown
		// here, 240, and modifier bit 512.
		case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2CB:
			// Open challenge: the "240" text matches the enhancer's final argument, and 512 is
			// used in both the enhancer and the test.
			if (!isCompleted) {

				// The 13th argument, 1109, matches the no-repeated-columns high-score case. It
				// also equals the value used by the "11-10" story case, so that number is not
				// unique across kinds.
				return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2CB,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallPlatinum06,
					ChallengeImage.ForegroundInfinipuzzle,
					4000,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
					new ContentString("10"),
					new ContentString("240"),
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierNoRepeatedColumns3),
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					1109,
    				ChallengeFactory.statsFInfinipuzzleSegmentCleared,
    				new ChallengeGameplayEnhancer(
						ChallengeGameplayEnhancerType.CountdownTimer,
						ModeType.InfinitePuzzle,
						-1,
						false,
						512,
						0,
						0,
						false,
						PlayerType.None,
						false,
						0,
						240),
					StatType.Null,
					null,
                    ChallengeFactory.TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 10, 512));
			}
			else
			{
				// Completed version: shows the same 10-in-240 text with no enhancer or test
				// attached.
				return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2CB,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallPlatinum06,
					ChallengeImage.ForegroundInfinipuzzle,
					4000,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
					new ContentString("10"),
					new ContentString("240"),
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierNoRepeatedColumns3),
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					1109,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// Story-level challenge for the level shown as "8-20", with value 819.
		case ChallengeAndMedalId.F2_InfinipuzzleFastStory_15:
			if (!isCompleted) {

				// From this case on, the "-20" story levels pass 3 as the enhancer's last
				// argument, where the earlier "-20" cases pass 4.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_15,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallPlatinum10,
					ChallengeImage.ForegroundInfinipuzzle,
					4000,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("8-20"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					819,
    				ChallengeFactory.statsFInfinipuzzleFastStory,
    				new ChallengeGameplayEnhancer(
						ChallengeGameplayEnhancerType.BlockFallInSpeedup,
						ModeType.InfinitePuzzleStory,
						819,
						true,
						0,
						0,
						0,
						false,
						PlayerType.None,
						false,
						0,
						3),
					StatType.TotalMatchVictoriesStoryInfinipuzzle,
					ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                    ChallengeFactory.TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 819));
			}
			else
			{
				// Completed version of the "8-20" story challenge; only display data remains.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_15,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallPlatinum10,
					ChallengeImage.ForegroundInfinipuzzle,
					4000,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("8-20"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					819,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// Story-level challenge for the level shown as "9-20", with value 919.
		case ChallengeAndMedalId.F2_InfinipuzzleFastStory_17:
			if (!isCompleted) {

				// The value 919 appears in the 13th argument, the enhancer's third argument and
				// TestLevelCompleted. The tracked stat and the starting value use the same stat.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_17,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallRainbow03,
					ChallengeImage.ForegroundInfinipuzzle,
					4000,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("9-20"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					919,
    				ChallengeFactory.statsFInfinipuzzleFastStory,
    				new ChallengeGameplayEnhancer(
						ChallengeGameplayEnhancerType.BlockFallInSpeedup,
						ModeType.InfinitePuzzleStory,
						919,
						true,
						0,
						0,
						0,
						false,
						PlayerType.None,
						false,
						0,
						3),
					StatType.TotalMatchVictoriesStoryInfinipuzzle,
					ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                    ChallengeFactory.TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 919));
			}
			else
			{
				// Completed version: tracking cleared, display kept with ordering value 4000.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_17,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallRainbow03,
					ChallengeImage.ForegroundInfinipuzzle,
					4000,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("9-20"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					919,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// Story-level challenge for the level shown as "10-20", with value 1019.
		case ChallengeAndMedalId.F2_InfinipuzzleFastStory_19:
			if (!isCompleted) {

				// The ordering value moves up to 4025. The enhancer is the same BlockFallInSpeedup
				// setup with a last argument of 3.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_19,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallRainbow07,
					ChallengeImage.ForegroundInfinipuzzle,
					4025,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("10-20"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					1019,
    				ChallengeFactory.statsFInfinipuzzleFastStory,
    				new ChallengeGameplayEnhancer(
						ChallengeGameplayEnhancerType.BlockFallInSpeedup,
						ModeType.InfinitePuzzleStory,
						1019,
						true,
						0,
						0,
						0,
						false,
						PlayerType.None,
						false,
						0,
						3),
					StatType.TotalMatchVictoriesStoryInfinipuzzle,
					ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                    ChallengeFactory.TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 1019));
			}
			else
			{
				// Completed version of the "10-20" story challenge with no test.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_19,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallRainbow07,
					ChallengeImage.ForegroundInfinipuzzle,
					4025,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("10-20"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					1019,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// Story-level challenge for the level shown as "11-20", with value 1119.
		case ChallengeAndMedalId.F2_InfinipuzzleFastStory_21:
			if (!isCompleted) {

				// Same pattern as the other story cases. Only the small background, the level text
				// and the value 1119 differ.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_21,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallRainbow11,
					ChallengeImage.ForegroundInfinipuzzle,
					4025,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("11-20"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					1119,
    				ChallengeFactory.statsFInfinipuzzleFastStory,
    				new ChallengeGameplayEnhancer(
						ChallengeGameplayEnhancerType.BlockFallInSpeedup,
						ModeType.InfinitePuzzleStory,
						1119,
						true,
						0,
						0,
						0,
						false,
						PlayerType.None,
						false,
						0,
						3),
					StatType.TotalMatchVictoriesStoryInfinipuzzle,
					ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                    ChallengeFactory.TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 1119));
			}
			else
			{
				// Completed version: display only, level value 1119 kept as the 13th argument.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_21,
					ChallengeImage.BackgroundBigRainbow01,
					ChallengeImage.BackgroundSmallRainbow11,
					ChallengeImage.ForegroundInfinipuzzle,
					4025,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("11-20"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					1119,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// Story-level challenge for the level shown as "12-29", with value 1228. It is the last
		// story case in this group.
		case ChallengeAndMedalId.F2_InfinipuzzleFastStory_22:
			if (!isCompleted) {

				// This case switches to BackgroundBigRainbow02, which every following case also
				// uses. The value 1228 again appears in three places that must agree.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_22,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallCopper05,
					ChallengeImage.ForegroundInfinipuzzle,
					4025,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("12-29"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					1228,
    				ChallengeFactory.statsFInfinipuzzleFastStory,
    				new ChallengeGameplayEnhancer(
						ChallengeGameplayEnhancerType.BlockFallInSpeedup,
						ModeType.InfinitePuzzleStory,
						1228,
						true,
						0,
						0,
						0,
						false,
						PlayerType.None,
						false,
						0,
						3),
					StatType.TotalMatchVictoriesStoryInfinipuzzle,
					ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                    ChallengeFactory.TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 1228));
			}
			else
			{
				// Completed version of the "12-29" story challenge with all tracking slots empty.
				return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_22,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallCopper05,
					ChallengeImage.ForegroundInfinipuzzle,
					4025,
					Bellalin.Common.Models.Resources.StringId.QuestStoryModeLevel,
					new ContentString("12-29"),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					1228,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// Challenge for a new best score in a round, without a modifier. Unlike the modifier
		// cases, it has no ContentString parameters at all.
		case ChallengeAndMedalId.F3_InfinipuzzleNewHighscore_0:
			// Open challenge: no modifier or level applies, so the 13th argument is -1. The test
			// reads BestInfinipuzzleScoreInRound.
			if (!isCompleted) {

				// This kind passes ChallengeFactory.noEnhancer rather than null, so the open
				// version carries an explicit no-enhancer value. The tracked stat,
				// StartingValueFromStat and TestStat all use BestInfinipuzzleScoreInRound, and
				// TestStat is given 1.
				return new Challenge(ChallengeAndMedalId.F3_InfinipuzzleNewHighscore_0,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallCopper09,
					ChallengeImage.ForegroundInfinipuzzle,
					4050,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScore,
					null,
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					-1,
    				ChallengeFactory.statsFInfinipuzzleBlocksShot,
					ChallengeFactory.noEnhancer,
					StatType.BestInfinipuzzleScoreInRound,
					ChallengeFactory.StartingValueFromStat(StatType.BestInfinipuzzleScoreInRound),
                    ChallengeFactory.TestStat(StatType.BestInfinipuzzleScoreInRound, 1));
			}
			else
			{
				// Completed version: 13th argument -1 kept, with the enhancer null rather than
				// noEnhancer.
				return new Challenge(ChallengeAndMedalId.F3_InfinipuzzleNewHighscore_0,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallCopper09,
					ChallengeImage.ForegroundInfinipuzzle,
					4050,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScore,
					null,
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					-1,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// New-best-round challenge under the shot-blockers modifier, judged on
		// BestInfinipuzzleRoundUsingShotBlockers.
		case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SB:
			if (!isCompleted) {

				// The modifier name is the single ContentString, for the
				// QuestInfinipuzzleNewHighScoreModifier text. 129 is the 13th argument. The same
				// per-modifier stat is used three times: as the tracked stat, for the starting
				// value, and in TestStat with 1.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SB,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallSilver02,
					ChallengeImage.ForegroundInfinipuzzle,
					4075,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierShotBlockers),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					129,
    				ChallengeFactory.statsFInfinipuzzleBlocksShot,
					ChallengeFactory.noEnhancer,
					StatType.BestInfinipuzzleRoundUsingShotBlockers,
					ChallengeFactory.StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingShotBlockers),
                    ChallengeFactory.TestStat(StatType.BestInfinipuzzleRoundUsingShotBlockers, 1));
			}
			else
			{
				// Completed version: modifier text kept; stats, enhancer, tracked stat, starting
				// value and test cleared.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SB,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallSilver02,
					ChallengeImage.ForegroundInfinipuzzle,
					4075,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierShotBlockers),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					129,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// New-best-round challenge under the toggling-blockers modifier. The text uses the
		// toggling-blockers string, while the stat is the FloatingBlockers one.
		case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0FB:
			if (!isCompleted) {

				// The display string id and the StatType name differ here. A rename on either side
				// must keep this pairing of ConfigurationModifierTogglingBlockers with
				// BestInfinipuzzleRoundUsingFloatingBlockers.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0FB,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallSilver06,
					ChallengeImage.ForegroundInfinipuzzle,
					4075,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierTogglingBlockers),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					209,
    				ChallengeFactory.statsFInfinipuzzleBlocksShot,
					ChallengeFactory.noEnhancer,
					StatType.BestInfinipuzzleRoundUsingFloatingBlockers,
					ChallengeFactory.StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingFloatingBlockers),
                    ChallengeFactory.TestStat(StatType.BestInfinipuzzleRoundUsingFloatingBlockers, 1));
			}
			else
			{
				// Completed version with the toggling-blockers text and 209 as the 13th argument.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0FB,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallSilver06,
					ChallengeImage.ForegroundInfinipuzzle,
					4075,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierTogglingBlockers),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					209,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// New-best-round challenge under the wildcards modifier, judged on
		// BestInfinipuzzleRoundUsingWildcards.
		case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0W:
			if (!isCompleted) {

				// Ordering value 4100 is shared by this case and the next three. The 13th argument
				// is 309.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0W,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallSilver11,
					ChallengeImage.ForegroundInfinipuzzle,
					4100,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierWildcards),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					309,
    				ChallengeFactory.statsFInfinipuzzleBlocksShot,
					ChallengeFactory.noEnhancer,
					StatType.BestInfinipuzzleRoundUsingWildcards,
					ChallengeFactory.StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingWildcards),
                    ChallengeFactory.TestStat(StatType.BestInfinipuzzleRoundUsingWildcards, 1));
			}
			else
			{
				// Completed version: wildcards text only, with no tracking.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0W,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallSilver11,
					ChallengeImage.ForegroundInfinipuzzle,
					4100,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierWildcards),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					309,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// New-best-round challenge under the repeated-colour-lock modifier, with 409 as the 13th
		// argument.
		case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0RCL:
			if (!isCompleted) {

				// Same layout as the other modifier high-score cases. The stat list is
				// statsFInfinipuzzleBlocksShot, the enhancer is noEnhancer, and TestStat checks
				// the modifier's own best-round stat against 1.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0RCL,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallGold04,
					ChallengeImage.ForegroundInfinipuzzle,
					4100,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierRepeatedColorLock),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					409,
    				ChallengeFactory.statsFInfinipuzzleBlocksShot,
					ChallengeFactory.noEnhancer,
					StatType.BestInfinipuzzleRoundUsingRepeatedColorLock,
					ChallengeFactory.StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingRepeatedColorLock),
                    ChallengeFactory.TestStat(StatType.BestInfinipuzzleRoundUsingRepeatedColorLock, 1));
			}
			else
			{
				// Completed version with the repeated-colour-lock text and no test.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0RCL,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallGold04,
					ChallengeImage.ForegroundInfinipuzzle,
					4100,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierRepeatedColorLock),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					409,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// New-best-round challenge under the sprouts modifier, with 509 as the 13th argument.
		case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0S:
			if (!isCompleted) {

				// The tracked stat and the test use BestInfinipuzzleRoundUsingSprouts, so progress
				// comes from that stat alone.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0S,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallGold08,
					ChallengeImage.ForegroundInfinipuzzle,
					4100,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierSprouts),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					509,
    				ChallengeFactory.statsFInfinipuzzleBlocksShot,
					ChallengeFactory.noEnhancer,
					StatType.BestInfinipuzzleRoundUsingSprouts,
					ChallengeFactory.StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingSprouts),
                    ChallengeFactory.TestStat(StatType.BestInfinipuzzleRoundUsingSprouts, 1));
			}
			else
			{
				// Completed version: sprouts display data, tracking slots null.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0S,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallGold08,
					ChallengeImage.ForegroundInfinipuzzle,
					4100,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierSprouts),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					509,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// New-best-round challenge under the staggered-block-lock modifier, with 609 as the 13th
		// argument.
		case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SBL:
			if (!isCompleted) {

				// Same pattern: the per-modifier best-round stat is passed as the tracked stat, to
				// StartingValueFromStat, and to TestStat with 1.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SBL,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallPlatinum01,
					ChallengeImage.ForegroundInfinipuzzle,
					4100,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierStaggeredBlockLock),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					609,
    				ChallengeFactory.statsFInfinipuzzleBlocksShot,
					ChallengeFactory.noEnhancer,
					StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock,
					ChallengeFactory.StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock),
                    ChallengeFactory.TestStat(StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock, 1));
			}
			else
			{
				// Completed version with the staggered-block-lock text and nothing to evaluate.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SBL,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallPlatinum01,
					ChallengeImage.ForegroundInfinipuzzle,
					4100,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierStaggeredBlockLock),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					609,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// New-best-round challenge under the row-shift modifier. It shares 709 with the row-shift
		// timed challenge at the top of the switch.
		case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0RS:
			if (!isCompleted) {

				// The ordering value rises to 4125. The modifier text is the same
				// ConfigurationModifierRowShift id used by the timed row-shift case.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0RS,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallPlatinum06,
					ChallengeImage.ForegroundInfinipuzzle,
					4125,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierRowShift),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					709,
    				ChallengeFactory.statsFInfinipuzzleBlocksShot,
					ChallengeFactory.noEnhancer,
					StatType.BestInfinipuzzleRoundUsingRowShift,
					ChallengeFactory.StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingRowShift),
                    ChallengeFactory.TestStat(StatType.BestInfinipuzzleRoundUsingRowShift, 1));
			}
			else
			{
				// Completed version: row-shift display data with 709 kept and tracking removed.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0RS,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallPlatinum06,
					ChallengeImage.ForegroundInfinipuzzle,
					4125,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierRowShift),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					709,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// New-best-round challenge under the double-shot modifier. It shares 809 with the
		// double-shot timed challenge.
		case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0DS:
			if (!isCompleted) {

				// The per-modifier stat is BestInfinipuzzleRoundUsingDoubleShot. The ordering
				// value is 4150, which the next two cases also use.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0DS,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallPlatinum10,
					ChallengeImage.ForegroundInfinipuzzle,
					4150,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierDoubleShot),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					809,
    				ChallengeFactory.statsFInfinipuzzleBlocksShot,
					ChallengeFactory.noEnhancer,
					StatType.BestInfinipuzzleRoundUsingDoubleShot,
					ChallengeFactory.StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingDoubleShot),
                    ChallengeFactory.TestStat(StatType.BestInfinipuzzleRoundUsingDoubleShot, 1));
			}
			else
			{
				// Completed version of the double-shot high-score challenge with no test.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0DS,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallPlatinum10,
					ChallengeImage.ForegroundInfinipuzzle,
					4150,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierDoubleShot),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					809,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// New-best-round challenge under the column-flip modifier. It shares 909 with the
		// column-flip timed challenge.
		case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0CF:
			if (!isCompleted) {

				// The tracked stat, the starting value and TestStat all use
				// BestInfinipuzzleRoundUsingColumnFlip, with a threshold of 1.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0CF,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallRainbow03,
					ChallengeImage.ForegroundInfinipuzzle,
					4150,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierColumnFlip),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					909,
    				ChallengeFactory.statsFInfinipuzzleBlocksShot,
					ChallengeFactory.noEnhancer,
					StatType.BestInfinipuzzleRoundUsingColumnFlip,
					ChallengeFactory.StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingColumnFlip),
                    ChallengeFactory.TestStat(StatType.BestInfinipuzzleRoundUsingColumnFlip, 1));
			}
			else
			{
				// Completed version: column-flip display only.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0CF,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallRainbow03,
					ChallengeImage.ForegroundInfinipuzzle,
					4150,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierColumnFlip),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					909,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// New-best-round challenge under the second-shot-pass-through modifier. It shares 1009
		// with the matching timed challenge.
		case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SSPT:
			if (!isCompleted) {

				// Judged on BestInfinipuzzleRoundUsingSecondShotPassThrough. Like every high-score
				// case, it has no countdown or speedup enhancer.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SSPT,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallRainbow07,
					ChallengeImage.ForegroundInfinipuzzle,
					4150,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierSecondShotPassThrough),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					1009,
    				ChallengeFactory.statsFInfinipuzzleBlocksShot,
					ChallengeFactory.noEnhancer,
					StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough,
					ChallengeFactory.StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough),
                    ChallengeFactory.TestStat(StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough, 1));
			}
			else
			{
				// Completed version with the second-shot-pass-through text and tracking cleared.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SSPT,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallRainbow07,
					ChallengeImage.ForegroundInfinipuzzle,
					4150,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierSecondShotPassThrough),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					1009,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// New-best-round challenge under the no-repeated-columns modifier. It is the last case and
		// has the highest ordering value, 4175.
		case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0CB:
			if (!isCompleted) {

				// The 13th argument, 1109, matches the timed no-repeated-columns case. The test
				// reads BestInfinipuzzleRoundUsingNoRepeatedColumns3.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0CB,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallRainbow11,
					ChallengeImage.ForegroundInfinipuzzle,
					4175,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierNoRepeatedColumns3),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					1109,
    				ChallengeFactory.statsFInfinipuzzleBlocksShot,
					ChallengeFactory.noEnhancer,
					StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3,
					ChallengeFactory.StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3),
                    ChallengeFactory.TestStat(StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3, 1));
			}
			else
			{
				// Completed version of the last challenge: display data only.
				return new Challenge(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0CB,
					ChallengeImage.BackgroundBigRainbow02,
					ChallengeImage.BackgroundSmallRainbow11,
					ChallengeImage.ForegroundInfinipuzzle,
					4175,
					Bellalin.Common.Models.Resources.StringId.QuestInfinipuzzleNewHighScoreModifier,
					new ContentString(Bellalin.Common.Models.Resources.StringId.ConfigurationModifierNoRepeatedColumns3),
					null,
					null,
					null,
					null,
					ChallengeBucketId.InfinipuzzleBucket,
					1109,
					null,
					null,
					StatType.Null,
					null,
					null);
			}
		// Any id outside these 27 cases falls here and gets null. A caller must therefore check
		// for null before using the result, whatever the value of isCompleted.
		default:
			return null;
		}
    }
 }
}
