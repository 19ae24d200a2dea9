/*
 * Maps each of 26 Tug of War challenge ids to a newly built Challenge, with two possible builds
 * chosen by whether the caller reports the challenge as completed. In every case both builds get
 * the same id, images, integer, description string id, content strings, bucket and trailing
 * number. Only the incomplete build passes the statsHTugOfWarMatchVictories set, an enhancer, a
 * tracked StatType, a starting value from StartingValueFromStat and a test from TestStat or
 * TestStatAndResetStartingValueWhenQueried. The completed build passes null or StatType.Null in
 * those places. An id with no case here gives null.
 */
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Builds a new Challenge on each call, so two calls for the same id never return the same
		/// instance. isCompleted only chooses which of the two argument lists is used and never
		/// changes which case matches. The method is private, so only code inside the partial
		/// ChallengeFactory class can call it.
		/// </summary>
		private static Challenge GetTugOfWar1640To1665Challenge (ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Every case section ends in an if/else whose branches both return. No case falls into
			// the next one, and none reaches the return null below. A new case needs the same
			// shape, because C# rejects a case section whose end can be reached.
			switch (challengeId)
			{
				// This is the first of three timer cases (_2, _3 and _4). Its content strings are
				// the mode, a number as text and a modifier, and none of them names an opponent.
				// That matches the tracked stat, TotalMatchVictoriesConsecutiveTugOfWar, which is
				// not tied to an opponent type.
				case ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_2:
					// The tracking build sits in the if branch. Because the StartingValueFromStat
					// and TestStat calls and the new ChallengeGameplayEnhancer are arguments in
					// that branch, they run only when isCompleted is false.
					if (!isCompleted)
					{
						// The enhancer is a CountdownTimer for ModeType.TugOfWar, and its last
						// argument, 30, equals the "30" content string, so change both together.
						// TestStat gets StatType and count pairs:
						// (TotalMatchVictoriesConsecutiveTugOfWar, 1) and
						// (ConsecutiveMatchPlaysUsingRepeatedColorLock, 1). StartingValueFromStat
						// reads the same stat that the first pair names.
						return new Challenge (ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar, 5075, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString (StringId.TugOfWar), new ContentString ("30"), new ContentString (StringId.ConfigurationModifierRepeatedColorLock), null, null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, new ChallengeGameplayEnhancer (ChallengeGameplayEnhancerType.CountdownTimer, ModeType.TugOfWar, -1, true, 16, 0, 0, false, PlayerType.None, false, 0, 30), StatType.TotalMatchVictoriesConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat (StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
					}
					else
					{
						// The completed build keeps every argument up to and including 409, then
						// passes null, null, StatType.Null, null, null. So none of the helpers
						// runs for a finished challenge. In this file the number after the bucket
						// follows the modifier: RepeatedColorLock 409, TogglingBlockers 209,
						// Wildcards 309, Sprouts 509, StaggeredBlockLock 609, RowShift 709,
						// DoubleShot 809, ColumnFlip 909, SecondShotPassThrough 1009,
						// NoRepeatedColumns3 1109.
						return new Challenge (ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar, 5075, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString (StringId.TugOfWar), new ContentString ("30"), new ContentString (StringId.ConfigurationModifierRepeatedColorLock), null, null, ChallengeBucketId.TugOfWarBucket, 409, null, null, StatType.Null, null, null);
					}
				// Two hard bots with SecondShotPassThrough. The text "2" and RobotHardPlural go
				// with a first count of 2 on
				// TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_101:
					if (!isCompleted)
					{
						// With a first count of 2, the TestStatAndResetStartingValueWhenQueried
						// variant is used. Checked case by case in this file, plain TestStat
						// appears only with a first count of 1 and the reset variant only with 2
						// or 3. noEnhancer fills the enhancer slot, as in every case except the
						// three timer cases.
						return new Challenge (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_101, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundTugOfWar, 5075, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString (StringId.TugOfWar), new ContentString ("2"), new ContentString (StringId.RobotHardPlural), new ContentString (StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
					}
					else
					{
						// Gold03 is this case's own small background. No two cases here share a
						// small background, while the big background is Platinum01 everywhere
						// except the last case.
						return new Challenge (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_101, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundTugOfWar, 5075, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString (StringId.TugOfWar), new ContentString ("2"), new ContentString (StringId.RobotHardPlural), new ContentString (StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, null, null, StatType.Null, null, null);
					}
				// This case uses the Singular handicapping description but still has "2" and
				// PlayerHumanPlural, with null in the fifth content slot. Each Singular case in
				// this file (_64, _72, _81) pairs with
				// ConsecutiveMatchPlaysUsingHandicapLevel1or2or3.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_64:
					if (!isCompleted)
					{
						// Three pairs go to the reset variant:
						// (TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2),
						// (ConsecutiveMatchPlaysUsingColumnFlip, 1) and
						// (ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1). ColumnFlip, and
						// with it 909, appears in no other case.
						return new Challenge (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_64, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 5075, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString (StringId.TugOfWar), new ContentString ("2"), new ContentString (StringId.PlayerHumanPlural), new ContentString (StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
					}
					else
					{
						// Completed build for _64, with the same five content arguments, so the
						// description is built from identical values whether or not the challenge
						// is done.
						return new Challenge (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_64, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 5075, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString (StringId.TugOfWar), new ContentString ("2"), new ContentString (StringId.PlayerHumanPlural), new ContentString (StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, null, null, StatType.Null, null, null);
					}
				// One human opponent: the text "1" goes with StringId.PlayerHuman rather than the
				// plural id. The integer moves to 5100 from the 5075 of the three cases above it.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_72:
					if (!isCompleted)
					{
						// A first count of 1 selects plain TestStat, even though this is a human
						// handicapping case. Its pairs are (any-human victories, 1),
						// (SecondShotPassThrough plays, 1) and (HandicapLevel1or2or3 plays, 1).
						// The 1009 matches the SecondShotPassThrough entry used by _101.
						return new Challenge (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_72, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString (StringId.TugOfWar), new ContentString ("1"), new ContentString (StringId.PlayerHuman), new ContentString (StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
					}
					else
					{
						// In the completed build, SmallGold06, 5100 and 1009 must stay equal to
						// the incomplete build's values when either is edited.
						return new Challenge (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_72, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString (StringId.TugOfWar), new ContentString ("1"), new ContentString (StringId.PlayerHuman), new ContentString (StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, null, null, StatType.Null, null, null);
					}
				// Second timer case: "40" with Sprouts. It tracks the same opponent-free
				// consecutive-victory stat as _2.
				case ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_3:
					if (!isCompleted)
					{
						// The enhancer has the same arguments as in _2 except two. The fifth is 32
						// instead of 16, and the last is 40 instead of 30, matching the "40"
						// content string. TestStat gets (TotalMatchVictoriesConsecutiveTugOfWar,
						// 1) and (ConsecutiveMatchPlaysUsingSprouts, 1), and 509 follows the
						// Sprouts entry.
						return new Challenge (ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_3, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString (StringId.TugOfWar), new ContentString ("40"), new ContentString (StringId.ConfigurationModifierSprouts), null, null, ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, new ChallengeGameplayEnhancer (ChallengeGameplayEnhancerType.CountdownTimer, ModeType.TugOfWar, -1, true, 32, 0, 0, false, PlayerType.None, false, 0, 40), StatType.TotalMatchVictoriesConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat (StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
					}
					else
					{
						// Completed form of the second timer case. No enhancer is built here, so
						// the "40" text remains while the countdown value is dropped.
						return new Challenge (ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_3, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString (StringId.TugOfWar), new ContentString ("40"), new ContentString (StringId.ConfigurationModifierSprouts), null, null, ChallengeBucketId.TugOfWarBucket, 509, null, null, StatType.Null, null, null);
					}
				// Two hard bots with NoRepeatedColumns3. The description id,
				// QuestMultiplayerMatchVictoryOverPlayerUsingModifier, matches _101.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_113:
					if (!isCompleted)
					{
						// Reset variant with
						// (TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 2) and
						// (ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1). 1109 is the number
						// that goes with this modifier.
						return new Challenge (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_113, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString (StringId.TugOfWar), new ContentString ("2"), new ContentString (StringId.RobotHardPlural), new ContentString (StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
					}
					else
					{
						// Completed build for _113, ending with the null and StatType.Null slots.
						return new Challenge (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_113, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString (StringId.TugOfWar), new ContentString ("2"), new ContentString (StringId.RobotHardPlural), new ContentString (StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109, null, null, StatType.Null, null, null);
					}
				// In the Rb cases (_23, _56, _27, _68), the description id ends in RubberBanding
				// and the test adds ConsecutiveMatchPlaysWithRubberBandingEnabled. None of them
				// adds a handicap stat.
				case ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_23:
					if (!isCompleted)
					{
						// Pairs: (any-human victories, 3), (ConsecutiveMatchPlaysUsingRowShift, 1)
						// and (ConsecutiveMatchPlaysWithRubberBandingEnabled, 1). The text "3"
						// repeats the first count, and 709 is the RowShift number.
						return new Challenge (ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_23, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.PlayerHumanPlural), new ContentString (StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					else
					{
						// Completed build for _23, with SmallGold10, 5100 and 709 kept from the
						// tracking build.
						return new Challenge (ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_23, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.PlayerHumanPlural), new ContentString (StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, null, null, StatType.Null, null, null);
					}
				// Singular, one human, with NoRepeatedColumns3. It shares the modifier and 1109
				// with _113 but tracks human victories instead of bot victories.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_81:
					if (!isCompleted)
					{
						// A first count of 1 again selects plain TestStat. The three pairs are
						// any-human victories, NoRepeatedColumns3 plays and HandicapLevel1or2or3
						// plays, each with a count of 1.
						return new Challenge (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_81, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString (StringId.TugOfWar), new ContentString ("1"), new ContentString (StringId.PlayerHuman), new ContentString (StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
					}
					else
					{
						// Completed build for _81, the last case that uses a Gold small
						// background.
						return new Challenge (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_81, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString (StringId.TugOfWar), new ContentString ("1"), new ContentString (StringId.PlayerHuman), new ContentString (StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109, null, null, StatType.Null, null, null);
					}
				// This is the only case with no modifier. Its fourth content argument is the text
				// "2" rather than a modifier string id, its fifth is null, and -1 replaces the
				// modifier-linked number.
				case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_10:
					if (!isCompleted)
					{
						// Only two pairs go to the reset variant:
						// (TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3) and
						// (ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1). In this file, the text
						// "2" beside a handicapping description pairs with Level2or3, and "3"
						// pairs with Level3.
						return new Challenge (ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_10, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotNightmarePlural), new ContentString ("2"), null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					}
					else
					{
						// Completed build for H50_10. It keeps -1 in the slot where other cases
						// carry their modifier number.
						return new Challenge (ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_10, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotNightmarePlural), new ContentString ("2"), null, ChallengeBucketId.TugOfWarBucket, -1, null, null, StatType.Null, null, null);
					}
				// Three nightmare bots with TogglingBlockers and handicapping. The fifth content
				// string, "3", goes with ConsecutiveMatchPlaysUsingHandicapLevel3.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_8:
					if (!isCompleted)
					{
						// The modifier string is ConfigurationModifierTogglingBlockers, while the
						// counted stat is ConsecutiveMatchPlaysUsingFloatingBlockers. That pairing
						// is the same in all three TogglingBlockers cases (_8, H030_10, _5). 209
						// follows this modifier.
						return new Challenge (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_8, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotNightmarePlural), new ContentString (StringId.ConfigurationModifierTogglingBlockers), new ContentString ("3"), ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					else
					{
						// Completed build for _8, which keeps the trailing "3" content string.
						return new Challenge (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_8, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundTugOfWar, 5100, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotNightmarePlural), new ContentString (StringId.ConfigurationModifierTogglingBlockers), new ContentString ("3"), ChallengeBucketId.TugOfWarBucket, 209, null, null, StatType.Null, null, null);
					}
				// Wildcards with three nightmare bots at handicap level 3. The integer becomes
				// 5125 here.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_17:
					if (!isCompleted)
					{
						// Pairs: (nightmare-bot victories, 3),
						// (ConsecutiveMatchPlaysUsingWildcards, 1) and
						// (ConsecutiveMatchPlaysUsingHandicapLevel3, 1). 309 is the Wildcards
						// number.
						return new Challenge (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_17, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundTugOfWar, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotNightmarePlural), new ContentString (StringId.ConfigurationModifierWildcards), new ContentString ("3"), ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					else
					{
						// Completed build for _17, matching the incomplete build through 309.
						return new Challenge (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_17, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundTugOfWar, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotNightmarePlural), new ContentString (StringId.ConfigurationModifierWildcards), new ContentString ("3"), ChallengeBucketId.TugOfWarBucket, 309, null, null, StatType.Null, null, null);
					}
				// Same opponent, count and modifier as _8, but with no handicap. The description
				// drops Handicapping, the fifth content slot is null, and the test has no handicap
				// pair.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_10:
					if (!isCompleted)
					{
						// Two pairs: (nightmare-bot victories, 3) and (FloatingBlockers plays, 1),
						// with 209 as in _8.
						return new Challenge (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_10, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundTugOfWar, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotNightmarePlural), new ContentString (StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
					}
					else
					{
						// Completed build for H030_10, with SmallPlatinum05.
						return new Challenge (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_10, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundTugOfWar, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotNightmarePlural), new ContentString (StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, null, null, StatType.Null, null, null);
					}
				// RepeatedColorLock against three nightmare bots. The trailing "2" pairs with
				// HandicapLevel2or3, so this case accepts more handicap levels than _8 or _17.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_25:
					if (!isCompleted)
					{
						// Pairs: (nightmare-bot victories, 3), (RepeatedColorLock plays, 1) and
						// (HandicapLevel2or3 plays, 1). 409 is the number also used by _2.
						return new Challenge (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_25, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotNightmarePlural), new ContentString (StringId.ConfigurationModifierRepeatedColorLock), new ContentString ("2"), ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					}
					else
					{
						// Completed build for _25, which keeps the "2" in the fifth content slot.
						return new Challenge (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_25, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotNightmarePlural), new ContentString (StringId.ConfigurationModifierRepeatedColorLock), new ContentString ("2"), ChallengeBucketId.TugOfWarBucket, 409, null, null, StatType.Null, null, null);
					}
				// Wildcards against three nightmare bots without a handicap. The integer is 5150
				// here.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_22:
					if (!isCompleted)
					{
						// Two pairs: (nightmare-bot victories, 3) and (Wildcards plays, 1). 309
						// matches _17.
						return new Challenge (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_22, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar, 5150, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotNightmarePlural), new ContentString (StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
					}
					else
					{
						// Completed build for H030_22.
						return new Challenge (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_22, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar, 5150, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotNightmarePlural), new ContentString (StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, null, null, StatType.Null, null, null);
					}
				// Rubber banding against hard bots with StaggeredBlockLock, tracking
				// TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar.
				case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_56:
					if (!isCompleted)
					{
						// Pairs: (hard-bot-or-harder victories, 3), (StaggeredBlockLock plays, 1)
						// and (RubberBandingEnabled plays, 1). 609 is the StaggeredBlockLock
						// number.
						return new Challenge (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_56, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundTugOfWar, 5150, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotHardPlural), new ContentString (StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					else
					{
						// Completed build for H030Rb_56.
						return new Challenge (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_56, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundTugOfWar, 5150, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotHardPlural), new ContentString (StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, null, null, StatType.Null, null, null);
					}
				// DoubleShot appears only in this case. Its integer, 5125, is lower than the 5150
				// of the two cases before it, so these integers are not sorted by position in the
				// switch.
				case ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_27:
					if (!isCompleted)
					{
						// Pairs: (any-human victories, 3), (DoubleShot plays, 1) and
						// (RubberBandingEnabled plays, 1). 809 goes with DoubleShot.
						return new Challenge (ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_27, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundTugOfWar, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.PlayerHumanPlural), new ContentString (StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					else
					{
						// Completed build for H031Rb_27, with 5125 and 809 copied from the
						// tracking build.
						return new Challenge (ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_27, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundTugOfWar, 5125, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.PlayerHumanPlural), new ContentString (StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, null, null, StatType.Null, null, null);
					}
				// Three humans with TogglingBlockers and the plural handicapping description. The
				// trailing "2" means Level2or3 rather than the Level3 used in _8.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_5:
					if (!isCompleted)
					{
						// Pairs: (any-human victories, 3), (FloatingBlockers plays, 1) and
						// (HandicapLevel2or3 plays, 1). The integer is 5175 here.
						return new Challenge (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_5, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.PlayerHumanPlural), new ContentString (StringId.ConfigurationModifierTogglingBlockers), new ContentString ("2"), ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					}
					else
					{
						// Completed build for H531_5.
						return new Challenge (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_5, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.PlayerHumanPlural), new ContentString (StringId.ConfigurationModifierTogglingBlockers), new ContentString ("2"), ChallengeBucketId.TugOfWarBucket, 209, null, null, StatType.Null, null, null);
					}
				// Wildcards against three humans at handicap level 2 or 3. This is the first case
				// with a Rainbow small background.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_14:
					if (!isCompleted)
					{
						// The pairs follow _5 with Wildcards plays in place of FloatingBlockers
						// plays. 309 follows the Wildcards modifier.
						return new Challenge (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_14, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.PlayerHumanPlural), new ContentString (StringId.ConfigurationModifierWildcards), new ContentString ("2"), ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					}
					else
					{
						// Completed build for H531_14.
						return new Challenge (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_14, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.PlayerHumanPlural), new ContentString (StringId.ConfigurationModifierWildcards), new ContentString ("2"), ChallengeBucketId.TugOfWarBucket, 309, null, null, StatType.Null, null, null);
					}
				// Third timer case: "40" with StaggeredBlockLock. Like the other timer cases, it
				// uses plain TestStat with a count of 1.
				case ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_4:
					if (!isCompleted)
					{
						// The enhancer again differs from _2 only in the fifth argument, 64 here,
						// and the last, 40, which matches the text. TestStat gets
						// (TotalMatchVictoriesConsecutiveTugOfWar, 1) and (StaggeredBlockLock
						// plays, 1), with 609 as in H030Rb_56.
						return new Challenge (ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_4, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString (StringId.TugOfWar), new ContentString ("40"), new ContentString (StringId.ConfigurationModifierStaggeredBlockLock), null, null, ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, new ChallengeGameplayEnhancer (ChallengeGameplayEnhancerType.CountdownTimer, ModeType.TugOfWar, -1, true, 64, 0, 0, false, PlayerType.None, false, 0, 40), StatType.TotalMatchVictoriesConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat (StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
					}
					else
					{
						// Completed build for the third timer case. It passes a null enhancer, so
						// no ChallengeGameplayEnhancer object is created.
						return new Challenge (ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_4, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString (StringId.TugOfWar), new ContentString ("40"), new ContentString (StringId.ConfigurationModifierStaggeredBlockLock), null, null, ChallengeBucketId.TugOfWarBucket, 609, null, null, StatType.Null, null, null);
					}
				// Sprouts against three nightmare bots, where the trailing "2" pairs with
				// Level2or3.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_34:
					if (!isCompleted)
					{
						// Pairs: (nightmare-bot victories, 3), (Sprouts plays, 1) and
						// (HandicapLevel2or3 plays, 1). 509 matches the other Sprouts cases.
						return new Challenge (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_34, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotNightmarePlural), new ContentString (StringId.ConfigurationModifierSprouts), new ContentString ("2"), ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					}
					else
					{
						// Completed build for H530_34.
						return new Challenge (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_34, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotNightmarePlural), new ContentString (StringId.ConfigurationModifierSprouts), new ContentString ("2"), ChallengeBucketId.TugOfWarBucket, 509, null, null, StatType.Null, null, null);
					}
				// Two nightmare bots with RepeatedColorLock and no handicap. The text "2" matches
				// a first count of 2.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_33:
					if (!isCompleted)
					{
						// A count of 2 keeps the reset variant. Pairs: (nightmare-bot victories,
						// 2) and (RepeatedColorLock plays, 1).
						return new Challenge (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_33, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString (StringId.TugOfWar), new ContentString ("2"), new ContentString (StringId.RobotNightmarePlural), new ContentString (StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
					}
					else
					{
						// Completed build for H030_33.
						return new Challenge (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_33, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar, 5175, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString (StringId.TugOfWar), new ContentString ("2"), new ContentString (StringId.RobotNightmarePlural), new ContentString (StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, null, null, StatType.Null, null, null);
					}
				// Three humans with SecondShotPassThrough, without rubber banding or a handicap.
				// Only two pairs reach the test. The integer is 5200 here, the highest in this
				// file.
				case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_34:
					if (!isCompleted)
					{
						// Pairs: (any-human victories, 3) and (SecondShotPassThrough plays, 1),
						// with 1009 as in _101 and _72.
						return new Challenge (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_34, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.PlayerHumanPlural), new ContentString (StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
					}
					else
					{
						// Completed build for H031_34.
						return new Challenge (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_34, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.PlayerHumanPlural), new ContentString (StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, null, null, StatType.Null, null, null);
					}
				// Rubber banding against hard bots with RowShift. It shares RowShift, 709 and the
				// RubberBanding description with H031Rb_23, but counts bot victories.
				case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_68:
					if (!isCompleted)
					{
						// Pairs: (hard-bot-or-harder victories, 3), (RowShift plays, 1) and
						// (RubberBandingEnabled plays, 1).
						return new Challenge (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_68, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotHardPlural), new ContentString (StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
					}
					else
					{
						// Completed build for H030Rb_68.
						return new Challenge (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_68, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotHardPlural), new ContentString (StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, null, null, StatType.Null, null, null);
					}
				// Two nightmare bots with Sprouts and no handicap.
				case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_45:
					if (!isCompleted)
					{
						// Pairs: (nightmare-bot victories, 2) and (Sprouts plays, 1), and 509 for
						// Sprouts.
						return new Challenge (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_45, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString (StringId.TugOfWar), new ContentString ("2"), new ContentString (StringId.RobotNightmarePlural), new ContentString (StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
					}
					else
					{
						// Completed build for H030_45.
						return new Challenge (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_45, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString (StringId.TugOfWar), new ContentString ("2"), new ContentString (StringId.RobotNightmarePlural), new ContentString (StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, null, null, StatType.Null, null, null);
					}
				// A handicapping case against hard bots rather than nightmare bots.
				// RobotHardPlural still pairs with the HardBotOrHarder stat, and the trailing "3"
				// pairs with Level3.
				case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_42:
					if (!isCompleted)
					{
						// Pairs: (hard-bot-or-harder victories, 3), (StaggeredBlockLock plays, 1)
						// and (HandicapLevel3 plays, 1). 609 follows StaggeredBlockLock.
						return new Challenge (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_42, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotHardPlural), new ContentString (StringId.ConfigurationModifierStaggeredBlockLock), new ContentString ("3"), ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
					}
					else
					{
						// Completed build for H530_42.
						return new Challenge (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_42, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("3"), new ContentString (StringId.RobotHardPlural), new ContentString (StringId.ConfigurationModifierStaggeredBlockLock), new ContentString ("3"), ChallengeBucketId.TugOfWarBucket, 609, null, null, StatType.Null, null, null);
					}
				// This is the only case with BackgroundBigPlatinum02 and a Copper small
				// background. Two humans at handicap level 2 or 3 with RepeatedColorLock.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_22:
					if (!isCompleted)
					{
						// A first count of 2 with the reset variant. Pairs: (any-human victories,
						// 2), (RepeatedColorLock plays, 1) and (HandicapLevel2or3 plays, 1).
						return new Challenge (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_22, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("2"), new ContentString (StringId.PlayerHumanPlural), new ContentString (StringId.ConfigurationModifierRepeatedColorLock), new ContentString ("2"), ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried (StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
					}
					else
					{
						// Completed build for H531_22. Both builds must keep
						// BackgroundBigPlatinum02.
						return new Challenge (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_22, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString (StringId.TugOfWar), new ContentString ("2"), new ContentString (StringId.PlayerHumanPlural), new ContentString (StringId.ConfigurationModifierRepeatedColorLock), new ContentString ("2"), ChallengeBucketId.TugOfWarBucket, 409, null, null, StatType.Null, null, null);
					}
			}
			// Reached only by an id with no case above, whatever the value of isCompleted. The
			// method returns null rather than throwing, so callers need to check for null before
			// using the result.
			return null;
		}
	}
}
