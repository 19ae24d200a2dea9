/*
 * Builds the Challenge for each listed Puzzle Race victory challenge id and returns null for any
 * id the switch does not list. Each case constructs one of two Challenge objects depending on
 * isCompleted. The incomplete one carries the factory's stat tracker and enhancer members, a
 * tracked StatType, a starting value read from that stat, and a completion test. The completed one
 * repeats the same id, images, numbers, text, content strings and bucket, but passes null or
 * StatType.Null for all five tracking arguments. A new Challenge is built on every call. In every
 * incomplete challenge the same StatType is passed as the tracked stat, to StartingValueFromStat,
 * and as the first argument of the test helper.
 */
using Bellalin.Common.Models;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges {
	public static partial class ChallengeFactory {
		/// <summary>
		/// Takes a challenge id and whether the player has finished it, and returns a freshly built
		/// Challenge or null. The result depends only on these two arguments and the factory's own
		/// members, so the same inputs give equal challenges on every call. Any caller must treat
		/// null as meaning this id is not handled here, not as an error.
		/// </summary>
		private static Challenge GetPuzzleRace1040To1065Challenge(
			ChallengeAndMedalId challengeId,
			bool isCompleted) {

			// Every case block ends in an if/else where both arms return, so control never reaches
			// the closing brace of a case; C# rejects falling into the next case, and a new case
			// must keep this shape to compile. Ids not matched skip the switch entirely and reach
			// the final return null.
			switch (challengeId) {
				// The constructor arguments keep one order throughout this method. It is id; big
				// background, small background and foreground images; an int; the text StringId;
				// five ContentString slots; the bucket; a second int; then stat trackers,
				// enhancer, tracked StatType, starting value and test. Here the second content
				// slot "9" lines up with the 9 in
				// ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, so change the two together.
				case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_21: {
					// Only an unfinished challenge needs progress tracking, so only this arm
					// supplies the five tracking arguments; the else arm below supplies the same
					// presentation with tracking switched off.
					if (!isCompleted) {
						// The test receives (TotalMatchVictoriesConsecutivePuzzleRace, 1),
						// (ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1) and
						// (ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1). It then receives a
						// final StatType.PuzzleRaceResetsInSession with no count after it. Every
						// id in this method whose name contains NoResets ends its test arguments
						// with that resets stat, and no other id does.
						return new Challenge(
							ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_21,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallRainbow08,
							ChallengeImage.ForegroundPuzzleRace,
							4725,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular,
							new ContentString(StringId.PuzzleRace),
							new ContentString("9"),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							909,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession)
							);
					} else {
						// The first thirteen arguments must match the incomplete arm above
						// exactly, or the challenge would show different images, text or numbers
						// once completed. The last five are null, null, StatType.Null, null, null,
						// which is the pattern every completed arm in this method uses.
						return new Challenge(
							ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_21,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallRainbow08,
							ChallengeImage.ForegroundPuzzleRace,
							4725,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular,
							new ContentString(StringId.PuzzleRace),
							new ContentString("9"),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							909,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// This case and G01Rb_2 are the only two here that track
				// TotalMatchVictoriesOverAnyHumanPuzzleRace, whose name lacks Consecutive. They
				// are also the only two that pass -1 as the second int argument. The third content
				// slot, PlayerHumanPlural, follows the "2" shown in the second slot.
				case ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_1: {
					// Same branch rule as every case: false selects the tracking arm, true selects
					// the untracked arm further down.
					if (!isCompleted) {
						// Here the test helper is TestStatAndResetStartingValueWhenQueried with a
						// count of 2, matching the displayed "2". In this method a leading count
						// of 1 is always paired with TestStat, and every
						// TestStatAndResetStartingValueWhenQueried call has a leading count of 2
						// or 3. Keep the displayed number, the count and the helper choice in
						// step.
						return new Challenge(
							ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_1,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallRainbow09,
							ChallengeImage.ForegroundPuzzleRace,
							4750,
							StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("2"),
							new ContentString(StringId.PlayerHumanPlural),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							-1,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 2, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession)
							);
					} else {
						// Untracked copy of G31Rb_1; the id, images, 4750, text id, three content
						// strings, bucket and -1 are repeated unchanged from the tracking arm.
						return new Challenge(
							ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_1,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallRainbow09,
							ChallengeImage.ForegroundPuzzleRace,
							4750,
							StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("2"),
							new ContentString(StringId.PlayerHumanPlural),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							-1,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// The "2" here sits in the third content slot, after the StaggeredBlockLock
				// modifier name, and corresponds to the HandicapLevel2or3 stat rather than to a
				// win count. The win count passed to TestStat is still 1, so a single victory
				// under both conditions is what the test is given.
				case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_16: {
					if (!isCompleted) {
						// The test gets three stat and count pairs plus the trailing resets stat.
						// The second int argument is 609, and the small background continues the
						// Rainbow sequence at 10 after Rainbow08 and Rainbow09 in the two cases
						// above.
						return new Challenge(
							ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_16,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallRainbow10,
							ChallengeImage.ForegroundPuzzleRace,
							4750,
							StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
							new ContentString("2"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							609,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession)
							);
					} else {
						// Tracking arguments are dropped, while the modifier name and the "2" stay
						// in the content slots so the completed challenge text still names them.
						return new Challenge(
							ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_16,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallRainbow10,
							ChallengeImage.ForegroundPuzzleRace,
							4750,
							StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
							new ContentString("2"),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							609,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// This case tracks the same non-consecutive human-victory stat as G31Rb_1, but
				// passes a count of 3 and has no trailing PuzzleRaceResetsInSession. Its id and
				// text id both lack NoResets. Every id containing Rb in this method includes
				// ConsecutiveMatchPlaysWithRubberBandingEnabled with count 1 in its test.
				case ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_2: {
					if (!isCompleted) {
						// Worked example of the arguments: the shown count "3" equals the 3 passed
						// to TestStatAndResetStartingValueWhenQueried, and the rubber-banding stat
						// follows with 1. The list ends on a count, not on a lone StatType as in
						// the NoResets cases.
						return new Challenge(
							ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_2,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallRainbow11,
							ChallengeImage.ForegroundPuzzleRace,
							4725,
							StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							-1,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
							);
					} else {
						// Completed arm, identical to the tracking arm above through the -1 and
						// then null for every tracking argument.
						return new Challenge(
							ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_2,
							ChallengeImage.BackgroundBigSilver02,
							ChallengeImage.BackgroundSmallRainbow11,
							ChallengeImage.ForegroundPuzzleRace,
							4725,
							StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							-1,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// Compared with G63_16, this case uses ColumnFlip, the Singular text id,
				// HandicapLevel1or2or3 instead of HandicapLevel2or3, and no number in the content
				// slots. The background pair switches here to BackgroundBigGold01 with the Copper
				// small backgrounds. Every later case in this method keeps BackgroundBigGold01.
				case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_24: {
					if (!isCompleted) {
						// Tests one consecutive victory with ColumnFlip and a handicap level of 1,
						// 2 or 3. It ends with the resets stat because the id carries NoResets;
						// 909 and 4775 are passed through unchanged in both arms.
						return new Challenge(
							ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_24,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper01,
							ChallengeImage.ForegroundPuzzleRace,
							4775,
							StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierColumnFlip),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							909,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession)
							);
					} else {
						// Untracked arm; ColumnFlip remains in the second content slot so the
						// completed text still names the modifier.
						return new Challenge(
							ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_24,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper01,
							ChallengeImage.ForegroundPuzzleRace,
							4775,
							StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierColumnFlip),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							909,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// Two numbers are shown: "1" in the second slot and "7" in the fourth, with
				// RobotHard between them. The 1 matches the TestStat count for the tracked
				// HardBotOrHarder victories, and the 7 matches
				// ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers. Editing either shown number
				// means editing the matching stat or count below.
				case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_15: {
					if (!isCompleted) {
						// The tracked stat is
						// TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, and the
						// same value feeds StartingValueFromStat and the first TestStat pair.
						// Using a different stat in one of the three places would measure progress
						// from one counter while testing another.
						return new Challenge(
							ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_15,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper02,
							ChallengeImage.ForegroundPuzzleRace,
							4775,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.RobotHard),
							new ContentString("7"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							709,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1)
							);
					} else {
						// Completed arm for the Hard bot random-modifier challenge; all four
						// content strings are kept, and 709 is repeated as in the tracking arm.
						return new Challenge(
							ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_15,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper02,
							ChallengeImage.ForegroundPuzzleRace,
							4775,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.RobotHard),
							new ContentString("7"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							709,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// This case uses a single named modifier, RepeatedColorLock, and no opponent, so
				// only the first two content slots are filled. The test checks one consecutive
				// victory and one RepeatedColorLock play, then ends with the resets stat because
				// the id carries NoResets.
				case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_6: {
					if (!isCompleted) {
						// The text id QuestMultiplayerMatchVictoryUsingModifierNoResets has no
						// Singular or Plural suffix, unlike the handicapping NoResets text ids
						// used elsewhere in this method. The int arguments are 4775 and 409.
						return new Challenge(
							ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_6,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper03,
							ChallengeImage.ForegroundPuzzleRace,
							4775,
							StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							409,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.PuzzleRaceResetsInSession)
							);
					} else {
						// Untracked arm; it is the same as above up to 409, then null, null,
						// StatType.Null, null, null.
						return new Challenge(
							ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_6,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper03,
							ChallengeImage.ForegroundPuzzleRace,
							4775,
							StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							409,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// This case has the same shape as G030Rm_15, but the opponent is RobotNightmare
				// and the modifier count is "2", matching
				// ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers. The tracked stat changes to
				// the Nightmare-bot consecutive counter, so progress here is independent of the
				// Hard-bot counter used in G030Rm_15.
				case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_20: {
					if (!isCompleted) {
						// Worked mapping: shown "1" goes to the TestStat count 1 on the Nightmare
						// stat, and shown "2" goes to the 2OrMore modifier stat. The second int
						// argument is 209.
						return new Challenge(
							ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_20,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper04,
							ChallengeImage.ForegroundPuzzleRace,
							4775,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.RobotNightmare),
							new ContentString("2"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							209,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1)
							);
					} else {
						// Completed arm; RobotNightmare and both numbers remain visible, and
						// tracking is null.
						return new Challenge(
							ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_20,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper04,
							ChallengeImage.ForegroundPuzzleRace,
							4775,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.RobotNightmare),
							new ContentString("2"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							209,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// There is no opponent content here, so the random-modifier count "3" sits in the
				// second content slot instead of the fourth. It matches
				// ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, and the test ends with the
				// resets stat because the id carries NoResets.
				case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_2: {
					if (!isCompleted) {
						// One consecutive victory is tested together with three or more random
						// modifiers and the trailing resets stat; 4775 and 309 are passed
						// unchanged in both arms.
						return new Challenge(
							ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_2,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper05,
							ChallengeImage.ForegroundPuzzleRace,
							4775,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							309,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1, StatType.PuzzleRaceResetsInSession)
							);
					} else {
						// Untracked copy; the "3" stays in the second content slot so the
						// completed text still shows the modifier count.
						return new Challenge(
							ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_2,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper05,
							ChallengeImage.ForegroundPuzzleRace,
							4775,
							StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							309,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// Three conditions are combined: a count of 3 on the consecutive any-human stat,
				// Wildcards, and rubber banding. Because the count exceeds 1, the reset-on-query
				// helper is used. Its argument list ends on a count, since the id has no NoResets.
				case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_11: {
					if (!isCompleted) {
						// The fourth content slot holds the Wildcards modifier name and the third
						// holds PlayerHumanPlural, which follows the "3". The text id ends in
						// RubberBanding, like every Rb case in this method.
						return new Challenge(
							ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_11,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper06,
							ChallengeImage.ForegroundPuzzleRace,
							4800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString(StringId.ConfigurationModifierWildcards),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							309,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
							);
					} else {
						// Completed arm; Wildcards and rubber-banding text stay, and the five
						// tracking arguments are dropped.
						return new Challenge(
							ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_11,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper06,
							ChallengeImage.ForegroundPuzzleRace,
							4800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString(StringId.ConfigurationModifierWildcards),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							309,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// The id and text id both lack NoResets, so the TestStat list stops after the
				// handicap pair without the resets stat. DoubleShot is the named modifier, and the
				// handicap stat accepts level 1, 2 or 3.
				case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_21: {
					if (!isCompleted) {
						// The second int argument here is 809, and the small background is
						// Copper07. Both values are copied verbatim into the completed arm.
						return new Challenge(
							ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_21,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper07,
							ChallengeImage.ForegroundPuzzleRace,
							4800,
							StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierDoubleShot),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							809,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
							);
					} else {
						// Untracked arm for the DoubleShot handicapping challenge; it is identical
						// through 809.
						return new Challenge(
							ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_21,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper07,
							ChallengeImage.ForegroundPuzzleRace,
							4800,
							StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierDoubleShot),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							809,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// PlayerHuman is singular here because the shown win count is "1"; "10" in the
				// fourth slot matches ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers. With a
				// count of 1, TestStat is used rather than the reset-on-query helper.
				case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_32: {
					if (!isCompleted) {
						// The tracked stat is the consecutive any-human counter, shared with
						// G031Rb_11, G031Rb_15 and later human cases. Each challenge reads its own
						// starting value from it through StartingValueFromStat.
						return new Challenge(
							ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_32,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper08,
							ChallengeImage.ForegroundPuzzleRace,
							4800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.PlayerHuman),
							new ContentString("10"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1009,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1)
							);
					} else {
						// Completed arm; the "1", PlayerHuman and "10" content strings are kept,
						// and 1009 is repeated.
						return new Challenge(
							ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_32,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper08,
							ChallengeImage.ForegroundPuzzleRace,
							4800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.PlayerHuman),
							new ContentString("10"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1009,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// The arguments match G031Rb_11 except for the small image, RepeatedColorLock in
				// place of Wildcards in both the content slot and the test, and 409 in place of
				// 309. The rubber-banding pair and the count of 3 are unchanged.
				case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_15: {
					if (!isCompleted) {
						// This is the same combined test as G031Rb_11 with the modifier stat
						// swapped. When adding a sibling case, replace the modifier in both the
						// fourth content slot and the second test pair.
						return new Challenge(
							ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_15,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper09,
							ChallengeImage.ForegroundPuzzleRace,
							4800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							409,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
							);
					} else {
						// Untracked arm; it is the same through 409, then the standard null
						// tracking tail.
						return new Challenge(
							ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_15,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper09,
							ChallengeImage.ForegroundPuzzleRace,
							4800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							409,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// Here SecondShotPassThrough is combined with a handicap of level 1, 2 or 3, and
				// the test ends with the resets stat because the id carries NoResets. The small
				// background jumps from Copper09 to Copper11.
				case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_27: {
					if (!isCompleted) {
						// One consecutive victory is tested, along with one SecondShotPassThrough
						// play, one handicapped play and the trailing resets stat. The int
						// arguments are 4800 and 1009.
						return new Challenge(
							ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_27,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper11,
							ChallengeImage.ForegroundPuzzleRace,
							4800,
							StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1009,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession)
							);
					} else {
						// Completed arm; SecondShotPassThrough remains in the second content slot.
						return new Challenge(
							ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_27,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallCopper11,
							ChallengeImage.ForegroundPuzzleRace,
							4800,
							StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular,
							new ContentString(StringId.PuzzleRace),
							new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
							null,
							null,
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1009,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// Medium bots are shown in the plural after "2", and ColumnFlip is the modifier.
				// The test uses the MediumBotOrHarder consecutive stat with count 2, so the
				// reset-on-query helper is chosen, as for every count above 1 here. The small
				// background switches to Silver from this case on.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_97: {
					if (!isCompleted) {
						// Worked mapping: shown "2" goes to count 2 on
						// TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, and
						// ColumnFlip goes to ConsecutiveMatchPlaysUsingColumnFlip with 1.
						return new Challenge(
							ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_97,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver01,
							ChallengeImage.ForegroundPuzzleRace,
							4800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("2"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierColumnFlip),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							909,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1)
							);
					} else {
						// Untracked arm; it is identical through 909.
						return new Challenge(
							ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_97,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver01,
							ChallengeImage.ForegroundPuzzleRace,
							4800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("2"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierColumnFlip),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							909,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// "11" in the fourth slot pairs with ConsecutiveMatchPlaysUsing11RandomModifiers.
				// Unlike the other random-modifier stats in this method, its name has no OrMore,
				// so the number shown and the stat name agree exactly. The int arguments are 4800
				// and 1109.
				case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_36: {
					if (!isCompleted) {
						// The count is 1, against a single human, so TestStat is used.
						return new Challenge(
							ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_36,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver02,
							ChallengeImage.ForegroundPuzzleRace,
							4800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.PlayerHuman),
							new ContentString("11"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1109,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1)
							);
					} else {
						// Completed arm; "1", PlayerHuman and "11" remain.
						return new Challenge(
							ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_36,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver02,
							ChallengeImage.ForegroundPuzzleRace,
							4800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.PlayerHuman),
							new ContentString("11"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1109,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// This case matches G030_97 except for SecondShotPassThrough, Silver03, 4825 and
				// 1009. The count is still 2 on the MediumBotOrHarder stat, handled by the
				// reset-on-query helper.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_109: {
					if (!isCompleted) {
						// The fourth content slot and the second test pair both name
						// SecondShotPassThrough; keep them matched if the modifier is changed.
						return new Challenge(
							ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_109,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver03,
							ChallengeImage.ForegroundPuzzleRace,
							4825,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("2"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1009,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1)
							);
					} else {
						// Untracked arm; the same arguments through 1009.
						return new Challenge(
							ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_109,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver03,
							ChallengeImage.ForegroundPuzzleRace,
							4825,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("2"),
							new ContentString(StringId.RobotMediumPlural),
							new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1009,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// This case has a single Medium bot and a count of 1, so TestStat is used even
				// though the tracked stat is the same MediumBotOrHarder counter as in G030_97 and
				// G030_109. The modifier is NoRepeatedColumns3 in both the content slot and the
				// test.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_120: {
					if (!isCompleted) {
						// Passes 4825 and 1109 as the two int arguments.
						return new Challenge(
							ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_120,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver04,
							ChallengeImage.ForegroundPuzzleRace,
							4825,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.RobotMedium),
							new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1109,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1)
							);
					} else {
						// Completed arm; RobotMedium and NoRepeatedColumns3 stay visible.
						return new Challenge(
							ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_120,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver04,
							ChallengeImage.ForegroundPuzzleRace,
							4825,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.RobotMedium),
							new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							1109,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// This case has the same shape as G030Rm_20, with "3" in place of "2" and the
				// 3OrMore modifier stat. The tracked stat is still the Nightmare-bot consecutive
				// counter, with count 1.
				case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_21: {
					if (!isCompleted) {
						// Worked mapping: "1" goes to count 1 on the Nightmare stat, and "3" goes
						// to ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers with 1. The second
						// int argument is 309.
						return new Challenge(
							ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_21,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver05,
							ChallengeImage.ForegroundPuzzleRace,
							4825,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.RobotNightmare),
							new ContentString("3"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							309,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1)
							);
					} else {
						// Untracked arm; it is identical through 309.
						return new Challenge(
							ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_21,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver05,
							ChallengeImage.ForegroundPuzzleRace,
							4825,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.RobotNightmare),
							new ContentString("3"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							309,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// Three Hard bots with ShotBlockers give a count of 3 on the HardBotOrHarder
				// consecutive stat. The reset-on-query helper is used because the count exceeds 1.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_7: {
					if (!isCompleted) {
						// The shown "3", RobotHardPlural and the ShotBlockers modifier occupy
						// content slots two to four; 4850 and 129 are the int arguments.
						return new Challenge(
							ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_7,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver06,
							ChallengeImage.ForegroundPuzzleRace,
							4850,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.RobotHardPlural),
							new ContentString(StringId.ConfigurationModifierShotBlockers),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							129,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1)
							);
					} else {
						// Completed arm; the same arguments through 129.
						return new Challenge(
							ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_7,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver06,
							ChallengeImage.ForegroundPuzzleRace,
							4850,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.RobotHardPlural),
							new ContentString(StringId.ConfigurationModifierShotBlockers),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							129,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// This case is another three-Hard-bot challenge with a count of 3 and the
				// reset-on-query helper. The content slot names
				// ConfigurationModifierTogglingBlockers, and the test passes
				// ConsecutiveMatchPlaysUsingFloatingBlockers with 1.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_19: {
					if (!isCompleted) {
						// Uses Silver07 as the small background and 209 as the second int
						// argument.
						return new Challenge(
							ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_19,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver07,
							ChallengeImage.ForegroundPuzzleRace,
							4850,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.RobotHardPlural),
							new ContentString(StringId.ConfigurationModifierTogglingBlockers),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							209,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1)
							);
					} else {
						// Untracked arm; TogglingBlockers is still shown in the fourth content
						// slot.
						return new Challenge(
							ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_19,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver07,
							ChallengeImage.ForegroundPuzzleRace,
							4850,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.RobotHardPlural),
							new ContentString(StringId.ConfigurationModifierTogglingBlockers),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							209,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// This case has one Nightmare bot with Wildcards and a count of 1, so TestStat is
				// used. The same Wildcards modifier appears in G031Rb_11, but there it is tracked
				// against a different stat and count.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_30: {
					if (!isCompleted) {
						// Passes 4850 and 309.
						return new Challenge(
							ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_30,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver08,
							ChallengeImage.ForegroundPuzzleRace,
							4850,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.RobotNightmare),
							new ContentString(StringId.ConfigurationModifierWildcards),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							309,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1)
							);
					} else {
						// Completed arm; RobotNightmare and Wildcards remain.
						return new Challenge(
							ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_30,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver08,
							ChallengeImage.ForegroundPuzzleRace,
							4850,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.RobotNightmare),
							new ContentString(StringId.ConfigurationModifierWildcards),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							309,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// The id has no Rb or Rm marker, and the test has no rubber-banding or
				// random-modifier pair, only the count of 3 on the consecutive any-human stat and
				// RowShift with 1. The count of 3 selects the reset-on-query helper.
				case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_26: {
					if (!isCompleted) {
						// Passes 4850 and 709, with Silver09 as the small background.
						return new Challenge(
							ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_26,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver09,
							ChallengeImage.ForegroundPuzzleRace,
							4850,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString(StringId.ConfigurationModifierRowShift),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							709,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1)
							);
					} else {
						// Untracked arm; PlayerHumanPlural and RowShift are still shown.
						return new Challenge(
							ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_26,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver09,
							ChallengeImage.ForegroundPuzzleRace,
							4850,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString(StringId.ConfigurationModifierRowShift),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							709,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// Two numbers appear: "3" before PlayerHumanPlural is the victory count, and "2"
				// in the fourth slot matches ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers.
				// Because the victory count is 3, this random-modifier case uses the
				// reset-on-query helper, unlike the Rm cases with a count of 1.
				case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_2: {
					if (!isCompleted) {
						// Worked mapping: 3 goes to the any-human consecutive stat, and 2 goes to
						// the modifier pair's stat name, which carries a count of 1 in the call.
						return new Challenge(
							ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_2,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver10,
							ChallengeImage.ForegroundPuzzleRace,
							4850,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString("2"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							209,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1)
							);
					} else {
						// Completed arm; both numbers and PlayerHumanPlural remain, and 209 is
						// repeated.
						return new Challenge(
							ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_2,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver10,
							ChallengeImage.ForegroundPuzzleRace,
							4850,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("3"),
							new ContentString(StringId.PlayerHumanPlural),
							new ContentString("2"),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							209,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// This case has one Nightmare bot with RepeatedColorLock and a count of 1, so
				// TestStat is used. The shape is the same as G030_30 with a different modifier,
				// small image, 4875 and 409.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_42: {
					if (!isCompleted) {
						// RepeatedColorLock appears in the fourth content slot and in the second
						// test pair.
						return new Challenge(
							ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_42,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver11,
							ChallengeImage.ForegroundPuzzleRace,
							4875,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.RobotNightmare),
							new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							409,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
							TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1)
							);
					} else {
						// Untracked arm; it is identical through 409.
						return new Challenge(
							ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_42,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallSilver11,
							ChallengeImage.ForegroundPuzzleRace,
							4875,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("1"),
							new ContentString(StringId.RobotNightmare),
							new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							409,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
				// This last case covers two Hard bots with Sprouts: a count of 2 on the
				// HardBotOrHarder consecutive stat, so the reset-on-query helper is used. It is
				// the only case here that uses a Gold small background.
				case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_53: {
					if (!isCompleted) {
						// Passes 4875 and 509, and pairs Sprouts in the content slot with
						// ConsecutiveMatchPlaysUsingSprouts in the test.
						return new Challenge(
							ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_53,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallGold01,
							ChallengeImage.ForegroundPuzzleRace,
							4875,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("2"),
							new ContentString(StringId.RobotHardPlural),
							new ContentString(StringId.ConfigurationModifierSprouts),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							509,
							statsGPuzzleRaceMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
							StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
							TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingSprouts, 1)
							);
					} else {
						// Completed arm; the same arguments through 509, then the standard null
						// tracking tail.
						return new Challenge(
							ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_53,
							ChallengeImage.BackgroundBigGold01,
							ChallengeImage.BackgroundSmallGold01,
							ChallengeImage.ForegroundPuzzleRace,
							4875,
							StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
							new ContentString(StringId.PuzzleRace),
							new ContentString("2"),
							new ContentString(StringId.RobotHardPlural),
							new ContentString(StringId.ConfigurationModifierSprouts),
							null,
							ChallengeBucketId.PuzzleRaceBucket,
							509,
							null,
							null,
							StatType.Null,
							null,
							null
							);
					}
				}
			}
			// Reached only for ids not listed in the switch, because every listed case returns
			// from both of its arms. The null comes back whether isCompleted is true or false.
			return null;
		}
	}
}
