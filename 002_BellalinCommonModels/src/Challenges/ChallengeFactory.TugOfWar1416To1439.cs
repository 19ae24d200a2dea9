/*
 * Builds a new Challenge for each tug-of-war challenge id listed in the switch, in one of two
 * shapes chosen by isCompleted. For an unfinished challenge, the last five constructor arguments
 * carry statsHTugOfWarMatchVictories, an enhancer, the stat to watch, its starting value from
 * StartingValueFromStat, and a test from TestStat or TestStatAndResetStartingValueWhenQueried. For
 * a finished one, those slots get null and StatType.Null, so none of the stat helpers run. The
 * display arguments are the same in both shapes. Ids not listed yield null, and the method keeps
 * no state of its own.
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
		/// Returns a newly constructed Challenge on every matching call; no instance is cached or
		/// shared. Reading down the cases, the integer after the three images never decreases,
		/// running from 2825 to 3375. The small background image moves through copper, silver, gold
		/// and platinum names in that same order. BackgroundBigCopper02 and ForegroundTugOfWar
		/// appear in every case, so a new entry placed by its integer keeps both sequences in step.
		/// </summary>
		private static Challenge GetTugOfWar1416To1439Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Each case repeats its label id as the first constructor argument, and any numeric
			// ContentString such as "2" or "3" equals the count handed to the test helper. In
			// every case here, a count of 1 uses TestStat and a count of 2 or 3 uses
			// TestStatAndResetStartingValueWhenQueried. In the unfinished branch, the stat type
			// appears three times: as the plain argument, inside StartingValueFromStat and as the
			// test's first argument. All three must stay identical. Any (stat, 1) pairs after the
			// count add further play-stat conditions.
			switch (challengeId)
			{
				// Human opponents with rubber banding. The description uses the RubberBanding
				// variant, and the test adds ConsecutiveMatchPlaysWithRubberBandingEnabled at 1 to
				// a count of 2 on TotalMatchVictoriesOverAnyHumanTugOfWar. The integer after the
				// bucket is -1, as in every case here that names no configuration modifier.
				case ChallengeAndMedalId.H01Rb_TugOfWarMatchVictoryOverAnyHuman_1:
					if (!isCompleted) {
						// The count 2 given to the test matches the "2" shown in the second text
						// slot, so changing either one alone makes the wording and the check
						// disagree.
						return new Challenge(ChallengeAndMedalId.H01Rb_TugOfWarMatchVictoryOverAnyHuman_1, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundTugOfWar, 2825, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanTugOfWar, 2, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					// In the finished shape, the five trailing slots that held
					// statsHTugOfWarMatchVictories, noEnhancer, the stat type, its starting value
					// and the test become null, null, StatType.Null, null, null. As a result,
					// StartingValueFromStat and the test builders are never called for a completed
					// challenge.
					return new Challenge(ChallengeAndMedalId.H01Rb_TugOfWarMatchVictoryOverAnyHuman_1, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundTugOfWar, 2825, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, null, null, StatType.Null, null, null);
				// This is the only case here that uses the HandicappingPlural description, fills
				// the fifth text slot with "2" and checks
				// ConsecutiveMatchPlaysUsingHandicapLevel2or3. The other handicapping cases use
				// the Singular description, leave that slot null and check HandicapLevel1or2or3.
				// Here the test needs three on the consecutive medium-or-harder bot stat, plus
				// wildcard play and handicap play at 1 each.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_10:
					if (!isCompleted) {
						// The integer after the bucket follows the modifier throughout this file:
						// 209 toggling blockers, 309 wildcards, 409 repeated color lock, 509
						// sprouts, 609 staggered block lock, 709 row shift, 809 double shot, 909
						// column flip. Keep that pairing when adding or editing a modifier case.
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_10, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 2850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_10, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 2850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 309, null, null, StatType.Null, null, null);
				// Staggered block lock against medium bots. Two consecutive medium-or-harder wins
				// are required, with ConsecutiveMatchPlaysUsingStaggeredBlockLock at 1. Because
				// the count is 2, the reset-variant test builder is used.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_49:
					if (!isCompleted) {
						// RobotMediumPlural goes with counts above 1; the count-1 medium cases
						// further down switch to the singular RobotMedium text.
						return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_49, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 2875, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
					}
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_49, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 2875, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, null, null, StatType.Null, null, null);
				// Repeated color lock with handicapping. It uses the Singular handicapping
				// description with a null fifth text slot. The test requires three consecutive
				// medium-or-harder wins, repeated color lock play at 1 and HandicapLevel1or2or3
				// play at 1, so it carries two extra pairs instead of one.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_18:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_18, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 2900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_18, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 2900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, null, null, StatType.Null, null, null);
				// Human opponents without rubber banding. The test has only the stat and the count
				// 3, with no extra pairs. The description is the generic
				// QuestMultiplayerMatchVictoryOverPlayer, which the bot-only cases with no
				// modifier also use.
				case ChallengeAndMedalId.H01_TugOfWarMatchVictoryOverAnyHuman_2:
					if (!isCompleted) {
						// This case reads the same counter,
						// TotalMatchVictoriesOverAnyHumanTugOfWar, as both rubber-banding human
						// cases. Each builds its own starting value through StartingValueFromStat
						// at construction, so the three do not share a baseline object.
						return new Challenge(ChallengeAndMedalId.H01_TugOfWarMatchVictoryOverAnyHuman_2, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundTugOfWar, 2900, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanTugOfWar, 3));
					}
					return new Challenge(ChallengeAndMedalId.H01_TugOfWarMatchVictoryOverAnyHuman_2, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundTugOfWar, 2900, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, null, null, StatType.Null, null, null);
				// Row shift against two medium bots. The value 709 and
				// ConfigurationModifierRowShift go together here, in the modifier-only row shift
				// case and in the hard-bot row shift case. All three check
				// ConsecutiveMatchPlaysUsingRowShift at 1.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_61:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_61, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar, 2950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
					}
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_61, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar, 2950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, null, null, StatType.Null, null, null);
				// This is the first count-1 case. With a single win required, the test comes from
				// TestStat instead of the reset variant, and the opponent text is the singular
				// RobotMedium. The extra condition reads ConsecutiveMatchPlaysUsingDoubleShot at
				// 1.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_72:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_72, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar, 3000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
					}
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_72, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar, 3000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, null, null, StatType.Null, null, null);
				// Sprouts with handicapping. Three consecutive medium-or-harder wins are needed,
				// with sprouts play and HandicapLevel1or2or3 play both at 1. The 509 value matches
				// the non-handicapped sprouts case further down.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_27:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_27, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundTugOfWar, 3000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_27, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundTugOfWar, 3000, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, null, null, StatType.Null, null, null);
				// This is the only column flip case here, which is why 909 appears just once. One
				// win over a medium bot is needed, so TestStat is used with the
				// ConsecutiveMatchPlaysUsingColumnFlip pair.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_84:
					if (!isCompleted) {
						// The count 1 is passed to TestStat and shown as "1"; moving this to two
						// or more wins would, by the pattern in this file, also mean switching to
						// the reset-variant builder and RobotMediumPlural.
						return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_84, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar, 3025, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
					}
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_84, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar, 3025, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, null, null, StatType.Null, null, null);
				// Modifier-only case with no opponent named. The second text slot holds the
				// modifier itself and the last three text slots are null. The stat is
				// TotalMatchVictoriesConsecutiveTugOfWar, which carries no opponent qualifier. The
				// test needs one win plus row shift play at 1.
				case ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_5:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_5, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar, 3050, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierRowShift), null, null, null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
					}
					return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_5, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar, 3050, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierRowShift), null, null, null, ChallengeBucketId.TugOfWarBucket, 709, null, null, StatType.Null, null, null);
				// Hard bot with no modifier: the integer after the bucket is -1 and the stat is
				// the non-consecutive TotalMatchVictoriesOverHardBotOrHarderTugOfWar. TestStat
				// takes only the stat and the count 1, with no extra pairs.
				case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_5:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_5, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar, 3075, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotHard), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar), TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar, 1));
					}
					return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_5, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar, 3075, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotHard), null, null, ChallengeBucketId.TugOfWarBucket, -1, null, null, StatType.Null, null, null);
				// Repeated color lock without handicapping. The description is the plain
				// UsingModifier variant and the test carries only the repeated color lock pair.
				// The handicapping case above, with the same modifier and count, adds a handicap
				// pair and uses the Singular handicapping description.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_27:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_27, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundTugOfWar, 3100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
					}
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_27, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundTugOfWar, 3100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, null, null, StatType.Null, null, null);
				// Second modifier-only case, built the same way as the row shift one but with
				// double shot and 809. The test needs one win on
				// TotalMatchVictoriesConsecutiveTugOfWar with ConsecutiveMatchPlaysUsingDoubleShot
				// at 1.
				case ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_6:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar, 3125, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierDoubleShot), null, null, null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
					}
					return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar, 3125, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierDoubleShot), null, null, null, ChallengeBucketId.TugOfWarBucket, 809, null, null, StatType.Null, null, null);
				// Sprouts against three medium bots without handicapping. It has the same count
				// and modifier pair as the handicapped sprouts case, minus the handicap pair.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_39:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_39, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 3150, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
					}
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_39, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 3150, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, null, null, StatType.Null, null, null);
				// Staggered block lock against a hard bot. The opponent text changes to RobotHard
				// and the stat to TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
				// keeping the 609 value. A single win means TestStat.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_50:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_50, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundTugOfWar, 3175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
					}
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_50, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundTugOfWar, 3175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, null, null, StatType.Null, null, null);
				// Countdown-timer case: the only case here that passes a ChallengeGameplayEnhancer
				// instead of noEnhancer. It names no opponent or modifier, so the last three text
				// slots are null and the integer after the bucket is -1. The watched stat is
				// TotalMatchVictoriesTugOfWar with a count of 1.
				case ChallengeAndMedalId.H2_TugOfWarMatchVictoryTimer_1:
					if (!isCompleted) {
						// The enhancer is built with CountdownTimer and ModeType.TugOfWar, and its
						// last argument, 45, equals the "45" text shown to the player, so the two
						// must change together. The remaining enhancer arguments here are -1,
						// true, zeros, false, PlayerType.None, false and 0.
						return new Challenge(ChallengeAndMedalId.H2_TugOfWarMatchVictoryTimer_1, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 3200, StringId.QuestMultiplayerMatchVictoryTimer, new ContentString(StringId.TugOfWar), new ContentString("45"), null, null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.TugOfWar, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 45), StatType.TotalMatchVictoriesTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesTugOfWar), TestStat(StatType.TotalMatchVictoriesTugOfWar, 1));
					}
					// The finished shape also puts null in the enhancer slot, so no timer enhancer
					// object is created for a completed challenge.
					return new Challenge(ChallengeAndMedalId.H2_TugOfWarMatchVictoryTimer_1, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 3200, StringId.QuestMultiplayerMatchVictoryTimer, new ContentString(StringId.TugOfWar), new ContentString("45"), null, null, null, ChallengeBucketId.TugOfWarBucket, -1, null, null, StatType.Null, null, null);
				// Row shift against one hard bot. It is the hard-bot counterpart of the
				// two-medium-bot row shift case, using RobotHard text, the hard-bot consecutive
				// stat and TestStat for the single win.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_62:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_62, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundTugOfWar, 3200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
					}
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_62, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundTugOfWar, 3200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, null, null, StatType.Null, null, null);
				// Toggling blockers with rubber banding. The test stacks two extra pairs,
				// ConsecutiveMatchPlaysUsingFloatingBlockers and
				// ConsecutiveMatchPlaysWithRubberBandingEnabled, both at 1, on top of three
				// consecutive medium-or-harder wins. The description is the
				// UsingModifierRubberBanding variant and the value is 209.
				case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_4:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_4, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundTugOfWar, 3250, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_4, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundTugOfWar, 3250, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, null, null, StatType.Null, null, null);
				// Two hard-bot wins with no modifier. The count of 2 selects the reset-variant
				// builder, with the non-consecutive hard-bot stat and no extra pairs. The text is
				// RobotHardPlural to match.
				case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_7:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundTugOfWar, 3275, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotHardPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar, 2));
					}
					return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundTugOfWar, 3275, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotHardPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, null, null, StatType.Null, null, null);
				// Wildcards with rubber banding. The structure is the same as the toggling
				// blockers rubber-banding case, but the modifier pair reads
				// ConsecutiveMatchPlaysUsingWildcards and the value is 309.
				case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_16:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_16, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundTugOfWar, 3275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_16, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundTugOfWar, 3275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, null, null, StatType.Null, null, null);
				// Toggling blockers with handicapping against hard bots. Three consecutive
				// hard-or-harder wins are needed, plus ConsecutiveMatchPlaysUsingFloatingBlockers
				// and HandicapLevel1or2or3 at 1 each. The Singular handicapping description leaves
				// the fifth text slot null.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_2:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_2, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundTugOfWar, 3300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_2, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundTugOfWar, 3300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, null, null, StatType.Null, null, null);
				// Double shot against two medium bots. It is the count-2 step between the single
				// medium-bot double shot case and any larger count, so the reset-variant builder
				// and RobotMediumPlural are used.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_73:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_73, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundTugOfWar, 3300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
					}
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_73, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundTugOfWar, 3300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, null, null, StatType.Null, null, null);
				// Wildcards with handicapping against hard bots. Compared with the medium-bot
				// wildcards case near the top, this one uses the Singular description, a null
				// fifth slot, the hard-bot stat and HandicapLevel1or2or3 instead of
				// HandicapLevel2or3.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_11:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_11, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundTugOfWar, 3350, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
					}
					return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_11, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundTugOfWar, 3350, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, null, null, StatType.Null, null, null);
				// Last listed case: rubber-banding human opponents with a count of 3. It mirrors
				// the first case, which uses a count of 2. Both watch
				// TotalMatchVictoriesOverAnyHumanTugOfWar and require
				// ConsecutiveMatchPlaysWithRubberBandingEnabled at 1.
				case ChallengeAndMedalId.H01Rb_TugOfWarMatchVictoryOverAnyHuman_2:
					if (!isCompleted) {
						return new Challenge(ChallengeAndMedalId.H01Rb_TugOfWarMatchVictoryOverAnyHuman_2, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar, 3375, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanTugOfWar, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					return new Challenge(ChallengeAndMedalId.H01Rb_TugOfWarMatchVictoryOverAnyHuman_2, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar, 3375, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, null, null, StatType.Null, null, null);
			}

			// Reached for any id without a case above, whatever isCompleted is. Callers must be
			// ready for null here rather than a Challenge.
			return null;
		}
	}
}
