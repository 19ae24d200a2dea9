/*
 * Builds the Challenge object for each of a fixed set of battle-bucket ChallengeAndMedalId values,
 * and returns null for any id outside that set. Every id has two forms. When the challenge is not
 * yet completed, the code adds a stat chain: the statChainTotalIfPassTest value, an enhancer, one
 * tested StatType, a starting value read from that stat, and a pass test with a target count. When
 * it is completed, only the images, text, number and reward arguments are kept. In the pending
 * form one StatType feeds three places, so changing which stat a challenge counts means changing
 * all three together. Only code inside ChallengeFactory can reach this private method, and it
 * keeps no state between calls.
 */
#pragma warning disable 1591 // do not show warnings of missing xml comments

using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
  public static partial class ChallengeFactory
  {
    /// <summary>
    /// The method dispatches on challengeId alone; isCompleted only chooses between the two
    /// constructor calls inside each case. An id matched by no case reaches default and yields
    /// null, so callers must handle a null result. Both branches of a case start with the same
    /// thirteen arguments, from the id through moneyReward. The pending branch appends five more:
    /// the statChainTotalIfPassTest value, the enhancer, the tested StatType, its starting value
    /// and its pass test. The two branches of a case must carry identical display values, because a
    /// completed challenge is built from the else branch alone.
    /// </summary>
    private static Challenge GetBattle1843To1865Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
    {
      // Each case section returns on both branches, so control never reaches the next case label.
      // C# rejects a section whose end is reachable, which catches a missing return when a case is
      // edited. Every return builds a fresh Challenge with new ContentString objects, so two calls
      // with the same id give two separate objects. Every case here uses
      // ChallengeImage.ForegroundBattle, ChallengeBucketId.BattleBucket and moneyReward -1.
      switch (challengeId)
      {
        // Elimination wins over easy-or-harder bots, three needed, with no mismatches. The pending
        // test gets target 3 plus StatType.MismatchesInSession and no trailing value, unlike the
        // handicap and rubber-band cases, which pass 1 after their extra stat. The displayed count
        // "3" is a separate literal from the target 3. The two must be edited together, or the
        // player would be shown one count while another is tested.
        case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_3:
          // Only the false branch adds the stat-chain arguments. A completed challenge gets the
          // display-only constructor, so nothing in it re-reads or re-tests the stat.
          if (isCompleted == false)
          {
            // This call names its trailing parameters, while the positional calls in other cases
            // pass the same values in the same order, so the two styles are interchangeable.
            // noEnhancer sits unnamed in its own slot between named arguments, which C# allows
            // only while every argument stays in declaration order. Reordering any named argument
            // here would therefore stop the unnamed ones from compiling.
            return new Challenge(
              ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_3,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallCopper07,
              ChallengeImage.ForegroundBattle,
              2850,
              StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
              new ContentString(StringId.Elimination),
              new ContentString("3"),
              new ContentString(StringId.RobotEasyPlural),
              contentStringBonus: null,
              contentStringBonus2: null,
              challengeBucketId: ChallengeBucketId.BattleBucket,
              moneyReward: -1,

              statChainTotalIfPassTest: statsIEliminationMatchVictories,
              noEnhancer,
              intStatChainReportedAndTested: StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination,
              intStatChainStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination),
              intStatChainTestStatAndValue: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3,
              StatType.MismatchesInSession));
          }
          else return new Challenge(
              ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_3,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallCopper07,
              ChallengeImage.ForegroundBattle,
              2850,
              StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
              new ContentString(StringId.Elimination),
              new ContentString("3"),
              new ContentString(StringId.RobotEasyPlural),
              contentStringBonus: null,
              contentStringBonus2: null,
              challengeBucketId: ChallengeBucketId.BattleBucket,
              moneyReward: -1
            );
          
        // Freeplay wins over human players, target 3, with a handicap condition:
        // StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 is passed with 1 after the
        // target. The singular handicap string is used and both bonus content strings stay null.
        // The plural handicap cases further down instead put a value in contentStringBonus.
        case ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_3:
          // Every Freeplay case in this method pairs statsIFreeplayMatchVictories with a StatType
          // whose name ends in Freeplay. Every Elimination case pairs
          // statsIEliminationMatchVictories with an Elimination StatType. Keep that pairing when
          // adding or copying a case.
          if (isCompleted == false)
          {
            // In this positional form, the two nulls are contentStringBonus and
            // contentStringBonus2, followed by the bucket and moneyReward -1. This matches the
            // named calls elsewhere one for one.
            return new Challenge(
              ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_3,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallCopper11,
              ChallengeImage.ForegroundBattle,
              2875,
              StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
              new ContentString(StringId.Freeplay),
              new ContentString("3"),
              new ContentString(StringId.PlayerHumanPlural),
              null,
              null,
              ChallengeBucketId.BattleBucket,
              -1,

              statsIFreeplayMatchVictories,
              noEnhancer,
              StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 3,
               StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
          }
          else
          {
            // This display-only copy must keep Copper11, the number 2875 and the three content
            // strings of the pending call above. Otherwise the completed challenge would show
            // different images or text than it did while pending.
            return new Challenge(
              ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_3,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallCopper11,
              ChallengeImage.ForegroundBattle,
              2875,
              StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
              new ContentString(StringId.Freeplay),
              new ContentString("3"),
              new ContentString(StringId.PlayerHumanPlural),
              null,
              null,
              ChallengeBucketId.BattleBucket,
              -1);
          }

        // Freeplay wins over medium-or-harder bots, target 3, with no extra condition:
        // TestStatAndResetStartingValueWhenQueried gets only the stat and the count. The I10Rb
        // case at the end of the switch tests the same stat and target with a rubber-banding
        // condition added.
        case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_6:
          if (isCompleted == false)
          {
            // TotalMatchVictoriesOverMediumBotOrHarderFreeplay appears in the tested-stat slot,
            // inside StartingValueFromStat and as the first argument of the pass test. All three
            // must name the same stat.
            return new Challenge(
              ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_6,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallSilver03,
              ChallengeImage.ForegroundBattle,
              2900,
              StringId.QuestMultiplayerMatchVictoryOverPlayer,
              new ContentString(StringId.Freeplay),
              new ContentString("3"),
              new ContentString(StringId.RobotMediumPlural),
              null,
              null,
              ChallengeBucketId.BattleBucket,
              -1,

              statsIFreeplayMatchVictories,
              noEnhancer,
              StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3));
          }
          else
          {
            // The completed form keeps StringId.QuestMultiplayerMatchVictoryOverPlayer with
            // Freeplay, "3" and RobotMediumPlural, exactly as in the pending call.
            return new Challenge(
              ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_6,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallSilver03,
              ChallengeImage.ForegroundBattle,
              2900,
              StringId.QuestMultiplayerMatchVictoryOverPlayer,
              new ContentString(StringId.Freeplay),
              new ContentString("3"),
              new ContentString(StringId.RobotMediumPlural),
              null,
              null,
              ChallengeBucketId.BattleBucket,
              -1); 
          }
        // Elimination wins over hard-or-harder bots, target 3, while handicapping, tested through
        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 with 1. The later I4 case with suffix 6
        // keeps the mode but tests medium-or-harder bots. It also uses
        // ConsecutiveMatchPlaysUsingHandicapLevel3 and moves to the plural string with a bonus
        // "3".
        case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_5:
          if (isCompleted == false)
          {
            return new Challenge(
              ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_5,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallSilver07,
              ChallengeImage.ForegroundBattle,
              2900,
              StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
              new ContentString(StringId.Elimination),
              new ContentString("3"),
              new ContentString(StringId.RobotHardPlural),
              null,
              null,
              ChallengeBucketId.BattleBucket,
              -1,

              statsIEliminationMatchVictories,
              noEnhancer,
              StatType.TotalMatchVictoriesOverHardBotOrHarderElimination,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3,
               StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
          }
          else
          {
            // This completed form shares the number 2900 with the I10 case above. Nothing in this
            // method requires these numbers to be distinct.
            return new Challenge(
              ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_5,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallSilver07,
              ChallengeImage.ForegroundBattle,
              2900,
              StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
              new ContentString(StringId.Elimination),
              new ContentString("3"),
              new ContentString(StringId.RobotHardPlural),
              null,
              null,
              ChallengeBucketId.BattleBucket,
              -1); 
          }
        // Elimination wins over medium-or-harder bots under a countdown. The timer string takes an
        // extra value, so the content strings shift by one slot. Elimination, "180", "3" and
        // RobotMediumPlural fill four slots, putting the robot string in contentStringBonus and
        // leaving only contentStringBonus2 null. The "180" text and sessionTimeRemainingSeconds:
        // 180 are separate literals that must be kept equal.
        case ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_1:
          if (isCompleted == false)
          {
            // The enhancer is built here instead of using noEnhancer. It is a CountdownTimer with
            // ModeType.Elimination and trueIfNoMismatchesAndLevelMustComplete set to true. Its
            // timed position is PlayerSessionList.c_helpfulBotPositionEquals3 with
            // PlayerType.RobotMedium as the bot type. Its ModeType must match the mode in the
            // first content string, and its bot type matches the RobotMediumPlural text.
            return new Challenge(
              ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_1,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallSilver10,
              ChallengeImage.ForegroundBattle,
              2950,
              StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
              new ContentString(StringId.Elimination),
              new ContentString("180"),
              new ContentString("3"),
              new ContentString(StringId.RobotMediumPlural),
              null,
              ChallengeBucketId.BattleBucket,
              -1,

              statsIEliminationMatchVictories,
              new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, trueIfNoMismatchesAndLevelMustComplete: true,
                sessionTimeRemainingSeconds:180, countdownSessionTimerPlayerPosition: PlayerSessionList.c_helpfulBotPositionEquals3, countdownTimerBotType: PlayerType.RobotMedium),
              StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3));
          }
          else return new Challenge(
              ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_1,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallSilver10,
              ChallengeImage.ForegroundBattle,
              2950,
              StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
              new ContentString(StringId.Elimination),
              new ContentString("180"),
              new ContentString("3"),
              new ContentString(StringId.RobotMediumPlural),
              null,
              ChallengeBucketId.BattleBucket,
              -1
            );

        // Elimination wins over medium-or-harder bots, target 3, with no extra condition. Three
        // other cases here test the same
        // StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination: I7 with a timer, I1Rb with
        // rubber banding, and I4 suffix 6 with a level-3 handicap.
        case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_6:
          if (isCompleted == false)
          {
            // The named-argument form again. Each pending call ends with the pass test, and here
            // that test carries only the stat and the target 3.
            return new Challenge(
              ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_6,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallGold03,
              ChallengeImage.ForegroundBattle,
              3000,
              StringId.QuestMultiplayerMatchVictoryOverPlayer,
              new ContentString(StringId.Elimination),
              new ContentString("3"),
              new ContentString(StringId.RobotMediumPlural),
              contentStringBonus: null,
              contentStringBonus2: null,
              challengeBucketId: ChallengeBucketId.BattleBucket,
              moneyReward: -1,

              statChainTotalIfPassTest: statsIEliminationMatchVictories,
              noEnhancer,
              intStatChainReportedAndTested: StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination,
              intStatChainStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
              intStatChainTestStatAndValue: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3)
             );
          }
          else
          {
            // The completed form passes the same thirteen values; the blank line inside the
            // argument list has no effect. The number 3000 is shared with the I6 and I8 cases
            // below.
            return new Challenge(
              ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_6,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallGold03,
              ChallengeImage.ForegroundBattle,
              3000,

              StringId.QuestMultiplayerMatchVictoryOverPlayer,
              new ContentString(StringId.Elimination),
              new ContentString("3"),
              new ContentString(StringId.RobotMediumPlural),
              contentStringBonus: null,
              contentStringBonus2: null,
              challengeBucketId: ChallengeBucketId.BattleBucket,
              moneyReward: -1
            );
          }

        // This is the Freeplay counterpart of I5: easy-or-harder bots, target 3, with
        // StatType.MismatchesInSession as the extra test stat and no value after it. The display
        // arguments are named, but the stat-chain arguments after them are positional. That is
        // legal only because each named argument before them sits in its own declared position.
        case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_3:
          if (isCompleted == false)
          {
            // Easy-or-harder Freeplay wins are tested here and in the I90 timer case. Both read
            // their starting value from TotalMatchVictoriesOverEasyBotOrHarderFreeplay.
            return new Challenge(
              ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_3,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallGold06,
              ChallengeImage.ForegroundBattle,
              3000,
              StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
              new ContentString(StringId.Freeplay),
              new ContentString("3"),
              new ContentString(StringId.RobotEasyPlural),
              contentStringBonus: null,
              contentStringBonus2: null,
              challengeBucketId: ChallengeBucketId.BattleBucket,
              moneyReward: -1,

              statsIFreeplayMatchVictories,
              noEnhancer,
              StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3,
              StatType.MismatchesInSession));
          }
          else
          {
            return new Challenge(
              ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_3,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallGold06,
              ChallengeImage.ForegroundBattle,
              3000,
              StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
              new ContentString(StringId.Freeplay),
              new ContentString("3"),
              new ContentString(StringId.RobotEasyPlural),
              contentStringBonus: null,
              contentStringBonus2: null,
              challengeBucketId: ChallengeBucketId.BattleBucket,
              moneyReward: -1
            );
          }

        // This is the Freeplay counterpart of the I7 timer, with a 75-second countdown shown as
        // "75" and passed as sessionTimeRemainingSeconds: 75. It needs three wins over
        // medium-or-harder bots, with the RobotMedium bot at c_helpfulBotPositionEquals3. The
        // enhancer's ModeType is Freeplay, matching the Freeplay content string and
        // statsIFreeplayMatchVictories.
        case ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_1:
          if (isCompleted == false)
          {
            // As in the other timer cases, the robot plural string lands in contentStringBonus, so
            // only one null follows it before the bucket.
            return new Challenge(
              ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_1,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallGold09,
              ChallengeImage.ForegroundBattle,
              3000,
              StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
              new ContentString(StringId.Freeplay),
              new ContentString("75"),
              new ContentString("3"),
              new ContentString(StringId.RobotMediumPlural),
              null,
              ChallengeBucketId.BattleBucket,
              -1,

              statsIFreeplayMatchVictories,
              new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, trueIfNoMismatchesAndLevelMustComplete: true,
                sessionTimeRemainingSeconds:75, countdownSessionTimerPlayerPosition: PlayerSessionList.c_helpfulBotPositionEquals3, countdownTimerBotType: PlayerType.RobotMedium),
              StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3));
          }
          else return new Challenge(
              ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_1,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallGold09,
              ChallengeImage.ForegroundBattle,
              3000,
              StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
              new ContentString(StringId.Freeplay),
              new ContentString("75"),
              new ContentString("3"),
              new ContentString(StringId.RobotMediumPlural),
              null,
              ChallengeBucketId.BattleBucket,
              -1
            );

        // Elimination timer against a human: 60 seconds and one win. Unlike the bot timers,
        // countdownSessionTimerPlayerPosition is the literal 1 and countdownTimerBotType is
        // PlayerType.Local rather than a robot type. The display "1" and the singular PlayerHuman
        // agree with the target 1 passed to the pass test. The I80 case later uses 75 seconds,
        // position 2 and target 2.
        case ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_0:
          if (isCompleted == false)
          {
            // trueIfNoMismatchesAndLevelMustComplete is true on this enhancer, while the pass test
            // carries no mismatch stat. That is the same split used by the I7 and I8 bot timers.
            return new Challenge(
              ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_0,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallPlatinum02,
              ChallengeImage.ForegroundBattle,
              3050,
              StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
              new ContentString(StringId.Elimination),
              new ContentString("60"),
              new ContentString("1"),
              new ContentString(StringId.PlayerHuman),
              null,
              ChallengeBucketId.BattleBucket,
              -1,

              statsIEliminationMatchVictories,
              new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, trueIfNoMismatchesAndLevelMustComplete: true,
              sessionTimeRemainingSeconds:60, countdownSessionTimerPlayerPosition: 1,
                countdownTimerBotType: PlayerType.Local),
              StatType.TotalMatchVictoriesOverAnyHumanElimination,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 1)
             );
          }
          else
            return new Challenge(
              ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_0,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallPlatinum02,
              ChallengeImage.ForegroundBattle,
              3050,
              StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
              new ContentString(StringId.Elimination),
              new ContentString("60"),
              new ContentString("1"),
              new ContentString(StringId.PlayerHuman),
              null,
              ChallengeBucketId.BattleBucket,
              -1
            );

        // Freeplay wins over humans, target 3, with no extra condition. Four other cases here test
        // the same StatType.TotalMatchVictoriesOverAnyHumanFreeplay: I42 suffix 3 with a handicap,
        // I3Rb with rubber banding, and I42 suffix 4 and I80 with target 2.
        case ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_2:
          if (isCompleted == false)
          {
            // The positional form again: the two nulls are the bonus content strings, then the
            // bucket and moneyReward -1.
            return new Challenge(
              ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_2,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallPlatinum05,
              ChallengeImage.ForegroundBattle,
              3075,
              StringId.QuestMultiplayerMatchVictoryOverPlayer,
              new ContentString(StringId.Freeplay),
              new ContentString("3"),
              new ContentString(StringId.PlayerHumanPlural),
              null,
              null,
              ChallengeBucketId.BattleBucket,
              -1,

              statsIFreeplayMatchVictories,
              noEnhancer,
              StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 3));
          }
          else
            return new Challenge(
              ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_2,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallPlatinum05,
              ChallengeImage.ForegroundBattle,
              3075,
              StringId.QuestMultiplayerMatchVictoryOverPlayer,
              new ContentString(StringId.Freeplay),
              new ContentString("3"),
              new ContentString(StringId.PlayerHumanPlural),
              null,
              null,
              ChallengeBucketId.BattleBucket,
              -1
            );

        // Elimination, one win over a human with no mismatches: target 1 plus MismatchesInSession.
        // The singular PlayerHuman string goes with the count "1", while the cases needing three
        // wins use PlayerHumanPlural.
        case ChallengeAndMedalId.I50_EliminationMatchVictoryOverAnyHumanNoMismatch_0:
          if (isCompleted == false)
          {
            // In this call StartingValueFromStat and the pass test both receive
            // TotalMatchVictoriesOverAnyHumanElimination. The test's target is 1, matching the "1"
            // shown to the player.
            return new Challenge(
              ChallengeAndMedalId.I50_EliminationMatchVictoryOverAnyHumanNoMismatch_0,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallPlatinum09,
              ChallengeImage.ForegroundBattle,
              3100,
              StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
              new ContentString(StringId.Elimination),
              new ContentString("1"),
              new ContentString(StringId.PlayerHuman),
              contentStringBonus: null,
              contentStringBonus2: null,
              challengeBucketId: ChallengeBucketId.BattleBucket,
              moneyReward: -1,

              statChainTotalIfPassTest: statsIEliminationMatchVictories,
              noEnhancer,
              intStatChainReportedAndTested: StatType.TotalMatchVictoriesOverAnyHumanElimination,
              intStatChainStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
              intStatChainTestStatAndValue: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 1,
              StatType.MismatchesInSession));
          }
          else return new Challenge(
              ChallengeAndMedalId.I50_EliminationMatchVictoryOverAnyHumanNoMismatch_0,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallPlatinum09,
              ChallengeImage.ForegroundBattle,
              3100,
              StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
              new ContentString(StringId.Elimination),
              new ContentString("1"),
              new ContentString(StringId.PlayerHuman),
              contentStringBonus: null,
              contentStringBonus2: null,
              challengeBucketId: ChallengeBucketId.BattleBucket,
              moneyReward: -1
            );

        // Freeplay wins over hard-or-harder bots, target 3, with the handicap condition
        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 and 1. It is the only Freeplay case here
        // that tests TotalMatchVictoriesOverHardBotOrHarderFreeplay. Its suffix-6 sibling switches
        // to medium-or-harder bots with the level-3 handicap stat.
        case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_5:
          if (isCompleted == false)
          {
            // The singular handicap string is paired with null bonuses, just as in the I4 suffix 5
            // Elimination case that uses the hard-bot stat.
            return new Challenge(
              ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_5,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallRainbow01,
              ChallengeImage.ForegroundBattle,
              3125,
              StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
              new ContentString(StringId.Freeplay),
              new ContentString("3"),
              new ContentString(StringId.RobotHardPlural),
              null,
              null,
              ChallengeBucketId.BattleBucket,
              -1,

              statsIFreeplayMatchVictories,
              noEnhancer,
              StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3,
               StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
          }
          else
            return new Challenge(
              ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_5,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallRainbow01,
              ChallengeImage.ForegroundBattle,
              3125,
              StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
              new ContentString(StringId.Freeplay),
              new ContentString("3"),
              new ContentString(StringId.RobotHardPlural),
              null,
              null,
              ChallengeBucketId.BattleBucket,
              -1
            );

        // This is the Elimination counterpart of the I42 suffix 3 case: three wins over humans,
        // with ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 and 1 in the test. It uses the
        // singular handicap string and null bonuses, and shares the number 3125 with I40 suffix 5.
        case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_3:
          if (isCompleted == false)
          {
            // The Elimination pairing holds: statsIEliminationMatchVictories with
            // TotalMatchVictoriesOverAnyHumanElimination, the same stat the I70, I50 and I2 cases
            // test.
            return new Challenge(
              ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_3,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallRainbow05,
              ChallengeImage.ForegroundBattle,
              3125,
              StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
              new ContentString(StringId.Elimination),
              new ContentString("3"),
              new ContentString(StringId.PlayerHumanPlural),
              null,
              null,
              ChallengeBucketId.BattleBucket,
              -1,

              statsIEliminationMatchVictories,
              noEnhancer,
              StatType.TotalMatchVictoriesOverAnyHumanElimination,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 3,
               StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
          }
          else
            return new Challenge(
              ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_3,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallRainbow05,
              ChallengeImage.ForegroundBattle,
              3125,
              StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
              new ContentString(StringId.Elimination),
              new ContentString("3"),
              new ContentString(StringId.PlayerHumanPlural),
              null,
              null,
              ChallengeBucketId.BattleBucket,
              -1);
        // Elimination wins over humans, target 3, with no extra condition. Its pending call uses
        // named arguments, but its completed branch is positional, so the two nulls there stand
        // for contentStringBonus and contentStringBonus2.
        case ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_2:
          if (isCompleted == false)
          {
            return new Challenge(
              ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_2,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallRainbow08,
              ChallengeImage.ForegroundBattle,
              3175,
              StringId.QuestMultiplayerMatchVictoryOverPlayer,
              new ContentString(StringId.Elimination),
              new ContentString("3"),
              new ContentString(StringId.PlayerHumanPlural),
              contentStringBonus: null,
              contentStringBonus2: null,
              challengeBucketId: ChallengeBucketId.BattleBucket,
              moneyReward: -1,

              statChainTotalIfPassTest: statsIEliminationMatchVictories,
              noEnhancer,
              intStatChainReportedAndTested: StatType.TotalMatchVictoriesOverAnyHumanElimination,
              intStatChainStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
              intStatChainTestStatAndValue: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 3));
          }
          else
            return new Challenge(
              ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_2,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallRainbow08,
              ChallengeImage.ForegroundBattle,
              3175,
              StringId.QuestMultiplayerMatchVictoryOverPlayer,
              new ContentString(StringId.Elimination),
              new ContentString("3"),
              new ContentString(StringId.PlayerHumanPlural),
              null,
              null,
              ChallengeBucketId.BattleBucket,
              -1
            );

        // Freeplay 180-second timer against easy-or-harder bots, three wins, no mismatches. Here
        // trueIfNoMismatchesAndLevelMustComplete is false on the enhancer, while
        // MismatchesInSession is passed to the pass test. The plain timer cases do the reverse,
        // setting the flag true and passing no extra stat to the test.
        case ChallengeAndMedalId.I90_FreeplayMatchVictoryOverBotTimerNoMismatches_0:
          if (isCompleted == false)
          {
            // StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch gets four content
            // values in the same order as the plain timer string: mode, seconds, count and
            // opponent. The robot string fills contentStringBonus.
            return new Challenge(
              ChallengeAndMedalId.I90_FreeplayMatchVictoryOverBotTimerNoMismatches_0,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallRainbow11,
              ChallengeImage.ForegroundBattle,
              3175,
              StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
              new ContentString(StringId.Freeplay),
              new ContentString("180"),
              new ContentString("3"),
              new ContentString(StringId.RobotEasyPlural),
              null,
              ChallengeBucketId.BattleBucket,
              -1,

              statsIFreeplayMatchVictories,
              new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, trueIfNoMismatchesAndLevelMustComplete: false,
                sessionTimeRemainingSeconds:180, countdownSessionTimerPlayerPosition: PlayerSessionList.c_helpfulBotPositionEquals3, countdownTimerBotType: PlayerType.RobotEasy),
              StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3,
                StatType.MismatchesInSession));
          }
          else return new Challenge(
              ChallengeAndMedalId.I90_FreeplayMatchVictoryOverBotTimerNoMismatches_0,
              ChallengeImage.BackgroundBigSilver02,
              ChallengeImage.BackgroundSmallRainbow11,
              ChallengeImage.ForegroundBattle,
              3175,
              StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
              new ContentString(StringId.Freeplay),
              new ContentString("180"),
              new ContentString("3"),
              new ContentString(StringId.RobotEasyPlural),
              null,
              ChallengeBucketId.BattleBucket,
              -1
            );

        // This is the Elimination form of I90: 180 seconds and three wins over easy-or-harder
        // bots. It has the flag false and MismatchesInSession in the pass test, with
        // PlayerType.RobotEasy as the enhancer's bot type to match RobotEasyPlural.
        case ChallengeAndMedalId.I9_EliminationMatchVictoryOverBotTimerNoMismatches_0:
          if (isCompleted == false)
          {
            // From this case to the end of the switch, the large background is BackgroundBigGold01
            // instead of BackgroundBigSilver02. The small backgrounds start again from the copper
            // images.
            return new Challenge(
              ChallengeAndMedalId.I9_EliminationMatchVictoryOverBotTimerNoMismatches_0,
              ChallengeImage.BackgroundBigGold01,
              ChallengeImage.BackgroundSmallCopper04,
              ChallengeImage.ForegroundBattle,
              3200,
              StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
              new ContentString(StringId.Elimination),
              new ContentString("180"),
              new ContentString("3"),
              new ContentString(StringId.RobotEasyPlural),
              null,
              ChallengeBucketId.BattleBucket,
              -1,

              statsIEliminationMatchVictories,
              new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, trueIfNoMismatchesAndLevelMustComplete: false,
                sessionTimeRemainingSeconds:180, countdownSessionTimerPlayerPosition: PlayerSessionList.c_helpfulBotPositionEquals3, countdownTimerBotType: PlayerType.RobotEasy),
              StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3,
                StatType.MismatchesInSession));
          }
          else return new Challenge(
              ChallengeAndMedalId.I9_EliminationMatchVictoryOverBotTimerNoMismatches_0,
              ChallengeImage.BackgroundBigGold01,
              ChallengeImage.BackgroundSmallCopper04,
              ChallengeImage.ForegroundBattle,
              3200,
              StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
              new ContentString(StringId.Elimination),
              new ContentString("180"),
              new ContentString("3"),
              new ContentString(StringId.RobotEasyPlural),
              null,
              ChallengeBucketId.BattleBucket,
              -1
            );

        // This repeats I1 (Elimination, three wins over medium-or-harder bots, same StatType) with
        // a rubber-banding condition: ConsecutiveMatchPlaysWithRubberBandingEnabled is passed with
        // 1 after the target. It uses the rubber-banding quest string and the number 3250.
        case ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_6:
          if (isCompleted == false)
          {
            // Since the display arguments here are named, the stat-chain arguments must stay named
            // or in declaration order. The trailing pass test is the only place where the
            // rubber-banding stat appears.
            return new Challenge(
              ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_6,
              ChallengeImage.BackgroundBigGold01,
              ChallengeImage.BackgroundSmallCopper07,
              ChallengeImage.ForegroundBattle,
              3250,
              StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
              new ContentString(StringId.Elimination),
              new ContentString("3"),
              new ContentString(StringId.RobotMediumPlural),
              contentStringBonus: null,
              contentStringBonus2: null,
              challengeBucketId: ChallengeBucketId.BattleBucket,
              moneyReward: -1,

              statChainTotalIfPassTest: statsIEliminationMatchVictories,
              noEnhancer,
              intStatChainReportedAndTested: StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination,
              intStatChainStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
              intStatChainTestStatAndValue: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3,
                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
            );
          }
          else
          {
            // This call is indented differently from the other completed calls, but its arguments
            // match the pending call above one for one.
            return new Challenge(
                ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_6,
                ChallengeImage.BackgroundBigGold01,
                ChallengeImage.BackgroundSmallCopper07,
                ChallengeImage.ForegroundBattle,
                3250,
                StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                new ContentString(StringId.Elimination),
                new ContentString("3"),
                new ContentString(StringId.RobotMediumPlural),
                contentStringBonus: null,
                contentStringBonus2: null,
                challengeBucketId: ChallengeBucketId.BattleBucket,
                moneyReward: -1
            );
          }

        // This is the Freeplay rubber-band variant of I3: three wins over humans, with
        // ConsecutiveMatchPlaysWithRubberBandingEnabled and 1 in the test. It shares the
        // rubber-banding quest string with I1Rb and I10Rb.
        case ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_2:
          if (isCompleted == false)
          {
            // Positional form: statsIFreeplayMatchVictories and noEnhancer come right after
            // moneyReward -1, followed by the tested stat, its starting value and the pass test.
            return new Challenge(
              ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_2,
              ChallengeImage.BackgroundBigGold01,
              ChallengeImage.BackgroundSmallCopper11,
              ChallengeImage.ForegroundBattle,
              3225,
              StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
              new ContentString(StringId.Freeplay),
              new ContentString("3"),
              new ContentString(StringId.PlayerHumanPlural),
              null,
              null,
              ChallengeBucketId.BattleBucket,
              -1,

              statsIFreeplayMatchVictories,
              noEnhancer,
              StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 3,
              StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
          }
          else
            return new Challenge(
              ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_2,
              ChallengeImage.BackgroundBigGold01,
              ChallengeImage.BackgroundSmallCopper11,
              ChallengeImage.ForegroundBattle,
              3225,
              StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
              new ContentString(StringId.Freeplay),
              new ContentString("3"),
              new ContentString(StringId.PlayerHumanPlural),
              null,
              null,
              ChallengeBucketId.BattleBucket,
              -1
            );

        // Freeplay wins over humans with a different handicap stat: target 2 and
        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1. The plural handicap string takes a
        // fourth value, so contentStringBonus carries "2". The second content string, also "2", is
        // the one that must match the test target 2.
        case ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_4:
          if (isCompleted == false)
          {
            // Trace: StartingValueFromStat reads TotalMatchVictoriesOverAnyHumanFreeplay.
            // TestStatAndResetStartingValueWhenQueried receives that same stat, target 2, the
            // Level2or3 handicap stat and 1.
            return new Challenge(
              ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_4,
              ChallengeImage.BackgroundBigGold01,
              ChallengeImage.BackgroundSmallSilver03,
              ChallengeImage.ForegroundBattle,
              3275,
              StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
              new ContentString(StringId.Freeplay),
              new ContentString("2"),
              new ContentString(StringId.PlayerHumanPlural),
              new ContentString("2"),
              null,
              ChallengeBucketId.BattleBucket,
              -1,

              statsIFreeplayMatchVictories,
              noEnhancer,
              StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2,
              StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
          }
          else
            return new Challenge(
              ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_4,
              ChallengeImage.BackgroundBigGold01,
              ChallengeImage.BackgroundSmallSilver03,
              ChallengeImage.ForegroundBattle,
              3275,
              StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
              new ContentString(StringId.Freeplay),
              new ContentString("2"),
              new ContentString(StringId.PlayerHumanPlural),
              new ContentString("2"),
              null,
              ChallengeBucketId.BattleBucket,
              -1
            );

        // Freeplay wins over medium-or-harder bots, target 3, with
        // ConsecutiveMatchPlaysUsingHandicapLevel3 and 1. The plural handicap string again gets a
        // bonus value, here "3", alongside the count "3".
        case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_6:
          if (isCompleted == false)
          {
            // This is the third handicap stat used in this method, after Level1or2or3 and
            // Level2or3. Each is passed with 1 after the target.
            return new Challenge(
              ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_6,
              ChallengeImage.BackgroundBigGold01,
              ChallengeImage.BackgroundSmallSilver07,
              ChallengeImage.ForegroundBattle,
              3300,
              StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
              new ContentString(StringId.Freeplay),
              new ContentString("3"),
              new ContentString(StringId.RobotMediumPlural),
              new ContentString("3"),
              null,
              ChallengeBucketId.BattleBucket,
              -1,

              statsIFreeplayMatchVictories,
              noEnhancer,
              StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3,
              StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
          }
          else
            return new Challenge(
              ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_6,
              ChallengeImage.BackgroundBigGold01,
              ChallengeImage.BackgroundSmallSilver07,
              ChallengeImage.ForegroundBattle,
              3300,
              StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
              new ContentString(StringId.Freeplay),
              new ContentString("3"),
              new ContentString(StringId.RobotMediumPlural),
              new ContentString("3"),
              null,
              ChallengeBucketId.BattleBucket,
              -1
            );
        // Freeplay timer against humans: 75 seconds shown and set, and two wins tested. The
        // enhancer uses countdownSessionTimerPlayerPosition 2 and PlayerType.Local. Compared with
        // I70, both the position literal and the target move from 1 to 2, and the mode moves to
        // Freeplay.
        case ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_1:
          if (isCompleted == false)
          {
            // sessionTimeRemainingSeconds: 75 repeats the "75" content string. The two are
            // separate literals, as are the "2" shown and the target 2.
            return new Challenge(
              ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_1,
              ChallengeImage.BackgroundBigGold01,
              ChallengeImage.BackgroundSmallSilver10,
              ChallengeImage.ForegroundBattle,
              3300,
              StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
              new ContentString(StringId.Freeplay),
              new ContentString("75"),
              new ContentString("2"),
              new ContentString(StringId.PlayerHumanPlural),
              null,
              ChallengeBucketId.BattleBucket,
              -1,

              statsIFreeplayMatchVictories,
              new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, trueIfNoMismatchesAndLevelMustComplete: true,
              sessionTimeRemainingSeconds: 75, countdownSessionTimerPlayerPosition: 2,
                countdownTimerBotType: PlayerType.Local),
              StatType.TotalMatchVictoriesOverAnyHumanFreeplay,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2)
              );
          }
          else
            return new Challenge(
              ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_1,
              ChallengeImage.BackgroundBigGold01,
              ChallengeImage.BackgroundSmallSilver10,
              ChallengeImage.ForegroundBattle,
              3300,
              StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
              new ContentString(StringId.Freeplay),
              new ContentString("75"),
              new ContentString("2"),
              new ContentString(StringId.PlayerHumanPlural),
              null,
              ChallengeBucketId.BattleBucket,
              -1
          );
        // This is the Elimination mirror of I40 suffix 6: three wins over medium-or-harder bots,
        // with the level-3 handicap stat and 1, the plural string and a bonus "3". It shares the
        // number 3350 with I10Rb below.
        case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_6:
          if (isCompleted == false)
          {
            // The pending call tests the same TotalMatchVictoriesOverMediumBotOrHarderElimination
            // stat as I1, I7 and I1Rb, but adds the Level3 handicap condition.
            return new Challenge(
              ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_6,
              ChallengeImage.BackgroundBigGold01,
              ChallengeImage.BackgroundSmallGold03,
              ChallengeImage.ForegroundBattle,
              3350,
              StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
              new ContentString(StringId.Elimination),
              new ContentString("3"),
              new ContentString(StringId.RobotMediumPlural),
              new ContentString("3"),
              null,
              ChallengeBucketId.BattleBucket,
              -1,

              statsIEliminationMatchVictories,
              noEnhancer,
              StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3,
              StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
          }
          else
            return new Challenge(
              ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_6,
              ChallengeImage.BackgroundBigGold01,
              ChallengeImage.BackgroundSmallGold03,
              ChallengeImage.ForegroundBattle,
              3350,
              StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
              new ContentString(StringId.Elimination),
              new ContentString("3"),
              new ContentString(StringId.RobotMediumPlural),
              new ContentString("3"),
              null,
              ChallengeBucketId.BattleBucket,
              -1
            );
        // This is the Freeplay rubber-band variant of I10: three wins over medium-or-harder bots,
        // plus ConsecutiveMatchPlaysWithRubberBandingEnabled with 1. That makes four cases here
        // that test TotalMatchVictoriesOverMediumBotOrHarderFreeplay: I10, I8, I40 suffix 6 and
        // this one.
        case ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_6:
          if (isCompleted == false)
          {
            // The positional form again, with no bonus strings, because the rubber-banding quest
            // string takes only mode, count and opponent.
            return new Challenge(
              ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_6,
              ChallengeImage.BackgroundBigGold01,
              ChallengeImage.BackgroundSmallGold06,
              ChallengeImage.ForegroundBattle,
              3350,
              StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
              new ContentString(StringId.Freeplay),
              new ContentString("3"),
              new ContentString(StringId.RobotMediumPlural),
              null,
              null,
              ChallengeBucketId.BattleBucket,
              -1,

              statsIFreeplayMatchVictories,
              noEnhancer,
              StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay,
              StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
              TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3,
              StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
          }
          else
            return new Challenge(
              ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_6,
              ChallengeImage.BackgroundBigGold01,
              ChallengeImage.BackgroundSmallGold06,
              ChallengeImage.ForegroundBattle,
              3350,
              StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
              new ContentString(StringId.Freeplay),
              new ContentString("3"),
              new ContentString(StringId.RobotMediumPlural),
              null,
              null,
              ChallengeBucketId.BattleBucket,
              -1
            );
        // Every ChallengeAndMedalId not matched above reaches this path, whatever the value of
        // isCompleted.
        default:
          return null;
      }
    }
  }
}
