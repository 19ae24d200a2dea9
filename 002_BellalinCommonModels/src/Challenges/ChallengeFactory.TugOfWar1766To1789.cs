/*
 * Builds the tug-of-war Challenge object for each challenge id in a fixed set, in one of two forms
 * depending on whether that challenge is already completed. The single method switches on the id,
 * and every case constructs the same display arguments twice. The uncompleted form adds the stat
 * collection, the enhancer, a tally stat, a starting value and a tester, which come from helper
 * calls and the class members statsHTugOfWarMatchVictories and noEnhancer. The completed form
 * replaces those five with null and StatType.Null. Each case picks its tester helper and its
 * numeric thresholds to match the content strings it displays. Any id outside the set falls
 * through to a null result.
 */
namespace Bellalin.Common.Models.Challenges
{
	using Bellalin.Common.Models.Resources;
	using Bellalin.Common.Models.Stats;
	using StringId = Bellalin.Common.Models.Resources.StringId;
	using StatType = Bellalin.Common.Models.Stats.StatType;

	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Returns a new Challenge on every call, with no caching, for any id handled below, and
		/// returns null for every other id. The isCompleted flag changes only the five trailing
		/// tracking arguments; the display arguments are identical in both branches of each case.
		/// Because the method is private, only code inside the ChallengeFactory partial class can
		/// reach it. The helpers StartingValueFromStat and TestStat or
		/// TestStatAndResetStartingValueWhenQueried are invoked while the constructor arguments are
		/// evaluated, so they run only on the uncompleted path.
		/// </summary>
		private static Challenge GetTugOfWar1766To1789Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Every constructor call uses the same positional layout. The first group is the id,
			// the big background, the small background and the foreground, followed by an integer
			// (5700 to 5775 in this method) and the quest StringId. Next come five ContentStrings
			// (mode, count, opponent, modifier, and handicap level or null), then the bucket and a
			// second integer. The last five slots are the tracking arguments. The switch has no
			// default, and each case ends in a return, which satisfies C#'s no-fall-through rule.
			// Duplicate case labels would not compile, so each id maps to exactly one case.
			switch (challengeId)
			{
				// Nightmare bots with handicapping. The displayed count "3" is a literal string
				// and is not derived from the tester's 3, so any change to the threshold must edit
				// both. The tester also requires SecondShotPassThrough at 1 and HandicapLevel3 at
				// 1, which matches the handicap text "3". The integer 1009 accompanies
				// SecondShotPassThrough in every case of this method that uses that modifier.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_80:
					// The uncompleted branch returns early, so the completed construction below
					// needs no else. Reversing this test would attach tracking to finished
					// challenges and strip it from active ones.
					if (!isCompleted)
					{
						// The StatType slot, the StartingValueFromStat argument and the first stat
						// given to the tester all name
						// TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar. Keep all three
						// in agreement, or the starting value and the tester refer to different
						// counters. The tester's arguments come as (stat, value) pairs: the tally
						// with 3, then each modifier stat with 1.
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_80, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					// The completed form passes null for the stat collection, the enhancer, the
					// starting value and the tester, and StatType.Null for the tally. A finished
					// challenge therefore keeps only its display data. The display arguments are
					// copied verbatim from the line above, so any edit to images, strings or
					// integers must be made in both returns.
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_80, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 1009, null, null, StatType.Null, null, null);

				// A rubber-banding variant. It uses the RubberBanding quest string and passes null
				// in the fifth content slot, since no handicap level is displayed. The tester's
				// second modifier stat is ConsecutiveMatchPlaysWithRubberBandingEnabled instead of
				// a handicap-level stat. DoubleShot pairs with the integer 809 here and in every
				// other DoubleShot case.
				case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_83:
					if (!isCompleted)
					{
						// Here the tally threshold is 3 and both modifier stats are checked at 1.
						// The null fifth ContentString sits before ChallengeBucketId, and the
						// argument positions after it are unchanged.
						return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_83, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_83, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, null, null, StatType.Null, null, null);

				// The human-opponent counterpart of the handicapping cases. The tally stat
				// switches from the nightmare-bot stat to
				// TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar in all three places where it
				// appears. This is the only Sprouts case in the method, and it pairs with the
				// integer 509.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_35:
					if (!isCompleted)
					{
						// The opponent text is PlayerHumanPlural because the count is "3". Cases
						// with a count of "1" use the singular PlayerHuman instead.
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_35, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_35, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 509, null, null, StatType.Null, null, null);

				// Nightmare bots with NoRepeatedColumns3 and handicap level 3. The tester's
				// modifier stat is ConsecutiveMatchPlaysUsingNoRepeatedColumns3, and the integer
				// 1109 goes with that modifier in every case here.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_89:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_89, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_89, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 1109, null, null, StatType.Null, null, null);

				// The plain H030 form. It uses the UsingModifier quest string, passes null as the
				// fifth content string, and gives the tester only one modifier pair
				// (SecondShotPassThrough, 1) after the tally of 3. No handicap or rubber-banding
				// stat is checked. This makes the tester argument list two values shorter than in
				// the H530, H531 and H030Rb cases.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_106:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_106, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
					}
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_106, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, null, null, StatType.Null, null, null);

				// The win count here is 2, both in the literal "2" and in the tester's threshold.
				// Counts of 2 still use TestStatAndResetStartingValueWhenQueried; only cases with
				// a count of 1 switch to TestStat. StaggeredBlockLock pairs with the integer 609.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_43:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_43, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_43, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 609, null, null, StatType.Null, null, null);

				// RowShift with a count of 2 and handicap level 3. RowShift pairs with the integer
				// 709 here and in the count-3 RowShift case further down.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_52:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_52, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_52, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 709, null, null, StatType.Null, null, null);

				// A single win: the text shows "1" with the singular PlayerHuman. The tester is
				// TestStat rather than the reset variant, and it receives the tally with 1 plus
				// DoubleShot and HandicapLevel3 each with 1. Every count-1 case in this method
				// (_60, _69, _78, _87) follows this pattern.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_60:
					if (!isCompleted)
					{
						// Apart from the count and the helper, the argument layout matches the
						// count-2 and count-3 cases. TestStat takes the same (stat, value) pairs
						// as TestStatAndResetStartingValueWhenQueried.
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_60, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_60, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 809, null, null, StatType.Null, null, null);

				// ColumnFlip with a count of 1, so it uses TestStat and singular opponent text
				// like the previous case. ColumnFlip pairs with the integer 909.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_69:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_69, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_69, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundTugOfWar, 5700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 909, null, null, StatType.Null, null, null);

				// This is the first case with 5725 in the fifth argument. In case order, that
				// value holds at 5700 for the first nine cases, 5725 for the next seven, 5750 for
				// the next five and 5775 for the last three. The small background also advances
				// from Silver through Gold, Platinum and Rainbow, and no two cases share one. The
				// case itself is rubber-banding with ColumnFlip at a count of 3.
				case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_95:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_95, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundTugOfWar, 5725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_95, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundTugOfWar, 5725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, null, null, StatType.Null, null, null);

				// Handicap text "2" is paired with ConsecutiveMatchPlaysUsingHandicapLevel2or3
				// rather than HandicapLevel3. This case and _86 are the only ones here that use
				// it. Every case that displays "3" as its handicap level tests HandicapLevel3.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_77:
					if (!isCompleted)
					{
						// Here the tally threshold is 3, with SecondShotPassThrough and
						// HandicapLevel2or3 each at 1. The displayed handicap "2" must change
						// together with that stat choice.
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_77, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundTugOfWar, 5725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_77, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundTugOfWar, 5725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 1009, null, null, StatType.Null, null, null);

				// The second handicap-"2" case, using NoRepeatedColumns3 with the integer 1109. It
				// follows the same rule as _77: the handicap text "2" goes with the
				// HandicapLevel2or3 stat.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_86:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_86, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundTugOfWar, 5725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_86, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundTugOfWar, 5725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 1109, null, null, StatType.Null, null, null);

				// A plain H030 case like _106, but with NoRepeatedColumns3. The tester checks only
				// the tally at 3 and that one modifier at 1, with no handicap or rubber-banding
				// pair.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_118:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_118, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundTugOfWar, 5725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_118, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundTugOfWar, 5725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109, null, null, StatType.Null, null, null);

				// The same modifier and handicap as _43 (StaggeredBlockLock, 609, level 3), but
				// with a count of 3 instead of 2. The id suffix and small background (Platinum06
				// against Gold06) keep the two cases distinct.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_44:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_44, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar, 5725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_44, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar, 5725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 609, null, null, StatType.Null, null, null);

				// Rubber-banding with SecondShotPassThrough at a count of 3. It differs from _106
				// only in the quest string, the extra RubberBandingEnabled pair given to the
				// tester, and its images and fifth integer.
				case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_107:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_107, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundTugOfWar, 5725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_107, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundTugOfWar, 5725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, null, null, StatType.Null, null, null);

				// RowShift at a count of 3, the step after _52's count of 2. Both use 709 and
				// HandicapLevel3, and only the count literal, the tester threshold and the images
				// differ.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_53:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_53, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar, 5725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_53, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar, 5725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 709, null, null, StatType.Null, null, null);

				// The first case with 5750. DoubleShot at a count of 2 against humans, so it uses
				// the plural opponent text and the reset-variant tester with a threshold of 2.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_61:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_61, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundTugOfWar, 5750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_61, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundTugOfWar, 5750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 809, null, null, StatType.Null, null, null);

				// ColumnFlip at a count of 2 with handicap level 3. Together with _69 (count 1)
				// and _71 (count 3), it forms a 1, 2, 3 sequence that differs in the count
				// literal, the tester choice and the threshold.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_70:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_70, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundTugOfWar, 5750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_70, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundTugOfWar, 5750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 909, null, null, StatType.Null, null, null);

				// A single win with SecondShotPassThrough, so the opponent text is the singular
				// PlayerHuman and the tester is TestStat with the tally at 1. Its handicap stat is
				// HandicapLevel3, to match the displayed "3".
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_78:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_78, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundTugOfWar, 5750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_78, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundTugOfWar, 5750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 1009, null, null, StatType.Null, null, null);

				// Rubber-banding with NoRepeatedColumns3. In this method, the rubber-banding cases
				// each use a different modifier: DoubleShot (_83), ColumnFlip (_95),
				// SecondShotPassThrough (_107) and this one. All four test the nightmare-bot tally
				// at 3.
				case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_119:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_119, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundTugOfWar, 5750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_119, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundTugOfWar, 5750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109, null, null, StatType.Null, null, null);

				// A single win with NoRepeatedColumns3. Like the other count-1 cases, it uses
				// TestStat and the singular PlayerHuman text. The integer is 1109, as for every
				// NoRepeatedColumns3 case.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_87:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_87, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar, 5750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_87, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar, 5750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 1109, null, null, StatType.Null, null, null);

				// The first case with 5775. DoubleShot against humans at a count of 3 completes
				// the sequence _60 (1), _61 (2) and _62 (3). Each step changes the count literal,
				// the opponent number and the tester threshold together.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_62:
					if (!isCompleted)
					{
						// The count of 3 brings back TestStatAndResetStartingValueWhenQueried,
						// with the tally at 3 and the DoubleShot and HandicapLevel3 stats each at
						// 1.
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_62, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundTugOfWar, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_62, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundTugOfWar, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 809, null, null, StatType.Null, null, null);

				// ColumnFlip at a count of 3 against humans, the last step of the _69, _70, _71
				// sequence. It uses 909 and HandicapLevel3.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_71:
					if (!isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_71, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_71, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 909, null, null, StatType.Null, null, null);

				// SecondShotPassThrough at a count of 2 with handicap level 3. It uses the
				// reset-variant tester with the tally threshold 2, while the count-1
				// SecondShotPassThrough case, _78, uses TestStat.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_79:
					if (!isCompleted)
					{
						// As in every case, the StatType slot, the StartingValueFromStat argument
						// and the tester's first stat all name the same human-victory tally.
						return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_79, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_79, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 1009, null, null, StatType.Null, null, null);
			}

			// Reached only when the id matches no case above, whatever the value of isCompleted.
			// No exception is thrown, so any caller must check for null before using the result.
			return null;
		}
	}
}
