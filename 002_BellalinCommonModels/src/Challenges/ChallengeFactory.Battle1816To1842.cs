/*
 * Builds the Challenge object for each battle challenge id in one fixed group, with one switch
 * case per id. For each id it returns either a tracked challenge or, when the caller reports it
 * completed, a copy that only describes it. An incomplete challenge ties a match mode, an opponent
 * class and a target count to a victory stat, to a starting value read from that stat, and to a
 * test built from the same stat. Many tests also add a condition stat: a handicap streak, a
 * rubber-banding streak or session mismatches. Ids with no case here return null, so callers must
 * check the result before using it.
 */
#pragma warning disable 162,219,414
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Challenges
{
	#region STATIC FACTORY

	public static partial class ChallengeFactory
	{


		#region CHALLENGE CONSTRUCTION FUNCTIONS_17a


		/// <summary>
		/// Maps one id to its Challenge. Every case passes the same argument order: id, big
		/// background, small background, foreground image, an integer, the quest text id, up to
		/// five content strings filling that text, the bucket, and a second ChallengeAndMedalId
		/// that is Null in every case. Five tracking arguments follow: the stats collection, the
		/// enhancer, the target stat, the starting value and the test. The integer never decreases
		/// from one case to the next in this method, running from 2000 to 2800, so keep that order
		/// when inserting a case.
		/// </summary>
		private static Challenge GetBattle1816To1842Challenge( ChallengeAndMedalId challengeId, bool isCompleted )
		{

			// Each case returns from both of its branches, so no case can fall through and none
			// needs a break; an id with no case reaches default. In every case the count shown in
			// the text equals the test threshold. For example, "3" and 3 in the first case.
			// Changing one without the other makes the text describe a different rule from the one
			// tested.
			switch ( challengeId ) 
			{


				//17a
				//ChallengeId 110 EliminationMatchVictoryOverBotHandicappingSingular_2
				case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_2:
				{
					// Only this branch carries tracking data; the completed branch keeps the
					// display arguments and blanks the rest. Both branches must repeat the display
					// arguments exactly, or the completed object describes a different challenge
					// from the one that was tracked. The same shape holds in every case below.
					if ( ! isCompleted )
					{

						// Three Elimination wins over medium-or-harder bots. The target stat is
						// the Elimination medium-bot victory total, which agrees with the
						// Elimination stats collection and the RobotMediumPlural text. The test
						// needs 3 on that total and adds
						// ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 with 1. In every singular
						// handicap case here, this Level1or2or3 condition goes with a null fourth
						// content string.
						return new Challenge
						( 
							ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_2,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallGold03,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2000,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
							new ContentString( StringId.Elimination ),
							new ContentString( "3" ),
							new ContentString( StringId.RobotMediumPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIEliminationMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination ),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1 )
						);
					}
					else 
					{
						// Completed form. The stats collection and enhancer are null, the target
						// stat is StatType.Null, and the starting value and test are null. As a
						// result, StartingValueFromStat and the test builder are only ever called
						// on the incomplete path. All display arguments repeat the incomplete
						// branch one for one.
						return new Challenge
						( 
							ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_2,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallGold03,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2000,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
							new ContentString( StringId.Elimination ),
							new ContentString( "3" ),
							new ContentString( StringId.RobotMediumPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 111 FreeplayMatchVictoryOverAnyHumanHandicapping_0
				case ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_0:
				{
					// Freeplay counterpart of the singular handicap rule, asking for one win over
					// a human instead of three over bots. The branch split works as in the first
					// case.
					if ( ! isCompleted )
					{

						// Uses TestStat instead of the reset-when-queried form. In this method
						// TestStat appears only with a threshold of 1; here that is 1 win on the
						// Freeplay any-human total, with the Level1or2or3 handicap streak at 1.
						// The opponent text is the singular PlayerHuman because the count is "1".
						// Counts above one use the plural string ids throughout this method.
						return new Challenge
						( 
							ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_0,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallGold06,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2025,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
							new ContentString( StringId.Freeplay ),
							new ContentString( "1" ),
							new ContentString( StringId.PlayerHuman ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIFreeplayMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
							TestStat( StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1 )
						);
					}
					else 
					{
						// Completed copy of the single-win Freeplay handicap challenge. The quest
						// text, the "1" count and the singular PlayerHuman string must stay equal
						// to the incomplete branch. Every tracking slot is null or StatType.Null.
						return new Challenge
						( 
							ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_0,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallGold06,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2025,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
							new ContentString( StringId.Freeplay ),
							new ContentString( "1" ),
							new ContentString( StringId.PlayerHuman ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 112 EliminationMatchVictoryOverAnyHumanRubberbanding_0
				case ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_0:
				{
					// First rubber-banding case. Its condition stat differs from the handicap
					// cases, but the branch split and the argument order are unchanged.
					if ( ! isCompleted )
					{

						// One Elimination win over any human, with
						// ConsecutiveMatchPlaysWithRubberBandingEnabled at 1, checked through
						// TestStat because the threshold is 1. The RubberBanding quest text takes
						// no handicap level, so the fourth and fifth content strings stay null.
						// The condition uses the same trailing 1 as the handicap cases.
						return new Challenge
						( 
							ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_0,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallGold09,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2100,
							StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
							new ContentString( StringId.Elimination ),
							new ContentString( "1" ),
							new ContentString( StringId.PlayerHuman ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIEliminationMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanElimination,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanElimination ),
							TestStat( StatType.TotalMatchVictoriesOverAnyHumanElimination, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1 )
						);
					}
					else 
					{
						// Completed copy of the one-win Elimination rubber-banding challenge. Only
						// the display arguments survive, including BackgroundSmallGold09 and the
						// RubberBanding text id.
						return new Challenge
						( 
							ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_0,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallGold09,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2100,
							StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
							new ContentString( StringId.Elimination ),
							new ContentString( "1" ),
							new ContentString( StringId.PlayerHuman ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 114 FreeplayMatchVictoryOverAnyHumanHandicapping_1
				case ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_1:
				{
					// Same rule as the single-win Freeplay handicap case, with the count raised to
					// 2.
					if ( ! isCompleted )
					{

						// Same stat and handicap condition as the one-win Freeplay case, but the
						// count is 2. So the opponent text becomes PlayerHumanPlural and the test
						// switches to TestStatAndResetStartingValueWhenQueried with threshold 2.
						// The "2" content string and the 2 argument must change together. The
						// fourth content string stays null because the condition is Level1or2or3.
						return new Challenge
						( 
							ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_1,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallPlatinum02,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2125,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
							new ContentString( StringId.Freeplay ),
							new ContentString( "2" ),
							new ContentString( StringId.PlayerHumanPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIFreeplayMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1 )
						);
					}
					else 
					{
						// Completed copy of the two-win Freeplay handicap challenge. The small
						// background changes to BackgroundSmallPlatinum02 in both branches
						// together.
						return new Challenge
						( 
							ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_1,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallPlatinum02,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2125,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
							new ContentString( StringId.Freeplay ),
							new ContentString( "2" ),
							new ContentString( StringId.PlayerHumanPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 116 FreeplayMatchVictoryOverAnyHuman_1
				case ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_1:
				{
					// Plain victory rule with no condition stat.
					if ( ! isCompleted )
					{

						// Two Freeplay wins over any human. The reset-when-queried test takes only
						// the stat and 2. Every case with the plain
						// QuestMultiplayerMatchVictoryOverPlayer text uses this two-argument test
						// form, either this one or TestStat. The integer 2125 is the same as in
						// the previous case, which the non-decreasing order allows.
						return new Challenge
						( 
							ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_1,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallPlatinum05,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2125,
							StringId.QuestMultiplayerMatchVictoryOverPlayer,
							new ContentString( StringId.Freeplay ),
							new ContentString( "2" ),
							new ContentString( StringId.PlayerHumanPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIFreeplayMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2 )
						);
					}
					else 
					{
						// Completed copy of the plain two-win Freeplay challenge. The plain quest
						// text and PlayerHumanPlural must match the incomplete branch.
						return new Challenge
						( 
							ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_1,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallPlatinum05,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2125,
							StringId.QuestMultiplayerMatchVictoryOverPlayer,
							new ContentString( StringId.Freeplay ),
							new ContentString( "2" ),
							new ContentString( StringId.PlayerHumanPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 119 FreeplayMatchVictoryOverBotNoMismatch_1
				case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_1:
				{
					// First no-mismatch case; the branch split is unchanged.
					if ( ! isCompleted )
					{

						// No-mismatch rule. The third test argument is MismatchesInSession, with
						// no number after it, unlike the handicap and rubber-banding conditions
						// that add 1. The target is two Freeplay wins over easy-or-harder bots,
						// matching RobotEasyPlural and the Freeplay easy-bot total.
						return new Challenge
						( 
							ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_1,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallPlatinum09,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2175,
							StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
							new ContentString( StringId.Freeplay ),
							new ContentString( "2" ),
							new ContentString( StringId.RobotEasyPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIFreeplayMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 2, StatType.MismatchesInSession )
						);
					}
					else 
					{
						// Completed copy of the two-win Freeplay no-mismatch challenge. It keeps
						// the NoMismatches text id and BackgroundSmallPlatinum09 and drops the
						// MismatchesInSession condition along with the rest of the test.
						return new Challenge
						( 
							ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_1,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallPlatinum09,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2175,
							StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
							new ContentString( StringId.Freeplay ),
							new ContentString( "2" ),
							new ContentString( StringId.RobotEasyPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 120 EliminationMatchVictoryOverBot_4
				case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_4:
				{
					// Plain Elimination rule against medium-or-harder bots.
					if ( ! isCompleted )
					{

						// Two Elimination wins over medium-or-harder bots, with no condition stat.
						// The target stat, the starting value and the test all name the same
						// Elimination medium-bot total. All three must be changed together, or
						// progress would be read from one stat and tested on another.
						return new Challenge
						( 
							ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_4,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow01,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2225,
							StringId.QuestMultiplayerMatchVictoryOverPlayer,
							new ContentString( StringId.Elimination ),
							new ContentString( "2" ),
							new ContentString( StringId.RobotMediumPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIEliminationMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 2 )
						);
					}
					else 
					{
						// Completed copy of the two-win Elimination bot challenge.
						// BackgroundSmallRainbow01 is reused later by the Elimination no-mismatch
						// case that asks for one medium bot, under a different big background.
						return new Challenge
						( 
							ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_4,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow01,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2225,
							StringId.QuestMultiplayerMatchVictoryOverPlayer,
							new ContentString( StringId.Elimination ),
							new ContentString( "2" ),
							new ContentString( StringId.RobotMediumPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 121 EliminationMatchVictoryOverAnyHuman_1
				case ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_1:
				{
					// Plain Elimination rule against humans.
					if ( ! isCompleted )
					{

						// Two Elimination wins over any human, with no condition. It uses the
						// reset-when-queried test with threshold 2, which agrees with the "2"
						// content string and PlayerHumanPlural.
						return new Challenge
						( 
							ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_1,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow05,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2250,
							StringId.QuestMultiplayerMatchVictoryOverPlayer,
							new ContentString( StringId.Elimination ),
							new ContentString( "2" ),
							new ContentString( StringId.PlayerHumanPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIEliminationMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanElimination,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanElimination ),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverAnyHumanElimination, 2 )
						);
					}
					else 
					{
						// Completed copy of the two-win Elimination human challenge. Its display
						// arguments are identical to the incomplete branch, with all tracking
						// slots blank.
						return new Challenge
						( 
							ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_1,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow05,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2250,
							StringId.QuestMultiplayerMatchVictoryOverPlayer,
							new ContentString( StringId.Elimination ),
							new ContentString( "2" ),
							new ContentString( StringId.PlayerHumanPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 126 FreeplayMatchVictoryOverBot
				case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_4:
				{
					// Plain Freeplay rule against medium-or-harder bots.
					if ( ! isCompleted )
					{

						// Two Freeplay wins over medium-or-harder bots. The Freeplay stats
						// collection, the Freeplay content string and the Freeplay medium-bot
						// total agree, as the mode does in every case here.
						return new Challenge
						( 
							ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_4,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow08,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2300,
							StringId.QuestMultiplayerMatchVictoryOverPlayer,
							new ContentString( StringId.Freeplay ),
							new ContentString( "2" ),
							new ContentString( StringId.RobotMediumPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIFreeplayMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 2 )
						);
					}
					else 
					{
						// Completed copy of the two-win Freeplay medium-bot challenge, with
						// integer 2300 and BackgroundSmallRainbow08 unchanged.
						return new Challenge
						( 
							ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_4,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow08,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2300,
							StringId.QuestMultiplayerMatchVictoryOverPlayer,
							new ContentString( StringId.Freeplay ),
							new ContentString( "2" ),
							new ContentString( StringId.RobotMediumPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 127 FreeplayMatchVictoryOverBotHandicapping_3
				case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_3:
				{
					// First plural handicap case. It adds a fourth content string and a stricter
					// handicap condition.
					if ( ! isCompleted )
					{

						// The plural handicap text takes a fourth content string, "3", and the
						// condition stat is ConsecutiveMatchPlaysUsingHandicapLevel3. Across this
						// method, the fourth string is "3" with the Level3 stat and "2" with the
						// Level2or3 stat. The threshold 3 on the Freeplay easy-or-harder total
						// matches the second content string, not the fourth.
						return new Challenge
						( 
							ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_3,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow11,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2325,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString( StringId.Freeplay ),
							new ContentString( "3" ),
							new ContentString( StringId.RobotEasyPlural ),
							new ContentString( "3" ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIFreeplayMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1 )
						);
					}
					else 
					{
						// Completed copy of the three-win Freeplay plural handicap challenge. The
						// fourth content string "3" is kept, so the completed text still names the
						// same handicap as the tracked one.
						return new Challenge
						( 
							ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_3,
							Common.Models.Challenges.ChallengeImage.BackgroundBigCopper02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow11,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2325,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString( StringId.Freeplay ),
							new ContentString( "3" ),
							new ContentString( StringId.RobotEasyPlural ),
							new ContentString( "3" ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 128 EliminationMatchVictoryOverBotNoMismatch_1
				case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_1:
				{
					// From this case on, the big background is BackgroundBigSilver01. Every
					// remaining case uses it except the last.
					if ( ! isCompleted )
					{

						// Two Elimination wins over easy-or-harder bots, with MismatchesInSession
						// as the bare condition argument. This mirrors the Freeplay no-mismatch
						// case, with the Elimination stats collection and the Elimination easy-bot
						// total.
						return new Challenge
						( 
							ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_1,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper04,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2375,
							StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
							new ContentString( StringId.Elimination ),
							new ContentString( "2" ),
							new ContentString( StringId.RobotEasyPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIEliminationMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 2, StatType.MismatchesInSession )
						);
					}
					else 
					{
						// Completed copy of the two-win Elimination no-mismatch challenge, with
						// BackgroundSmallCopper04 and integer 2375.
						return new Challenge
						( 
							ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_1,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper04,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2375,
							StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
							new ContentString( StringId.Elimination ),
							new ContentString( "2" ),
							new ContentString( StringId.RobotEasyPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 130 EliminationMatchVictoryOverBotHandicapping_3
				case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_3:
				{
					// Elimination version of the three-win Level3 handicap rule.
					if ( ! isCompleted )
					{

						// Three Elimination wins over easy-or-harder bots, with
						// ConsecutiveMatchPlaysUsingHandicapLevel3 at 1. The fourth content string
						// "3" goes with the Level3 condition, as in the matching Freeplay case.
						// The threshold 3 comes from the second content string.
						return new Challenge
						( 
							ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_3,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper07,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2400,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString( StringId.Elimination ),
							new ContentString( "3" ),
							new ContentString( StringId.RobotEasyPlural ),
							new ContentString( "3" ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIEliminationMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1 )
						);
					}
					else 
					{
						// Completed copy of the three-win Elimination Level3 handicap challenge.
						// The fourth content string stays "3" in both branches.
						return new Challenge
						( 
							ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_3,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper07,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2400,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString( StringId.Elimination ),
							new ContentString( "3" ),
							new ContentString( StringId.RobotEasyPlural ),
							new ContentString( "3" ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 131 EliminationMatchVictoryOverAnyHumanHandicapping_1
				case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_1:
				{
					// Singular handicap rule for two Elimination wins over humans.
					if ( ! isCompleted )
					{

						// Two Elimination wins over any human, with the Level1or2or3 handicap
						// streak at 1. The threshold above one selects the reset-when-queried test
						// and the PlayerHumanPlural text. The singular handicap text leaves the
						// fourth content string null.
						return new Challenge
						( 
							ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_1,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper11,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2450,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
							new ContentString( StringId.Elimination ),
							new ContentString( "2" ),
							new ContentString( StringId.PlayerHumanPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIEliminationMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanElimination,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanElimination),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverAnyHumanElimination, 2, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1 )
						);
					}
					else 
					{
						// Completed copy of the two-win Elimination human handicap challenge, with
						// integer 2450 and BackgroundSmallCopper11 matching the incomplete branch.
						return new Challenge
						( 
							ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_1,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper11,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2450,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
							new ContentString( StringId.Elimination ),
							new ContentString( "2" ),
							new ContentString( StringId.PlayerHumanPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 133 EliminationMatchVictoryOverBotTimer_0
				case ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_0:
				{
					// First timer case: it carries a real enhancer instead of noEnhancer.
					if ( ! isCompleted )
					{

						// Timer rule. The enhancer is a CountdownTimer for ModeType.Elimination
						// against PlayerType.RobotEasy. Its last two arguments, 3 and 180, equal
						// the third and second content strings, and 3 is also the test threshold.
						// In timer cases the content order is mode, "180", count, opponent,
						// whereas non-timer cases put the count second and the opponent third.
						return new Challenge
						( 
							ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_0,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver03,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2475,
							StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
							new ContentString( StringId.Elimination ),
							new ContentString( "180" ),
							new ContentString( "3" ),
							new ContentString( StringId.RobotEasyPlural ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIEliminationMatchVictories,
							new ChallengeGameplayEnhancer( ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, true, 0, 0, 0, false, PlayerType.RobotEasy, false, 3, 180 ),
							StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination ),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3 )
						);
					}
					else 
					{
						// Completed copy of the Elimination timer challenge. The enhancer is null
						// here like every other tracking slot, while the "180" and "3" strings
						// stay in the same positions as the incomplete branch.
						return new Challenge
						( 
							ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_0,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver03,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2475,
							StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
							new ContentString( StringId.Elimination ),
							new ContentString( "180" ),
							new ContentString( "3" ),
							new ContentString( StringId.RobotEasyPlural ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 135 EliminationMatchVictoryOverAnyHumanRubberbanding_1
				case ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_1:
				{
					// Rubber-banding rule raised to two Elimination wins over humans.
					if ( ! isCompleted )
					{

						// Two Elimination wins over any human, with
						// ConsecutiveMatchPlaysWithRubberBandingEnabled at 1. Because the
						// threshold is 2, it uses the reset-when-queried test, whereas the one-win
						// rubber-banding case uses TestStat. The count string and opponent text
						// move to "2" and PlayerHumanPlural together.
						return new Challenge
						( 
							ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_1,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver07,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2500,
							StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
							new ContentString( StringId.Elimination ),
							new ContentString( "2" ),
							new ContentString( StringId.PlayerHumanPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIEliminationMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanElimination,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanElimination ),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverAnyHumanElimination, 2, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1 )
						);
					}
					else 
					{
						// Completed copy of the two-win Elimination rubber-banding challenge, with
						// BackgroundSmallSilver07 and integer 2500 unchanged.
						return new Challenge
						( 
							ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_1,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver07,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2500,
							StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
							new ContentString( StringId.Elimination ),
							new ContentString( "2" ),
							new ContentString( StringId.PlayerHumanPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 136 EliminationMatchVictoryOverBot_5
				case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_5:
				{
					// Plain rule against hard bots.
					if ( ! isCompleted )
					{

						// One Elimination win over a hard bot, shown as the singular RobotHard and
						// tracked on the hard-or-harder Elimination total. TestStat with threshold
						// 1 and no condition stat is the simplest test form in this method.
						return new Challenge
						( 
							ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_5,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver10,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2525,
							StringId.QuestMultiplayerMatchVictoryOverPlayer,
							new ContentString( StringId.Elimination ),
							new ContentString( "1" ),
							new ContentString( StringId.RobotHard ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIEliminationMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverHardBotOrHarderElimination,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
							TestStat( StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 1 )
						);
					}
					else 
					{
						// Completed copy of the single hard-bot Elimination challenge. It shares
						// the integer 2525 with the next case.
						return new Challenge
						( 
							ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_5,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver10,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2525,
							StringId.QuestMultiplayerMatchVictoryOverPlayer,
							new ContentString( StringId.Elimination ),
							new ContentString( "1" ),
							new ContentString( StringId.RobotHard ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 138 FreeplayMatchVictoryOverBotTimer_0
				case ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_0:
				{
					// Freeplay timer case, with a shorter limit than the Elimination timer.
					if ( ! isCompleted )
					{

						// CountdownTimer enhancer for ModeType.Freeplay against
						// PlayerType.RobotEasy. Its final 3 and 75 equal the third and second
						// content strings, and the test threshold is 3. The enhancer's mode must
						// agree with the Freeplay content string, the Freeplay stats collection
						// and the Freeplay easy-bot total.
						return new Challenge
						( 
							ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_0,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallGold03,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2525,
							StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
							new ContentString( StringId.Freeplay ),
							new ContentString( "75" ),
							new ContentString( "3" ),
							new ContentString( StringId.RobotEasyPlural ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIFreeplayMatchVictories,
							new ChallengeGameplayEnhancer( ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, true, 0, 0, 0, false, PlayerType.RobotEasy, false, 3, 75 ),
							StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay ),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3 )
						);
					}
					else 
					{
						// Completed copy of the Freeplay timer challenge. It keeps "75" and "3" in
						// the same content positions, and the enhancer is null.
						return new Challenge
						( 
							ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_0,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallGold03,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2525,
							StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
							new ContentString( StringId.Freeplay ),
							new ContentString( "75" ),
							new ContentString( "3" ),
							new ContentString( StringId.RobotEasyPlural ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 139 FreeplayMatchVictoryOverBotNoMismatch_2
				case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_2:
				{
					// No-mismatch rule for a single medium-bot Freeplay win.
					if ( ! isCompleted )
					{

						// One Freeplay win over a medium-or-harder bot, with MismatchesInSession
						// as the condition. Although the threshold is 1, it uses the
						// reset-when-queried test, as every no-mismatch case here does. The
						// opponent text is the singular RobotMedium because the count is "1".
						return new Challenge
						( 
							ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_2,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallGold06,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2600,
							StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
							new ContentString( StringId.Freeplay ),
							new ContentString( "1" ),
							new ContentString( StringId.RobotMedium ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIFreeplayMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 1, StatType.MismatchesInSession )
						);
					}
					else 
					{
						// Completed copy of the single-win Freeplay no-mismatch challenge, with
						// BackgroundSmallGold06 and integer 2600.
						return new Challenge
						( 
							ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_2,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallGold06,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2600,
							StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
							new ContentString( StringId.Freeplay ),
							new ContentString( "1" ),
							new ContentString( StringId.RobotMedium ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 140 FreeplayMatchVictoryOverBotHandicapping_4
				case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_4:
				{
					// Plural handicap rule using the Level2or3 condition.
					if ( ! isCompleted )
					{

						// Three Freeplay wins over medium-or-harder bots, with
						// ConsecutiveMatchPlaysUsingHandicapLevel2or3 at 1. The fourth content
						// string is "2", which is what goes with the Level2or3 condition across
						// this method. The threshold 3 still comes from the second content string.
						return new Challenge
						( 
							ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_4,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallGold09,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2625,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString( StringId.Freeplay ),
							new ContentString( "3" ),
							new ContentString( StringId.RobotMediumPlural ),
							new ContentString( "2" ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIFreeplayMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1 )
						);
					}
					else 
					{
						// Completed copy of the three-win Freeplay Level2or3 handicap challenge.
						// It keeps the fourth content string "2" and the plural handicap text.
						return new Challenge
						( 
							ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_4,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallGold09,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2625,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString( StringId.Freeplay ),
							new ContentString( "3" ),
							new ContentString( StringId.RobotMediumPlural ),
							new ContentString( "2" ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 141 EliminationMatchVictoryOverBotHandicapping_4
				case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_4:
				{
					// Elimination twin of the previous case. Both share the integer 2625.
					if ( ! isCompleted )
					{

						// Three Elimination wins over medium-or-harder bots, with the Level2or3
						// handicap streak at 1 and the fourth content string "2". Only the mode
						// string, the stats collection, the target stat and the small background
						// differ from the Freeplay twin.
						return new Challenge
						( 
							ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_4,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallPlatinum02,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2625,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString( StringId.Elimination ),
							new ContentString( "3" ),
							new ContentString( StringId.RobotMediumPlural ),
							new ContentString( "2" ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIEliminationMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1 )
						);
					}
					else 
					{
						// Completed copy of the three-win Elimination Level2or3 handicap
						// challenge, with BackgroundSmallPlatinum02.
						return new Challenge
						( 
							ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_4,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallPlatinum02,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2625,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString( StringId.Elimination ),
							new ContentString( "3" ),
							new ContentString( StringId.RobotMediumPlural ),
							new ContentString( "2" ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 142 EliminationMatchVictoryOverAnyHumanHandicapping_2
				case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_2:
				{
					// Plural handicap rule for a single human win.
					if ( ! isCompleted )
					{

						// One Elimination win over a human, with the Level2or3 handicap streak at
						// 1, checked through TestStat because the threshold is 1. The plural
						// handicap text still takes the fourth content string "2", so the singular
						// or plural choice follows the handicap condition, not the win count.
						return new Challenge
						( 
							ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_2,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallPlatinum05,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2675,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString( StringId.Elimination ),
							new ContentString( "1" ),
							new ContentString( StringId.PlayerHuman ),
							new ContentString( "2" ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIEliminationMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanElimination,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanElimination),
							TestStat( StatType.TotalMatchVictoriesOverAnyHumanElimination, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1 )
						);
					}
					else 
					{
						// Completed copy of the single-win Elimination Level2or3 handicap
						// challenge. It keeps PlayerHuman and the fourth content string "2".
						return new Challenge
						( 
							ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_2,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallPlatinum05,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2675,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString( StringId.Elimination ),
							new ContentString( "1" ),
							new ContentString( StringId.PlayerHuman ),
							new ContentString( "2" ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 143 FreeplayMatchVictoryOverBot_5
				case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_5:
				{
					// Plain rule against a hard bot in Freeplay.
					if ( ! isCompleted )
					{

						// One Freeplay win over a hard bot, through TestStat with threshold 1 and
						// no condition. It mirrors the hard-bot Elimination case, with the
						// Freeplay stats collection and the Freeplay hard-or-harder total.
						return new Challenge
						( 
							ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_5,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallPlatinum09,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2675,
							StringId.QuestMultiplayerMatchVictoryOverPlayer,
							new ContentString( StringId.Freeplay ),
							new ContentString( "1" ),
							new ContentString( StringId.RobotHard ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIFreeplayMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
							TestStat( StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 1 )
						);
					}
					else 
					{
						// Completed copy of the single hard-bot Freeplay challenge, with integer
						// 2675, the same as the case before it.
						return new Challenge
						( 
							ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_5,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallPlatinum09,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2675,
							StringId.QuestMultiplayerMatchVictoryOverPlayer,
							new ContentString( StringId.Freeplay ),
							new ContentString( "1" ),
							new ContentString( StringId.RobotHard ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 144 EliminationMatchVictoryOverBotNoMismatch_2
				case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_2:
				{
					// No-mismatch rule for a single medium-bot Elimination win.
					if ( ! isCompleted )
					{

						// One Elimination win over a medium-or-harder bot, with
						// MismatchesInSession as the condition, through the reset-when-queried
						// test although the threshold is 1. BackgroundSmallRainbow01 repeats the
						// small background of the two-win Elimination bot case.
						return new Challenge
						( 
							ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_2,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow01,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2700,
							StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
							new ContentString( StringId.Elimination ),
							new ContentString( "1" ),
							new ContentString( StringId.RobotMedium ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIEliminationMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 1, StatType.MismatchesInSession )
						);
					}
					else 
					{
						// Completed copy of the single-win Elimination no-mismatch challenge. Its
						// display arguments are unchanged and its tracking slots are blank.
						return new Challenge
						( 
							ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_2,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow01,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2700,
							StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
							new ContentString( StringId.Elimination ),
							new ContentString( "1" ),
							new ContentString( StringId.RobotMedium ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 145 FreeplayMatchVictoryOverAnyHumanHandicapping_2
				case ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_2:
				{
					// Freeplay version of the single-win plural handicap rule.
					if ( ! isCompleted )
					{

						// One Freeplay win over a human, with the Level2or3 handicap streak at 1,
						// through TestStat. The fourth content string is "2", matching the
						// Level2or3 condition. This follows the Elimination single-win handicap
						// case, with Freeplay arguments in place of Elimination ones.
						return new Challenge
						( 
							ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_2,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow05,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2750,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString( StringId.Freeplay ),
							new ContentString( "1" ),
							new ContentString( StringId.PlayerHuman ),
							new ContentString( "2" ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIFreeplayMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
							TestStat( StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1 )
						);
					}
					else 
					{
						// Completed copy of the single-win Freeplay Level2or3 handicap challenge,
						// with BackgroundSmallRainbow05 and integer 2750.
						return new Challenge
						( 
							ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_2,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow05,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2750,
							StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
							new ContentString( StringId.Freeplay ),
							new ContentString( "1" ),
							new ContentString( StringId.PlayerHuman ),
							new ContentString( "2" ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 146 FreeplayMatchVictoryOverAnyHumanRubberbanding_1
				case ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_1:
				{
					// Freeplay rubber-banding rule for two human wins.
					if ( ! isCompleted )
					{

						// Two Freeplay wins over any human, with
						// ConsecutiveMatchPlaysWithRubberBandingEnabled at 1, through the
						// reset-when-queried test because the threshold is 2. The stat is the same
						// Freeplay any-human total used by the Freeplay handicap and plain human
						// cases; only the condition differs.
						return new Challenge
						( 
							ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_1,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow08,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2775,
							StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
							new ContentString( StringId.Freeplay ),
							new ContentString( "2" ),
							new ContentString( StringId.PlayerHumanPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIFreeplayMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1 )
						);
					}
					else 
					{
						// Completed copy of the two-win Freeplay rubber-banding challenge. It
						// keeps the RubberBanding text and PlayerHumanPlural.
						return new Challenge
						( 
							ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_1,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow08,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2775,
							StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
							new ContentString( StringId.Freeplay ),
							new ContentString( "2" ),
							new ContentString( StringId.PlayerHumanPlural ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 148 FreeplayMatchVictoryOverAnyHumanNoMismatch_0
				case ChallengeAndMedalId.I60_FreeplayMatchVictoryOverAnyHumanNoMismatch_0:
				{
					// No-mismatch rule against a human in Freeplay.
					if ( ! isCompleted )
					{

						// One Freeplay win over a human, with MismatchesInSession as the bare
						// condition argument, through the reset-when-queried test like every
						// no-mismatch case. It shares the Freeplay any-human total with the
						// handicap and rubber-banding human cases.
						return new Challenge
						( 
							ChallengeAndMedalId.I60_FreeplayMatchVictoryOverAnyHumanNoMismatch_0,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow11,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
							new ContentString( StringId.Freeplay ),
							new ContentString( "1" ),
							new ContentString( StringId.PlayerHuman ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIFreeplayMatchVictories,
							noEnhancer,
							StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 1, StatType.MismatchesInSession )
						);
					}
					else 
					{
						// Completed copy of the single-win Freeplay no-mismatch challenge against
						// a human, with BackgroundSmallRainbow11.
						return new Challenge
						( 
							ChallengeAndMedalId.I60_FreeplayMatchVictoryOverAnyHumanNoMismatch_0,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow11,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
							new ContentString( StringId.Freeplay ),
							new ContentString( "1" ),
							new ContentString( StringId.PlayerHuman ),
							null,
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				//17a
				//ChallengeId 149 FreeplayMatchVictoryOverAnyPlayerTimer_0
				case ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_0:
				{
					// Last case, and the only one with BackgroundBigSilver02.
					if ( ! isCompleted )
					{

						// The only timer against humans. The enhancer uses PlayerType.Local where
						// the bot timers use PlayerType.RobotEasy. Its final 1 and 75 equal the
						// "1" and "75" content strings, and the threshold is 1. It still uses the
						// reset-when-queried test, as every timer case does. The integer 2800
						// equals the previous case's and is the highest in this method.
						return new Challenge
						( 
							ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_0,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper04,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
							new ContentString( StringId.Freeplay ),
							new ContentString( "75" ),
							new ContentString( "1" ),
							new ContentString( StringId.PlayerHuman ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							statsIFreeplayMatchVictories,
							new ChallengeGameplayEnhancer( ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, true, 0, 0, 0, false, PlayerType.Local, false, 1, 75 ),
							StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
							StartingValueFromStat( StatType.TotalMatchVictoriesOverAnyHumanFreeplay ),
							TestStatAndResetStartingValueWhenQueried( StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 1 )
						);
					}
					else 
					{
						// Completed copy of the Freeplay human timer challenge. The enhancer and
						// test are null like every other tracking slot, while the timer wording
						// and strings stay.
						return new Challenge
						( 
							ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_0,
							Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper04,
							Common.Models.Challenges.ChallengeImage.ForegroundBattle,
							2800,
							StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
							new ContentString( StringId.Freeplay ),
							new ContentString( "75" ),
							new ContentString( "1" ),
							new ContentString( StringId.PlayerHuman ),
							null,
							ChallengeBucketId.BattleBucket,
							ChallengeAndMedalId.Null,
							null,
							null,
							StatType.Null,
							null,
							null
						);
					}
					
				}


				// Reached by any id without a case above, whichever value isCompleted has.
				default:
					// Null means the id has no case here. Callers must test for it before reading
					// any field of the result.
					return null;



			} //END switch ( challengeId ) 



		} //END Challenge GetBattle1816To1842Challenge()



		#endregion CHALLENGE CONSTRUCTION FUNCTIONS_17a



	} //END STATIC CLASS ChallengeFactory


	#endregion STATIC FACTORY


} //END namespace Bellalin.Common.Models.Challenges
#pragma warning restore 162,219,414
