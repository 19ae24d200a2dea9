/*
 * Builds Challenge objects for a fixed set of puzzle race challenge ids, with one switch case per
 * id, inside one part of the static partial ChallengeFactory. Each case returns one of two
 * constructor calls. If the challenge is not completed, the full call appends the
 * statsGPuzzleRaceMatchVictories and noEnhancer members, a tracked StatType, a starting value and
 * a test built with TestStat or TestStatAndResetStartingValueWhenQueried. If it is completed, a
 * shorter call passes only the leading display, bucket and number arguments. Those leading
 * arguments are repeated verbatim in both branches, so any edit to an image, number or string must
 * be made twice. The method writes no fields itself, and any id outside this set yields null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
				/// <summary>
				/// Returns the Challenge for challengeId. When isCompleted is false it picks the
				/// tracking constructor call, and when it is true it picks the shorter call with no
				/// stat arguments. Ids not listed reach default and return null, so callers must
				/// check the result before using it.
				/// </summary>
				private static Challenge GetPuzzleRace866To889Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
				{
						// Every case body is an if/else in which both arms return, which satisfies
						// the C# no-fall-through rule without any break statements.
						switch (challengeId)
						{
								// This is a random-modifier case with no opponent. The quest
								// string is the random-modifier victory text, the first content
								// slot is the mode name, and the second is the string "4". That
								// string lines up with
								// ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers in the test
								// below, so keep the two in step when editing either.
								case ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_2:
										// isCompleted chooses between two constructor overloads.
										// The completed branch is built without any stat, starting
										// value or test.
										if (!isCompleted)
										{
												// The tracked StatType appears three times: as the
												// tracked stat, as the argument to
												// StartingValueFromStat, and as the first stat given
												// to TestStat. Changing it means editing all three
												// places. TestStat takes a stat followed by a
												// number, repeated. Here those pairs are
												// TotalMatchVictoriesConsecutivePuzzleRace with 1
												// and the 4-or-more random-modifier stat with 1.
												return new Challenge(ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace, 2500, StringId.QuestMultiplayerMatchVictoryUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("4"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1));
										}
										else
										{
												// This branch repeats the first thirteen arguments
												// of the branch above verbatim: the id, three
												// images, 2500, the quest string, the five content
												// slots (three null here), the bucket and 409. A
												// change to any of them must be mirrored in both
												// branches.
												return new Challenge(ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace, 2500, StringId.QuestMultiplayerMatchVictoryUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("4"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 409);
										}
								// This is a fixed-modifier case. Instead of a count, the second
								// content slot names ConfigurationModifierDoubleShot. The value
								// after the bucket is 809, where the random-modifier cases around
								// it pass 409 and 509.
								case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_7:
										if (!isCompleted)
										{
												// The tracked stat and starting value match the "4"
												// random-modifier case. Only the second test stat
												// differs, now ConsecutiveMatchPlaysUsingDoubleShot
												// with 1.
												return new Challenge(ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_7, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 2525, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierDoubleShot), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_7, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 2525, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierDoubleShot), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 809);
										}

								// This random-modifier case sits one step above the "4" case. The
								// display count is "5" and the test uses
								// ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, with 2600 and
								// 509 in the shared leading arguments.
								case ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_3:
										if (!isCompleted)
										{
												return new Challenge(ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 2600, StringId.QuestMultiplayerMatchVictoryUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("5"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 2600, StringId.QuestMultiplayerMatchVictoryUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("5"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509);
										}
								// This is the first case with an opponent, so the quest string
								// switches to the OverPlayer form. Four content slots are filled:
								// the mode, the count "1", StringId.RobotMedium, and "2" as the
								// random-modifier count. The tracked stat becomes
								// TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace.
								case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_0:
										if (!isCompleted)
										{
												// The displayed "1" matches the count 1 given for
												// the tracked stat, and the displayed "2" matches
												// ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers.
												// Both pairs must stay in step.
												return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 2600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 2600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, 209);
										}
								// This case uses the plural RobotMediumPlural because the
								// displayed count is "2". That 2 reappears as the count for the
								// tracked stat in the test.
								case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_1:
										if (!isCompleted)
										{
												// This case calls
												// TestStatAndResetStartingValueWhenQueried instead
												// of TestStat. In this method that helper appears in
												// every case whose first count is 2 or 3, while
												// every case with a first count of 1 uses TestStat.
												// The argument layout is the same: the stat, its
												// count, then ShotBlockers with 1.
												return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 2625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierShotBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 129, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 2625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierShotBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 129);
										}
								// This case has the same shape as the "2" random-modifier bot
								// case. It shows "3" and tests
								// ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, with 2650 and
								// 309 in the shared arguments.
								case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_1:
										if (!isCompleted)
										{
												// A single opponent keeps the count at 1, so plain
												// TestStat is used here rather than the
												// reset-on-query helper.
												return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 2650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 2650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, 309);
										}
								// This is the human counterpart of the ShotBlockers bot case.
								// PlayerHumanPlural replaces RobotMediumPlural, and the tracked
								// stat becomes
								// TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace. The count
								// 2, the reset-on-query helper and the value 129 stay the same.
								case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_1:
										if (!isCompleted)
										{
												// The AnyHuman consecutive stat is passed three
												// times, as the tracked stat, to
												// StartingValueFromStat and to the test, just as the
												// bot stat is in the bot cases.
												return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 2675, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierShotBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 129, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 2675, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierShotBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 129);
										}
								// This bot case shows ConfigurationModifierTogglingBlockers in the
								// fourth content slot. Its test pairs the tracked stat at 2 with
								// ConsecutiveMatchPlaysUsingFloatingBlockers at 1.
								case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_13:
										if (!isCompleted)
										{
												return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_13, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 2700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_13, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 2700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 209);
										}
								// This is the human version of the blocker case above, with the
								// same displayed modifier, test stat and value 209. Only the
								// images, 2750, the opponent string and the tracked stat change.
								case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_5:
										if (!isCompleted)
										{
												return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 2750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 2750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 209);
										}
								// This is a single-opponent bot case. Because the count is "1",
								// the singular RobotMedium is shown and TestStat is called with 1,
								// paired with ConsecutiveMatchPlaysUsingWildcards.
								case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_24:
										if (!isCompleted)
										{
												return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_24, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 2775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_24, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 2775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.PuzzleRaceBucket, 309);
										}
								// This human single-opponent case is for
								// ConfigurationModifierSprouts. It shares 2775 with the Wildcards
								// case above but passes 509 rather than 309 after the bucket, so
								// the two values are not tied together.
								case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_16:
										if (!isCompleted)
										{
												return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_16, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 2775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_16, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 2775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.PuzzleRaceBucket, 509);
										}
								// This bot case is for ConfigurationModifierRepeatedColorLock,
								// using 2800 and 409. The test stat carries the same modifier
								// name, ConsecutiveMatchPlaysUsingRepeatedColorLock.
								case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_36:
										if (!isCompleted)
										{
												return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_36, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 2800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_36, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 2800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.PuzzleRaceBucket, 409);
										}
								// This human case is for ConfigurationModifierStaggeredBlockLock,
								// using 2850 and 609. Its test pairs the AnyHuman consecutive stat
								// at 1 with ConsecutiveMatchPlaysUsingStaggeredBlockLock at 1.
								case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_20:
										if (!isCompleted)
										{
												return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_20, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace, 2850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_20, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace, 2850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609);
										}

								// This case pairs a random-modifier count of "2" with one human
								// opponent. It is tracked through
								// TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace and tested
								// with ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers.
								case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_0:
										if (!isCompleted)
										{
												return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace, 2875, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace, 2875, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, 209);
										}
								// This is a no-resets bot case. The fourth content slot is null
								// because no modifier is named, and the value after the bucket is
								// -1 where modifier cases pass a positive number. The tracked stat
								// is the non-Consecutive
								// TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace.
								case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_4:
										if (!isCompleted)
										{
												// The test ends with PuzzleRaceResetsInSession with
												// no number after it, unlike the stat-and-number
												// pairs elsewhere. The count 2 before it matches the
												// displayed "2".
												return new Challenge(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace, 2900, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, 2, StatType.PuzzleRaceResetsInSession));
										}
										else
										{
												// The completed branch still passes -1 in the same
												// position, so the shared leading arguments match
												// the branch above exactly.
												return new Challenge(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace, 2900, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1);
										}

								// This case combines a named modifier, handicapping and no resets.
								// Its quest string fills only two content slots: the mode and
								// ConfigurationModifierShotBlockers.
								case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_0:
										if (!isCompleted)
										{
												// This test has three stat-and-1 pairs (consecutive
												// victories, ShotBlockers and HandicapLevel1or2or3),
												// followed by a lone PuzzleRaceResetsInSession, the
												// same trailing form as the no-resets cases.
												return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 2900, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 129, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 2900, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 129);
										}
								// From here on the big background changes from
								// BackgroundBigCopper01 to BackgroundBigCopper02, and the small
								// backgrounds restart at Copper01. Otherwise this case mirrors the
								// two-modifier human case, with "3" and the 3-or-more stat.
								case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_4:
										if (!isCompleted)
										{
												return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_4, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPuzzleRace, 2950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_4, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPuzzleRace, 2950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, 309);
										}
								// This is the only case here that tracks no stat. It passes
								// StatType.Null and a null starting value instead of calling
								// StartingValueFromStat, yet still tests
								// TotalMatchVictoriesConsecutivePuzzleRace with 1 and
								// ConsecutiveMatchPlaysUsingHandicapLevel3 with 1.
								case ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_2:
										if (!isCompleted)
										{
												// Because the tracked stat is StatType.Null, the
												// stat-in-three-places rule does not hold here. The
												// test's stats are listed only inside TestStat.
												return new Challenge(ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_2, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPuzzleRace, 3000, StringId.QuestMultiplayerMatchVictoryHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.Null, null, TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_2, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPuzzleRace, 3000, StringId.QuestMultiplayerMatchVictoryHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, -1);
										}
								// This no-resets case against one human uses 2975 and tracks the
								// non-Consecutive TotalMatchVictoriesOverAnyHumanPuzzleRace. With
								// a count of 1 it uses TestStat, ending with the lone
								// PuzzleRaceResetsInSession.
								case ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_0:
										if (!isCompleted)
										{
												return new Challenge(ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPuzzleRace, 2975, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace), TestStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 1, StatType.PuzzleRaceResetsInSession));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPuzzleRace, 2975, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.PuzzleRaceBucket, -1);
										}
								// This is a handicapping bot case. It uses a count of "3" with
								// RobotMediumPlural, the singular handicapping quest string, and
								// -1 after the bucket. Its reset-on-query test pairs the tracked
								// stat at 3 with HandicapLevel1or2or3 at 1.
								case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_2:
										if (!isCompleted)
										{
												return new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_2, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPuzzleRace, 3000, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_2, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPuzzleRace, 3000, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1);
										}
								// This is the human version of the handicapping case above. It
								// differs only in images, 3025, PlayerHumanPlural and the AnyHuman
								// consecutive stat.
								case ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_0:
										if (!isCompleted)
										{
												return new Challenge(ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 3025, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 3025, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1);
										}
								// This case has the same shape as the ShotBlockers handicapping
								// no-resets case. It displays
								// ConfigurationModifierTogglingBlockers, tests
								// ConsecutiveMatchPlaysUsingFloatingBlockers, and uses 3075 and
								// 209.
								case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_3:
										if (!isCompleted)
										{
												return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_3, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 3075, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_3, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 3075, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 209);
										}
								// This is a plain bot victory case with no modifier, handicap or
								// reset condition. The test is the reset-on-query helper with only
								// the tracked stat and 3, matching the displayed "3".
								case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_6:
										if (!isCompleted)
										{
												return new Challenge(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 3100, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, 3));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 3100, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1);
										}
								// This human victory case uses the rubber-banding quest string. It
								// tracks the non-Consecutive AnyHuman stat, tests it at 2 to match
								// the displayed "2", and adds
								// ConsecutiveMatchPlaysWithRubberBandingEnabled at 1.
								case ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_1:
										if (!isCompleted)
										{
												return new Challenge(ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_1, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace, 3100, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 2, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
										}
										else
										{
												return new Challenge(ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_1, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace, 3100, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1);
										}
								// Any other ChallengeAndMedalId returns null here rather than
								// throwing, regardless of isCompleted.
								default:
										return null;
						}
				}
	}
}
