/*
 * Builds a new Challenge for each tug-of-war challenge ID listed in the switch, in one of two
 * shapes chosen by isCompleted. The incomplete shape carries tracking wiring: the shared
 * statsHTugOfWarMatchVictories and noEnhancer values, one StatType, a starting value read from
 * that same stat by StartingValueFromStat, and a test from TestStat or
 * TestStatAndResetStartingValueWhenQueried over that stat. The completed shape keeps the images,
 * number, text id, content strings, bucket and integer, but passes null for every tracking part
 * and StatType.Null instead of the stat. Nothing is cached or stored between calls, and an
 * unlisted ID yields null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges {
	public static partial class ChallengeFactory {
		/// <returns> a new instance of a Challenge with the given ID, or null if the ID is not handled here. </returns>
		private static Challenge GetTugOfWar1440To1465Challenge(ChallengeAndMedalId challengeId, bool isCompleted) {
			// Each case is a braced block whose two branches both return, so no case falls
			// through, and the compiler rejects duplicate labels, so an ID maps to one block only.
			// In this file the integer after TugOfWarBucket pairs with the modifier shown: 209
			// TogglingBlockers, 309 Wildcards, 409 RepeatedColorLock, 509 Sprouts, 609
			// StaggeredBlockLock, 709 RowShift, 909 ColumnFlip, 1009 SecondShotPassThrough, 1109
			// NoRepeatedColumns3. It is -1 where no modifier is shown. The fifth argument never
			// decreases from one case to the next, running from 3400 up to 3800. Keep both
			// patterns when inserting a case.
			switch (challengeId) {
				// Three consecutive wins over medium-or-harder bots with RepeatedColorLock and a
				// handicap. The displayed "3" equals the test threshold 3. The trailing "2" is
				// matched by the ConsecutiveMatchPlaysUsingHandicapLevel2or3 stat, as in every
				// Plural handicapping case in this file that shows "2".
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_19: {
					// isCompleted picks the shape: false builds the trackable instance, true the
					// display-only one. Across this file the test helper follows the threshold. A
					// threshold of 1 always goes through TestStat, and a threshold of 2 or 3
					// always goes through TestStatAndResetStartingValueWhenQueried.
					if (!isCompleted) {
						// The test takes the tracked stat and its threshold first, then one (stat,
						// 1) pair per extra condition: here the RepeatedColorLock play stat and
						// the level-2-or-3 handicap stat. The tracked StatType, the
						// StartingValueFromStat argument and the first test argument name the same
						// stat. Changing one of them without the other two would measure progress
						// against a different counter than the one the start was read from.
						return new Challenge(
							ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_19,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum07,
							ChallengeImage.ForegroundTugOfWar,
							3400,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
							new ContentString("2"),
							ChallengeBucketId.TugOfWarBucket,
							409,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
							TestStatAndResetStartingValueWhenQueried(
								StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
								3,
								StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock,
								1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
								1
							)
						);
					} else {
						// Display-only form. Every argument from the ID through 409 is repeated
						// unchanged from the branch above, so the card looks the same. The stats
						// group, enhancer, starting value and test are null and the stat is
						// StatType.Null. An edit to any shared display argument has to be made in
						// both branches of the case, or the two shapes drift apart.
						return new Challenge(
							ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_19,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum07,
							ChallengeImage.ForegroundTugOfWar,
							3400,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
							new ContentString("2"),
							ChallengeBucketId.TugOfWarBucket,
							409,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// One win over any human with TogglingBlockers. Unlike the Handicapping cases, the
				// last content string is null and the test has no handicap pair. The fifth
				// argument stays at 3400 as in the case above, while the small background moves to
				// Platinum08.
				case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_0: {
					// isCompleted false gives the tracked form below; true gives the null-tracking
					// form.
					if (!isCompleted) {
						// Threshold 1, so TestStat is used. The text shows
						// ConfigurationModifierTogglingBlockers while the test reads
						// ConsecutiveMatchPlaysUsingFloatingBlockers. Every TogglingBlockers case
						// in this file uses that same pairing, so the display id and the test stat
						// must be changed together.
						return new Challenge(
							ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_0,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum08,
							ChallengeImage.ForegroundTugOfWar,
							3400,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString("1"),
							new ContentString(StringId.PlayerHuman),
							new ContentString(StringId.ConfigurationModifierTogglingBlockers),
							null,
							ChallengeBucketId.TugOfWarBucket,
							209,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
							TestStat(
								StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
								1,
								StatType.ConsecutiveMatchPlaysUsingFloatingBlockers,
								1
							)
						);
					} else {
						// Same display arguments as the tracked form, with tracking parts null and
						// StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_0,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum08,
							ChallengeImage.ForegroundTugOfWar,
							3400,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString("1"),
							new ContentString(StringId.PlayerHuman),
							new ContentString(StringId.ConfigurationModifierTogglingBlockers),
							null,
							ChallengeBucketId.TugOfWarBucket,
							209,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Handicap-only challenge against one human. With no modifier, the fourth content
				// string holds the handicap level "2", the fifth is null, and the integer after
				// the bucket is -1. The "2" is matched in the test by the level-2-or-3 handicap
				// stat.
				case ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_3: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 1, so TestStat. This case tracks
						// TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, the same StatType as
						// the modifier case above. Both challenges therefore read their starting
						// value and test from one stat, while differing only in the extra
						// condition they add.
						return new Challenge(
							ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_3,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum10,
							ChallengeImage.ForegroundTugOfWar,
							3400,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString(StringId.TugOfWar),
							new ContentString("1"),
							new ContentString(StringId.PlayerHuman),
							new ContentString("2"),
							null,
							ChallengeBucketId.TugOfWarBucket,
							-1,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
							TestStat(
								StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
								1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
								1
							)
						);
					} else {
						// Display-only counterpart: same images, text, content strings and -1,
						// with tracking arguments null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_3,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum10,
							ChallengeImage.ForegroundTugOfWar,
							3400,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString(StringId.TugOfWar),
							new ContentString("1"),
							new ContentString(StringId.PlayerHuman),
							new ContentString("2"),
							null,
							ChallengeBucketId.TugOfWarBucket,
							-1,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Two wins over medium-or-harder bots using ColumnFlip. The fifth argument 3450 is
				// the first step up from the three 3400 cases above, and 909 is the value paired
				// with ColumnFlip.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_85: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 2 selects TestStatAndResetStartingValueWhenQueried. The only
						// extra condition is the ColumnFlip play stat with 1. The displayed "2"
						// matches the threshold and uses RobotMediumPlural because the count is
						// above 1.
						return new Challenge(
							ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_85,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum11,
							ChallengeImage.ForegroundTugOfWar,
							3450,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString("2"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierColumnFlip),
							null,
							ChallengeBucketId.TugOfWarBucket,
							909,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
							TestStatAndResetStartingValueWhenQueried(
								StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
								2,
								StatType.ConsecutiveMatchPlaysUsingColumnFlip,
								1
							)
						);
					} else {
						// Display-only counterpart with the same display arguments and 909,
						// tracking parts null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_85,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallPlatinum11,
							ChallengeImage.ForegroundTugOfWar,
							3450,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString("2"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierColumnFlip),
							null,
							ChallengeBucketId.TugOfWarBucket,
							909,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Three wins over medium-or-harder bots with Sprouts and handicap "2". This has
				// the same layout as the RepeatedColorLock handicapping case at the top, differing
				// in the modifier, its 509 value, the images and 3450.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_28: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 3, so the reset variant. The two extra conditions are the
						// Sprouts play stat and the level-2-or-3 handicap stat, each with 1, in
						// the same order as the other two-condition cases: modifier first,
						// handicap second.
						return new Challenge(
							ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_28,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow01,
							ChallengeImage.ForegroundTugOfWar,
							3450,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierSprouts),
							new ContentString("2"),
							ChallengeBucketId.TugOfWarBucket,
							509,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
							TestStatAndResetStartingValueWhenQueried(
								StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
								3,
								StatType.ConsecutiveMatchPlaysUsingSprouts,
								1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
								1
							)
						);
					} else {
						// Display-only counterpart: the same eleven display arguments and 509,
						// with tracking arguments null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_28,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow01,
							ChallengeImage.ForegroundTugOfWar,
							3450,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierSprouts),
							new ContentString("2"),
							ChallengeBucketId.TugOfWarBucket,
							509,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Win with ColumnFlip against any opponent. This text id takes only two content
				// strings, the game name and the modifier, so the last three content slots are
				// null.
				case ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_7: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Tracks TotalMatchVictoriesConsecutiveTugOfWar, which carries no bot or
						// human qualifier in its name, unlike the opponent-specific cases.
						// Threshold 1, so TestStat, with the ColumnFlip play stat as the one extra
						// condition.
						return new Challenge(
							ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_7,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow02,
							ChallengeImage.ForegroundTugOfWar,
							3500,
							StringId.QuestMultiplayerMatchVictoryUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString(StringId.ConfigurationModifierColumnFlip),
							null,
							null,
							null,
							ChallengeBucketId.TugOfWarBucket,
							909,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
							TestStat(
								StatType.TotalMatchVictoriesConsecutiveTugOfWar,
								1,
								StatType.ConsecutiveMatchPlaysUsingColumnFlip,
								1
							)
						);
					} else {
						// Display-only counterpart with tracking arguments null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_7,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow02,
							ChallengeImage.ForegroundTugOfWar,
							3500,
							StringId.QuestMultiplayerMatchVictoryUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString(StringId.ConfigurationModifierColumnFlip),
							null,
							null,
							null,
							ChallengeBucketId.TugOfWarBucket,
							909,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Singular handicapping text with no handicap number. In this file every Singular
				// handicapping case leaves the handicap content null and tests
				// ConsecutiveMatchPlaysUsingHandicapLevel1or2or3. Plural cases instead show "2"
				// with the Level2or3 stat or "3" with the Level3 stat. Keep text id, content and
				// stat in step.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_36: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 3, so the reset variant. The conditions are the
						// StaggeredBlockLock play stat and the Level1or2or3 handicap stat, each
						// with 1, and 609 is the value paired with StaggeredBlockLock.
						return new Challenge(
							ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_36,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow04,
							ChallengeImage.ForegroundTugOfWar,
							3500,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
							null,
							ChallengeBucketId.TugOfWarBucket,
							609,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
							TestStatAndResetStartingValueWhenQueried(
								StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
								3,
								StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock,
								1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
								1
							)
						);
					} else {
						// Display-only counterpart, tracking parts null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_36,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow04,
							ChallengeImage.ForegroundTugOfWar,
							3500,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
							null,
							ChallengeBucketId.TugOfWarBucket,
							609,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Three wins over medium-or-harder bots with handicap "2" and no modifier. The
				// handicap level sits in the fourth content slot and the integer is -1, as in the
				// other handicap-only cases. 3525 falls between the 3500 and 3550 cases around it.
				case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_4: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 3, so the reset variant, with only the level-2-or-3 handicap
						// stat as an extra condition, paired with 1.
						return new Challenge(
							ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_4,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow05,
							ChallengeImage.ForegroundTugOfWar,
							3525,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString("2"),
							null,
							ChallengeBucketId.TugOfWarBucket,
							-1,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
							TestStatAndResetStartingValueWhenQueried(
								StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
								3,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
								1
							)
						);
					} else {
						// Display-only counterpart keeping -1 and the display arguments, tracking
						// arguments null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_4,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow05,
							ChallengeImage.ForegroundTugOfWar,
							3525,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString("2"),
							null,
							ChallengeBucketId.TugOfWarBucket,
							-1,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// One win over a medium-or-harder bot with SecondShotPassThrough. With a count of
				// "1" the opponent string is RobotMedium, not RobotMediumPlural. Across this file
				// a count of 1 takes the singular noun and 2 or 3 the plural, for humans as well.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_96: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 1, so TestStat, with the SecondShotPassThrough play stat as
						// the extra condition. 1009 is the value paired with that modifier.
						return new Challenge(
							ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_96,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow06,
							ChallengeImage.ForegroundTugOfWar,
							3550,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString("1"),
							new ContentString(StringId.RobotMedium),
							new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
							null,
							ChallengeBucketId.TugOfWarBucket,
							1009,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
							TestStat(
								StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
								1,
								StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
								1
							)
						);
					} else {
						// Display-only counterpart with tracking parts null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_96,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow06,
							ChallengeImage.ForegroundTugOfWar,
							3550,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString("1"),
							new ContentString(StringId.RobotMedium),
							new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
							null,
							ChallengeBucketId.TugOfWarBucket,
							1009,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Three wins over medium-or-harder bots with RowShift and any-level handicap. This
				// is a Singular handicapping case, so the fifth content string is null and the
				// handicap stat is Level1or2or3.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_45: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 3, so the reset variant. The conditions are the RowShift play
						// stat then the handicap stat, each with 1, and 709 is the value paired
						// with RowShift.
						return new Challenge(
							ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_45,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow08,
							ChallengeImage.ForegroundTugOfWar,
							3550,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierRowShift),
							null,
							ChallengeBucketId.TugOfWarBucket,
							709,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
							TestStatAndResetStartingValueWhenQueried(
								StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
								3,
								StatType.ConsecutiveMatchPlaysUsingRowShift,
								1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
								1
							)
						);
					} else {
						// Display-only counterpart with tracking arguments null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_45,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow08,
							ChallengeImage.ForegroundTugOfWar,
							3550,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierRowShift),
							null,
							ChallengeBucketId.TugOfWarBucket,
							709,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// One win over a medium-or-harder bot with NoRepeatedColumns3. It uses the
				// singular RobotMedium for the count of 1, and 1109 is the value paired with this
				// modifier.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_108: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 1, so TestStat, with
						// ConsecutiveMatchPlaysUsingNoRepeatedColumns3 and 1 as the extra
						// condition.
						return new Challenge(
							ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_108,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow09,
							ChallengeImage.ForegroundTugOfWar,
							3575,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString("1"),
							new ContentString(StringId.RobotMedium),
							new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							ChallengeBucketId.TugOfWarBucket,
							1109,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
							TestStat(
								StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
								1,
								StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3,
								1
							)
						);
					} else {
						// Display-only counterpart with tracking parts null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_108,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow09,
							ChallengeImage.ForegroundTugOfWar,
							3575,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString("1"),
							new ContentString(StringId.RobotMedium),
							new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							ChallengeBucketId.TugOfWarBucket,
							1109,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// First of three NoResets cases. They are the only ones using
				// QuestMultiplayerMatchVictoryUsingModifierNoResets. They are also the only ones
				// whose test gets a fifth argument, StatType.TugOfWarResetsInSession, passed with
				// no number after it.
				case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_0: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 1, so TestStat. The arguments are the any-opponent win stat
						// and 1, the FloatingBlockers play stat and 1, then
						// TugOfWarResetsInSession on its own. As with the other TogglingBlockers
						// cases, the text shows TogglingBlockers while the test reads
						// FloatingBlockers, and the integer is 209.
						return new Challenge(
							ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_0,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow10,
							ChallengeImage.ForegroundTugOfWar,
							3600,
							StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
							new ContentString(StringId.TugOfWar),
							new ContentString(StringId.ConfigurationModifierTogglingBlockers),
							null,
							null,
							null,
							ChallengeBucketId.TugOfWarBucket,
							209,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
							TestStat(
								StatType.TotalMatchVictoriesConsecutiveTugOfWar,
								1,
								StatType.ConsecutiveMatchPlaysUsingFloatingBlockers,
								1,
								StatType.TugOfWarResetsInSession
							)
						);
					} else {
						// Display-only counterpart. It drops the whole test, including the resets
						// stat, and passes StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_0,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow10,
							ChallengeImage.ForegroundTugOfWar,
							3600,
							StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
							new ContentString(StringId.TugOfWar),
							new ContentString(StringId.ConfigurationModifierTogglingBlockers),
							null,
							null,
							null,
							ChallengeBucketId.TugOfWarBucket,
							209,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// One win over any human with Wildcards. The 309 value is the one paired with
				// Wildcards, and the layout matches the TogglingBlockers human case earlier.
				case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_4: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 1, so TestStat, with ConsecutiveMatchPlaysUsingWildcards and 1
						// as the extra condition.
						return new Challenge(
							ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_4,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow11,
							ChallengeImage.ForegroundTugOfWar,
							3600,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString("1"),
							new ContentString(StringId.PlayerHuman),
							new ContentString(StringId.ConfigurationModifierWildcards),
							null,
							ChallengeBucketId.TugOfWarBucket,
							309,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
							TestStat(
								StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
								1,
								StatType.ConsecutiveMatchPlaysUsingWildcards,
								1
							)
						);
					} else {
						// Display-only counterpart with tracking arguments null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_4,
							ChallengeImage.BackgroundBigCopper02,
							ChallengeImage.BackgroundSmallRainbow11,
							ChallengeImage.ForegroundTugOfWar,
							3600,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString("1"),
							new ContentString(StringId.PlayerHuman),
							new ContentString(StringId.ConfigurationModifierWildcards),
							null,
							ChallengeBucketId.TugOfWarBucket,
							309,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Second NoResets case, now with Wildcards. From here on the large background is
				// BackgroundBigSilver01 instead of BackgroundBigCopper02, and the small
				// backgrounds start again from the Copper series.
				case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_1: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 1, so TestStat. The Wildcards play stat and 1 come before the
						// trailing TugOfWarResetsInSession, the same argument order as the first
						// NoResets case.
						return new Challenge(
							ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_1,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper02,
							ChallengeImage.ForegroundTugOfWar,
							3625,
							StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
							new ContentString(StringId.TugOfWar),
							new ContentString(StringId.ConfigurationModifierWildcards),
							null,
							null,
							null,
							ChallengeBucketId.TugOfWarBucket,
							309,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
							TestStat(
								StatType.TotalMatchVictoriesConsecutiveTugOfWar,
								1,
								StatType.ConsecutiveMatchPlaysUsingWildcards,
								1,
								StatType.TugOfWarResetsInSession
							)
						);
					} else {
						// Display-only counterpart: same display arguments and 309, tracking
						// arguments null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_1,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper02,
							ChallengeImage.ForegroundTugOfWar,
							3625,
							StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
							new ContentString(StringId.TugOfWar),
							new ContentString(StringId.ConfigurationModifierWildcards),
							null,
							null,
							null,
							ChallengeBucketId.TugOfWarBucket,
							309,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Win with SecondShotPassThrough against any opponent. The text takes only the
				// game name and modifier, so three content slots are null, and 1009 pairs with the
				// modifier.
				case ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_8: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 1, so TestStat, over the any-opponent consecutive win stat
						// with the SecondShotPassThrough play stat as the extra condition.
						return new Challenge(
							ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_8,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper03,
							ChallengeImage.ForegroundTugOfWar,
							3650,
							StringId.QuestMultiplayerMatchVictoryUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
							null,
							null,
							null,
							ChallengeBucketId.TugOfWarBucket,
							1009,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
							TestStat(
								StatType.TotalMatchVictoriesConsecutiveTugOfWar,
								1,
								StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
								1
							)
						);
					} else {
						// Display-only counterpart with tracking parts null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_8,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper03,
							ChallengeImage.ForegroundTugOfWar,
							3650,
							StringId.QuestMultiplayerMatchVictoryUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
							null,
							null,
							null,
							ChallengeBucketId.TugOfWarBucket,
							1009,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Three wins over hard-or-harder bots with no modifier and no handicap. The text
				// takes only game, count and opponent, the last two content slots are null, and
				// the integer is -1.
				case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_9: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 3, so the reset variant. The test receives only the stat and
						// threshold with no extra pairs. Its stat,
						// TotalMatchVictoriesOverHardBotOrHarderTugOfWar, is the only one in this
						// file without Consecutive in its name.
						return new Challenge(
							ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_9,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper04,
							ChallengeImage.ForegroundTugOfWar,
							3675,
							StringId.QuestMultiplayerMatchVictoryOverPlayer,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotHardPlural),
							null,
							null,
							ChallengeBucketId.TugOfWarBucket,
							-1,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar),
							TestStatAndResetStartingValueWhenQueried(
								StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar,
								3
							)
						);
					} else {
						// Display-only counterpart, keeping -1 and the three content strings, with
						// tracking arguments null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_9,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper04,
							ChallengeImage.ForegroundTugOfWar,
							3675,
							StringId.QuestMultiplayerMatchVictoryOverPlayer,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotHardPlural),
							null,
							null,
							ChallengeBucketId.TugOfWarBucket,
							-1,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Three wins over medium-or-harder bots with TogglingBlockers and handicap "3". A
				// Plural handicapping case that shows "3" is matched by the Level3 stat, unlike
				// the "2" cases, which use Level2or3.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_3: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 3, so the reset variant. The conditions are the
						// FloatingBlockers play stat then
						// ConsecutiveMatchPlaysUsingHandicapLevel3, each with 1.
						return new Challenge(
							ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_3,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper06,
							ChallengeImage.ForegroundTugOfWar,
							3675,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierTogglingBlockers),
							new ContentString("3"),
							ChallengeBucketId.TugOfWarBucket,
							209,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
							TestStatAndResetStartingValueWhenQueried(
								StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
								3,
								StatType.ConsecutiveMatchPlaysUsingFloatingBlockers,
								1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
								1
							)
						);
					} else {
						// Display-only counterpart with tracking parts null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_3,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper06,
							ChallengeImage.ForegroundTugOfWar,
							3675,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierTogglingBlockers),
							new ContentString("3"),
							ChallengeBucketId.TugOfWarBucket,
							209,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Two wins over hard-or-harder bots with TogglingBlockers. It uses RobotHardPlural
				// and the hard-bot consecutive stat rather than the medium-bot stat used by the
				// earlier bot cases.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_5: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 2, so the reset variant, with the FloatingBlockers play stat
						// and 1 as the single extra condition.
						return new Challenge(
							ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_5,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper07,
							ChallengeImage.ForegroundTugOfWar,
							3700,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString("2"),
							new ContentString(StringId.RobotHardPlural),
							new ContentString(StringId.ConfigurationModifierTogglingBlockers),
							null,
							ChallengeBucketId.TugOfWarBucket,
							209,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
							TestStatAndResetStartingValueWhenQueried(
								StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
								2,
								StatType.ConsecutiveMatchPlaysUsingFloatingBlockers,
								1
							)
						);
					} else {
						// Display-only counterpart: same display arguments and 209, tracking
						// arguments null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_5,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper07,
							ChallengeImage.ForegroundTugOfWar,
							3700,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString("2"),
							new ContentString(StringId.RobotHardPlural),
							new ContentString(StringId.ConfigurationModifierTogglingBlockers),
							null,
							ChallengeBucketId.TugOfWarBucket,
							209,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Three wins over medium-or-harder bots with Wildcards and handicap "3". This
				// matches the TogglingBlockers Level3 case above except for the modifier, its 309
				// value, the images and 3700.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_12: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 3, so the reset variant. The conditions are the Wildcards play
						// stat and the Level3 handicap stat, each with 1.
						return new Challenge(
							ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_12,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper08,
							ChallengeImage.ForegroundTugOfWar,
							3700,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierWildcards),
							new ContentString("3"),
							ChallengeBucketId.TugOfWarBucket,
							309,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
							TestStatAndResetStartingValueWhenQueried(
								StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
								3,
								StatType.ConsecutiveMatchPlaysUsingWildcards,
								1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
								1
							)
						);
					} else {
						// Display-only counterpart with tracking parts null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_12,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper08,
							ChallengeImage.ForegroundTugOfWar,
							3700,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierWildcards),
							new ContentString("3"),
							ChallengeBucketId.TugOfWarBucket,
							309,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Two wins over hard-or-harder bots with Wildcards. It has the same structure as
				// the TogglingBlockers hard-bot case, with 309 for Wildcards.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_17: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 2, so the reset variant, with the Wildcards play stat and 1 as
						// the only extra condition.
						return new Challenge(
							ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_17,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper10,
							ChallengeImage.ForegroundTugOfWar,
							3725,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString("2"),
							new ContentString(StringId.RobotHardPlural),
							new ContentString(StringId.ConfigurationModifierWildcards),
							null,
							ChallengeBucketId.TugOfWarBucket,
							309,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
							TestStatAndResetStartingValueWhenQueried(
								StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
								2,
								StatType.ConsecutiveMatchPlaysUsingWildcards,
								1
							)
						);
					} else {
						// Display-only counterpart with tracking arguments null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_17,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper10,
							ChallengeImage.ForegroundTugOfWar,
							3725,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString("2"),
							new ContentString(StringId.RobotHardPlural),
							new ContentString(StringId.ConfigurationModifierWildcards),
							null,
							ChallengeBucketId.TugOfWarBucket,
							309,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Two wins over humans with TogglingBlockers. It tracks the same stat and extra
				// condition as the one-human TogglingBlockers case. Only the threshold (2 instead
				// of 1), the plural noun and the helper differ.
				case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_1: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 2, so TestStatAndResetStartingValueWhenQueried replaces the
						// TestStat used by the one-win version. PlayerHumanPlural follows from the
						// count "2".
						return new Challenge(
							ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_1,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper11,
							ChallengeImage.ForegroundTugOfWar,
							3725,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString("2"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString(StringId.ConfigurationModifierTogglingBlockers),
							null,
							ChallengeBucketId.TugOfWarBucket,
							209,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
							TestStatAndResetStartingValueWhenQueried(
								StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
								2,
								StatType.ConsecutiveMatchPlaysUsingFloatingBlockers,
								1
							)
						);
					} else {
						// Display-only counterpart with tracking parts null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_1,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallCopper11,
							ChallengeImage.ForegroundTugOfWar,
							3725,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString("2"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString(StringId.ConfigurationModifierTogglingBlockers),
							null,
							ChallengeBucketId.TugOfWarBucket,
							209,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Third NoResets case, with RepeatedColorLock and 409. The test layout is the same
				// as the other two: win stat and 1, modifier play stat and 1, then
				// TugOfWarResetsInSession.
				case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_2: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 1, so TestStat, over the any-opponent consecutive win stat
						// with the RepeatedColorLock play stat as the extra condition.
						return new Challenge(
							ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_2,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallSilver01,
							ChallengeImage.ForegroundTugOfWar,
							3750,
							StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
							new ContentString(StringId.TugOfWar),
							new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
							null,
							null,
							null,
							ChallengeBucketId.TugOfWarBucket,
							409,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
							TestStat(
								StatType.TotalMatchVictoriesConsecutiveTugOfWar,
								1,
								StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock,
								1,
								StatType.TugOfWarResetsInSession
							)
						);
					} else {
						// Display-only counterpart with the whole test, including the resets stat,
						// dropped and StatType.Null passed.
						return new Challenge(
							ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_2,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallSilver01,
							ChallengeImage.ForegroundTugOfWar,
							3750,
							StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
							new ContentString(StringId.TugOfWar),
							new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
							null,
							null,
							null,
							ChallengeBucketId.TugOfWarBucket,
							409,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Two wins over humans with handicap "2" and no modifier. The handicap level fills
				// the fourth content slot and the integer is -1, as in the one-human handicap case
				// earlier.
				case ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_4: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 2, so the reset variant, with the level-2-or-3 handicap stat
						// and 1 as the only extra condition.
						return new Challenge(
							ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_4,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallSilver02,
							ChallengeImage.ForegroundTugOfWar,
							3775,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString(StringId.TugOfWar),
							new ContentString("2"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString("2"),
							null,
							ChallengeBucketId.TugOfWarBucket,
							-1,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
							TestStatAndResetStartingValueWhenQueried(
								StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
								2,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
								1
							)
						);
					} else {
						// Display-only counterpart keeping -1, with tracking arguments null and
						// StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_4,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallSilver02,
							ChallengeImage.ForegroundTugOfWar,
							3775,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString(StringId.TugOfWar),
							new ContentString("2"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString("2"),
							null,
							ChallengeBucketId.TugOfWarBucket,
							-1,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Three wins over hard-or-harder bots with RepeatedColorLock and any-level
				// handicap. This is a Singular handicapping case, so the fifth content string is
				// null and the handicap stat is Level1or2or3.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_20: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 3, so the reset variant. The conditions are the
						// RepeatedColorLock play stat then the Level1or2or3 handicap stat, each
						// with 1.
						return new Challenge(
							ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_20,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallSilver04,
							ChallengeImage.ForegroundTugOfWar,
							3800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotHardPlural),
							new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
							null,
							ChallengeBucketId.TugOfWarBucket,
							409,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
							TestStatAndResetStartingValueWhenQueried(
								StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
								3,
								StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock,
								1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
								1
							)
						);
					} else {
						// Display-only counterpart with tracking parts null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_20,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallSilver04,
							ChallengeImage.ForegroundTugOfWar,
							3800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
							new ContentString(StringId.TugOfWar),
							new ContentString("3"),
							new ContentString(StringId.RobotHardPlural),
							new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
							null,
							ChallengeBucketId.TugOfWarBucket,
							409,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// One win over a human with TogglingBlockers and any-level handicap. It is the
				// only case here that calls TestStat with both a modifier pair and a handicap
				// pair, because its threshold is 1.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_0: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 1, so TestStat. The arguments are the human win stat and 1,
						// then the FloatingBlockers play stat and 1, then the Level1or2or3
						// handicap stat and 1. Singular text, null handicap content and the
						// Level1or2or3 stat go together as in the other Singular cases.
						return new Challenge(
							ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_0,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallSilver05,
							ChallengeImage.ForegroundTugOfWar,
							3800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
							new ContentString(StringId.TugOfWar),
							new ContentString("1"),
							new ContentString(StringId.PlayerHuman),
							new ContentString(StringId.ConfigurationModifierTogglingBlockers),
							null,
							ChallengeBucketId.TugOfWarBucket,
							209,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
							TestStat(
								StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
								1,
								StatType.ConsecutiveMatchPlaysUsingFloatingBlockers,
								1,
								StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
								1
							)
						);
					} else {
						// Display-only counterpart with tracking arguments null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_0,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallSilver05,
							ChallengeImage.ForegroundTugOfWar,
							3800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
							new ContentString(StringId.TugOfWar),
							new ContentString("1"),
							new ContentString(StringId.PlayerHuman),
							new ContentString(StringId.ConfigurationModifierTogglingBlockers),
							null,
							ChallengeBucketId.TugOfWarBucket,
							209,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Win with NoRepeatedColumns3 against any opponent, the last listed case. At 3800
				// it shares the highest fifth-argument value with the two cases before it.
				case ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_9: {
					// false builds the tracked form; true the display-only form.
					if (!isCompleted) {
						// Threshold 1, so TestStat, over the any-opponent consecutive win stat
						// with the NoRepeatedColumns3 play stat as the extra condition, and 1109
						// paired with the modifier.
						return new Challenge(
							ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_9,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallSilver06,
							ChallengeImage.ForegroundTugOfWar,
							3800,
							StringId.QuestMultiplayerMatchVictoryUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							null,
							null,
							ChallengeBucketId.TugOfWarBucket,
							1109,
							statsHTugOfWarMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutiveTugOfWar,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
							TestStat(
								StatType.TotalMatchVictoriesConsecutiveTugOfWar,
								1,
								StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3,
								1
							)
						);
					} else {
						// Display-only counterpart with tracking parts null and StatType.Null.
						return new Challenge(
							ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_9,
							ChallengeImage.BackgroundBigSilver01,
							ChallengeImage.BackgroundSmallSilver06,
							ChallengeImage.ForegroundTugOfWar,
							3800,
							StringId.QuestMultiplayerMatchVictoryUsingModifier,
							new ContentString(StringId.TugOfWar),
							new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							null,
							null,
							ChallengeBucketId.TugOfWarBucket,
							1109,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
				}
				// Any ID not listed above returns null rather than throwing, whatever isCompleted
				// is, so a caller has to check the result for null before using it.
				default:
					return null;
			}
		}
	}
}
