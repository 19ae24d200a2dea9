/*
 * Builds the Challenge definition for each identifier in a fixed set of minimum-moves story
 * challenges and heartbeat-mode challenges, selected by a switch on the identifier. Every case
 * returns one of two constructions that share the same display and reward data: an active one that
 * carries stats, a gameplay enhancer and a completion test, and a completed one where those
 * tracking slots are null or StatType.Null. Minimum-moves cases tie the challenge to a story level
 * number and test a story-victory stat against a starting value. Heartbeat cases use -1 for the
 * level and test a heartbeat stat against a fixed threshold. Identifiers outside this set yield
 * null.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
using System.Diagnostics.Contracts;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns a new Challenge for challengeId, or null when the identifier has no case here,
        /// so callers must be ready for null. isCompleted only changes the last five constructor
        /// arguments; every other argument is identical in both branches of a case, so an edit to
        /// an image, reward number, text id, content string, bucket or level value must be made in
        /// both returns to keep the completed and active versions of a challenge looking the same.
        /// </summary>
        private static Challenge GetMinimumMovements525To528Heartbeat620To641Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case section ends in a return on both paths of its if/else, which is what lets
            // the sections follow one another without break statements; a new case must also
            // return on every path or the switch will not compile.
            switch (challengeId)
            {
                // Minimum-moves story challenge. The first content string is the level label shown
                // to the player and the second is the move limit; the limit "80" is repeated as
                // the last enhancer argument, so the displayed limit and the enforced counter must
                // be changed together.
                case ChallengeAndMedalId.C_MinMoves_95:
                    // The not-completed branch builds the tracking version; the else branch builds
                    // the display-only version with tracking removed.
                    if (!isCompleted)
                    {
                        // Here 1117 appears twice, once as the Challenge level argument and once
                        // as the third enhancer argument, and both must match for the move counter
                        // to attach to the same level the challenge refers to. The same
                        // StatType.TotalMatchVictoriesStoryLevel is passed as the tracked stat, to
                        // StartingValueFromStat and to TestStatAndResetStartingValueWhenQueried
                        // with target 1, so all three must name one stat.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_95, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundMinimumMovements, 3775, StringId.QuestStoryMinMoves, new ContentString("11-18"), new ContentString("80"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 1117, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1117, true, 0, 0, 0, false, PlayerType.None, false, 0, 80), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        // The completed version keeps the level value 1117 but passes null stats,
                        // null enhancer, StatType.Null, a null starting value and a null test, so
                        // nothing about it is measured any further.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_95, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundMinimumMovements, 3775, StringId.QuestStoryMinMoves, new ContentString("11-18"), new ContentString("80"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 1117, null, null, StatType.Null, null, null);
                    }

                // Same pattern as the previous minimum-moves case with label "11-24", level value
                // 1123 and move limit 45; only the small background differs among the images.
                case ChallengeAndMedalId.C_MinMoves_96:
                    if (!isCompleted)
                    {
                        // The move limit 45 appears both as the displayed content string and as
                        // the enhancer's final argument, and 1123 both as the level argument and
                        // as the enhancer's third argument; each pair must stay in step.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_96, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundMinimumMovements, 3775, StringId.QuestStoryMinMoves, new ContentString("11-24"), new ContentString("45"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 1123, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1123, true, 0, 0, 0, false, PlayerType.None, false, 0, 45), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_96, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundMinimumMovements, 3775, StringId.QuestStoryMinMoves, new ContentString("11-24"), new ContentString("45"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 1123, null, null, StatType.Null, null, null);
                    }
                // Minimum-moves case for label "11-26", level value 1125 and move limit 36; its
                // reward number 3800 is higher than the 3775 of the two cases above.
                case ChallengeAndMedalId.C_MinMoves_97:
                    if (!isCompleted)
                    {
                        // As in the other minimum-moves cases, the win condition is one
                        // story-level victory counted from the starting value captured by
                        // StartingValueFromStat, while the horizontal moves counter set to 36
                        // limits the moves available in that level.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_97, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundMinimumMovements, 3800, StringId.QuestStoryMinMoves, new ContentString("11-26"), new ContentString("36"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 1125, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1125, true, 0, 0, 0, false, PlayerType.None, false, 0, 36), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_97, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundMinimumMovements, 3800, StringId.QuestStoryMinMoves, new ContentString("11-26"), new ContentString("36"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 1125, null, null, StatType.Null, null, null);
                    }

                // Last minimum-moves case in this group: label "11-28", level value 1127, move
                // limit 48, reward number 3800.
                case ChallengeAndMedalId.C_MinMoves_98:
                    if (!isCompleted)
                    {
                        // Same argument layout as the cases above; 1127 and 48 each appear twice
                        // and both occurrences must be edited together.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_98, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundMinimumMovements, 3800, StringId.QuestStoryMinMoves, new ContentString("11-28"), new ContentString("48"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 1127, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 1127, true, 0, 0, 0, false, PlayerType.None, false, 0, 48), StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_98, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundMinimumMovements, 3800, StringId.QuestStoryMinMoves, new ContentString("11-28"), new ContentString("48"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 1127, null, null, StatType.Null, null, null);
                    }

                // First heartbeat case. From here on every challenge uses
                // ChallengeBucketId.HeartbeatBucket, passes -1 where minimum-moves cases pass a
                // level number, and the reward numbers rise with each case, from 450 here to 1900
                // in the last one.
                case ChallengeAndMedalId.E7_HeartbeatScore_0:
                    if (!isCompleted)
                    {
                        // The content string "150" is the number shown to the player and the
                        // TestStat threshold on HeartbeatScoreInRound is also 150. With noEnhancer
                        // there is no timer or move limit, and with StatType.Null and a null
                        // starting value the test compares the stat against the threshold directly
                        // rather than against a captured baseline.
                        return new Challenge(ChallengeAndMedalId.E7_HeartbeatScore_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundHeartbeat, 450, StringId.QuestHeartbeatScore, new ContentString("150"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, noEnhancer, StatType.Null, null, TestStat(StatType.HeartbeatScoreInRound, 150));
                    }
                    else
                    {
                        // The completed heartbeat version keeps every display argument and drops
                        // the stats, enhancer and test, the same way the minimum-moves completed
                        // versions do.
                        return new Challenge(ChallengeAndMedalId.E7_HeartbeatScore_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundHeartbeat, 450, StringId.QuestHeartbeatScore, new ContentString("150"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Score-before-mismatch challenge: the displayed "50" and the TestStat threshold
                // on HeartbeatScoreBeforeMismatch are both 50, and no enhancer is attached.
                case ChallengeAndMedalId.E00_HeartbeatNoMismatch_0:
                    if (!isCompleted)
                    {
                        // Unlike the plain score cases, this one tests
                        // HeartbeatScoreBeforeMismatch instead of HeartbeatScoreInRound; the text
                        // id QuestHeartbeatScoreNoMismatch and the stat type must be chosen
                        // together.
                        return new Challenge(ChallengeAndMedalId.E00_HeartbeatNoMismatch_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundHeartbeat, 650, StringId.QuestHeartbeatScoreNoMismatch, new ContentString("50"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, noEnhancer, StatType.Null, null, TestStat(StatType.HeartbeatScoreBeforeMismatch, 50));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E00_HeartbeatNoMismatch_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundHeartbeat, 650, StringId.QuestHeartbeatScoreNoMismatch, new ContentString("50"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Timed score challenge. The first content string "50" is the score target and the
                // second "30" is the timer value; the timer also appears as the last argument of
                // the CountdownTimer enhancer.
                case ChallengeAndMedalId.E0_HeartbeatTimer_0:
                    if (!isCompleted)
                    {
                        // The enhancer uses ChallengeGameplayEnhancerType.CountdownTimer with
                        // ModeType.Heartbeat and -1 in the level slot, matching the challenge's
                        // own -1. The score test is the same TestStat(HeartbeatScoreInRound, 50)
                        // form used by the untimed score cases; the countdown enhancer sets the
                        // time limit alongside that test.
                        return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundHeartbeat, 750, StringId.QuestHeartbeatScoreTimer, new ContentString("50"), new ContentString("30"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 30), StatType.Null, null, TestStat(StatType.HeartbeatScoreInRound, 50));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundHeartbeat, 750, StringId.QuestHeartbeatScoreTimer, new ContentString("50"), new ContentString("30"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Triplet-streak challenge: the displayed "25" matches the TestStat threshold on
                // HeartbeatTripletStreak, and the stats value switches to statsEHeartbeatTriplets
                // instead of the blocks-shot set used by the score cases.
                case ChallengeAndMedalId.E1_HeartbeatTripletStreak_0:
                    if (!isCompleted)
                    {
                        // No enhancer is attached, so the streak only has to reach 25 at some
                        // point while the stat is checked.
                        return new Challenge(ChallengeAndMedalId.E1_HeartbeatTripletStreak_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundHeartbeat, 850, StringId.QuestHeartbeatTripletStreak, new ContentString("25"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatTriplets, noEnhancer, StatType.Null, null, TestStat(StatType.HeartbeatTripletStreak, 25));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E1_HeartbeatTripletStreak_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundHeartbeat, 850, StringId.QuestHeartbeatTripletStreak, new ContentString("25"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Score-within-moves challenge: "150" is the score target and the second "150" is
                // the move allowance, enforced by a HorizontalMovesCounter enhancer under
                // ModeType.Heartbeat.
                case ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_0:
                    if (!isCompleted)
                    {
                        // The enhancer's last argument 150 must match the second content string,
                        // and the TestStat threshold 150 must match the first; here the two values
                        // happen to be equal, but they are separate settings, as
                        // E8_HeartbeatScoreWithinMoves_1 with 100 and 80 shows.
                        return new Challenge(ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundHeartbeat, 925, StringId.QuestHeartbeatScoreWithinMoves, new ContentString("150"), new ContentString("150"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 150), StatType.Null, null, TestStat(StatType.HeartbeatScoreInRound, 150));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundHeartbeat, 925, StringId.QuestHeartbeatScoreWithinMoves, new ContentString("150"), new ContentString("150"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Second no-mismatch score tier: target 100 in both the content string and the
                // HeartbeatScoreBeforeMismatch test, reward number 1000.
                case ChallengeAndMedalId.E00_HeartbeatNoMismatch_1:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E00_HeartbeatNoMismatch_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundHeartbeat, 1000, StringId.QuestHeartbeatScoreNoMismatch, new ContentString("100"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, noEnhancer, StatType.Null, null, TestStat(StatType.HeartbeatScoreBeforeMismatch, 100));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E00_HeartbeatNoMismatch_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundHeartbeat, 1000, StringId.QuestHeartbeatScoreNoMismatch, new ContentString("100"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Second timed score tier: score target 100, timer 60. Both numbers are repeated,
                // 100 in the test and 60 in the CountdownTimer enhancer.
                case ChallengeAndMedalId.E0_HeartbeatTimer_1:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundHeartbeat, 1075, StringId.QuestHeartbeatScoreTimer, new ContentString("100"), new ContentString("60"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 60), StatType.Null, null, TestStat(StatType.HeartbeatScoreInRound, 100));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundHeartbeat, 1075, StringId.QuestHeartbeatScoreTimer, new ContentString("100"), new ContentString("60"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Timed no-mismatch challenge combining a 30 countdown with a score target of 50
                // tested on HeartbeatScoreBeforeMismatch.
                case ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_0:
                    if (!isCompleted)
                    {
                        // The fourth enhancer argument is false here, whereas every other enhancer
                        // in this method passes true; only the two E01_HeartbeatNoMismatchTimer
                        // cases use false, so that value is part of what sets these cases apart
                        // and should be kept when the case is copied.
                        return new Challenge(ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundHeartbeat, 1150, StringId.QuestHeartbeatScoreTimerNoMismatch, new ContentString("50"), new ContentString("30"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 30), StatType.Null, null, TestStat(StatType.HeartbeatScoreBeforeMismatch, 50));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundHeartbeat, 1150, StringId.QuestHeartbeatScoreTimerNoMismatch, new ContentString("50"), new ContentString("30"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Clear-all-blocks challenge. No content strings are passed, and the singular text
                // id QuestHeartbeatBlocksClearedSingular goes with that, since there is no count
                // to show.
                case ChallengeAndMedalId.E3_HeartbeatBlocksCleared_0:
                    if (!isCompleted)
                    {
                        // The test is TestStat(HeartbeatAllBlocksCleared, 1), meaning one full
                        // clear is enough, and the stats value is statsEHeartbeatBlocksCleared to
                        // match what is being measured. This case also moves to
                        // BackgroundBigCopper02, which the next several cases share.
                        return new Challenge(ChallengeAndMedalId.E3_HeartbeatBlocksCleared_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundHeartbeat, 1225, StringId.QuestHeartbeatBlocksClearedSingular, null, null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksCleared, noEnhancer, StatType.Null, null, TestStat(StatType.HeartbeatAllBlocksCleared, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E3_HeartbeatBlocksCleared_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundHeartbeat, 1225, StringId.QuestHeartbeatBlocksClearedSingular, null, null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Triplet streak counted only after a score is reached: the content strings "25"
                // and "150" are the streak target and the score that must be reached first.
                case ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_0:
                    if (!isCompleted)
                    {
                        // TestStatAfterScore takes the tested stat and its threshold first
                        // (HeartbeatTripletStreak, 25) and the gating stat and its threshold
                        // second (HeartbeatScoreInRound, 150), so the content string order matches
                        // the argument order: streak first, score second.
                        return new Challenge(ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundHeartbeat, 1275, StringId.QuestHeartbeatTripletStreakAfterScore, new ContentString("25"), new ContentString("150"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatTriplets, noEnhancer, StatType.Null, null, TestStatAfterScore(StatType.HeartbeatTripletStreak, 25, StatType.HeartbeatScoreInRound, 150));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundHeartbeat, 1275, StringId.QuestHeartbeatTripletStreakAfterScore, new ContentString("25"), new ContentString("150"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Third timed score tier: score target 200 with a timer of 90.
                case ChallengeAndMedalId.E0_HeartbeatTimer_2:
                    if (!isCompleted)
                    {
                        // Same argument layout as the other E0_HeartbeatTimer cases; 200 appears
                        // as the content string and the TestStat threshold, and 90 as the content
                        // string and the CountdownTimer's final argument.
                        return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_2, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundHeartbeat, 1325, StringId.QuestHeartbeatScoreTimer, new ContentString("200"), new ContentString("90"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 90), StatType.Null, null, TestStat(StatType.HeartbeatScoreInRound, 200));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_2, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundHeartbeat, 1325, StringId.QuestHeartbeatScoreTimer, new ContentString("200"), new ContentString("90"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Second triplet-streak tier with a target of 50, double the 25 of
                // E1_HeartbeatTripletStreak_0; the same statsEHeartbeatTriplets value and
                // noEnhancer are used.
                case ChallengeAndMedalId.E1_HeartbeatTripletStreak_1:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E1_HeartbeatTripletStreak_1, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundHeartbeat, 1400, StringId.QuestHeartbeatTripletStreak, new ContentString("50"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatTriplets, noEnhancer, StatType.Null, null, TestStat(StatType.HeartbeatTripletStreak, 50));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E1_HeartbeatTripletStreak_1, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundHeartbeat, 1400, StringId.QuestHeartbeatTripletStreak, new ContentString("50"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Timed clear-all-blocks challenge. Its single content string "60" is the timer
                // value, not a count, because the test target is one full clear.
                case ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_0:
                    if (!isCompleted)
                    {
                        // The 60 shown to the player is the same 60 passed as the CountdownTimer's
                        // last argument, and the test is TestStat(HeartbeatAllBlocksCleared, 1) as
                        // in the untimed clear case.
                        return new Challenge(ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundHeartbeat, 1475, StringId.QuestHeartbeatBlocksClearedTimerSingular, new ContentString("60"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 60), StatType.Null, null, TestStat(StatType.HeartbeatAllBlocksCleared, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundHeartbeat, 1475, StringId.QuestHeartbeatBlocksClearedTimerSingular, new ContentString("60"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Score within moves without a mismatch: target 100 and a move allowance of 100.
                case ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_0:
                    if (!isCompleted)
                    {
                        // This case pairs a HorizontalMovesCounter enhancer with a
                        // HeartbeatScoreBeforeMismatch test, unlike E8_HeartbeatScoreWithinMoves,
                        // which tests HeartbeatScoreInRound; the text id
                        // QuestHeartbeatScoreWithinMovesNoMismatch reflects that pairing.
                        return new Challenge(ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundHeartbeat, 1525, StringId.QuestHeartbeatScoreWithinMovesNoMismatch, new ContentString("100"), new ContentString("100"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 100), StatType.Null, null, TestStat(StatType.HeartbeatScoreBeforeMismatch, 100));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundHeartbeat, 1525, StringId.QuestHeartbeatScoreWithinMovesNoMismatch, new ContentString("100"), new ContentString("100"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Clear all blocks after reaching a score. Its single content string "150" is the
                // gating score, since the clear itself needs no number.
                case ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_0:
                    if (!isCompleted)
                    {
                        // TestStatAfterScore(HeartbeatAllBlocksCleared, 1, HeartbeatScoreInRound,
                        // 150) gates one full clear behind a round score of 150. The stats value
                        // is statsEHeartbeatBlocksShotBlocksCleared, the only case here that uses
                        // it, covering both the score and the clear.
                        return new Challenge(ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundHeartbeat, 1550, StringId.QuestHeartbeatBlocksClearedAfterScoreSingular, new ContentString("150"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShotBlocksCleared, noEnhancer, StatType.Null, null, TestStatAfterScore(StatType.HeartbeatAllBlocksCleared, 1, StatType.HeartbeatScoreInRound, 150));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundHeartbeat, 1550, StringId.QuestHeartbeatBlocksClearedAfterScoreSingular, new ContentString("150"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Short timed score tier: score target 50 within a timer of 15, the smallest timer
                // value in this method.
                case ChallengeAndMedalId.E0_HeartbeatTimer_3:
                    if (!isCompleted)
                    {
                        // Same layout as the other timed score cases; 50 goes to the TestStat
                        // threshold and 15 to the CountdownTimer's final argument.
                        return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_3, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundHeartbeat, 1600, StringId.QuestHeartbeatScoreTimer, new ContentString("50"), new ContentString("15"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 15), StatType.Null, null, TestStat(StatType.HeartbeatScoreInRound, 50));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_3, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundHeartbeat, 1600, StringId.QuestHeartbeatScoreTimer, new ContentString("50"), new ContentString("15"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Third no-mismatch score tier with target 150. This case moves to
                // BackgroundBigSilver01, which the remaining cases share.
                case ChallengeAndMedalId.E00_HeartbeatNoMismatch_2:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E00_HeartbeatNoMismatch_2, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundHeartbeat, 1675, StringId.QuestHeartbeatScoreNoMismatch, new ContentString("150"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, noEnhancer, StatType.Null, null, TestStat(StatType.HeartbeatScoreBeforeMismatch, 150));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E00_HeartbeatNoMismatch_2, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundHeartbeat, 1675, StringId.QuestHeartbeatScoreNoMismatch, new ContentString("150"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Wildcard triplet challenge with no content strings and a singular text id,
                // because the target is a single occurrence.
                case ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_0:
                    if (!isCompleted)
                    {
                        // The test is TestStat(HeartbeatWildcardTriplets, 1) with the
                        // statsEHeartbeatWildcardTriplet value; the stats value name is singular
                        // while the stat type is plural, and both are used here as they stand.
                        return new Challenge(ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundHeartbeat, 1725, StringId.QuestHeartbeatWildcardTripletSingular, null, null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatWildcardTriplet, noEnhancer, StatType.Null, null, TestStat(StatType.HeartbeatWildcardTriplets, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundHeartbeat, 1725, StringId.QuestHeartbeatWildcardTripletSingular, null, null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Second timed no-mismatch tier: score 100 before a mismatch within a timer of 60.
                case ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_1:
                    if (!isCompleted)
                    {
                        // As in E01_HeartbeatNoMismatchTimer_0, the fourth enhancer argument is
                        // false, and the timer value 60 must match the second content string.
                        return new Challenge(ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundHeartbeat, 1775, StringId.QuestHeartbeatScoreTimerNoMismatch, new ContentString("100"), new ContentString("60"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 60), StatType.Null, null, TestStat(StatType.HeartbeatScoreBeforeMismatch, 100));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundHeartbeat, 1775, StringId.QuestHeartbeatScoreTimerNoMismatch, new ContentString("100"), new ContentString("60"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Challenge counting blocks removed before any removal from the center; the
                // displayed "42" and the TestStat threshold on
                // BlocksRemovedBeforeRemovingFromCenter are both 42.
                case ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_0:
                    if (!isCompleted)
                    {
                        // This is the only heartbeat case here whose stat type name does not begin
                        // with Heartbeat; it still uses the statsEHeartbeatBlocksShot value and no
                        // enhancer.
                        return new Challenge(ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundHeartbeat, 1800, StringId.QuestHeartbeatNoRemovingFromCenter, new ContentString("42"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, noEnhancer, StatType.Null, null, TestStat(StatType.BlocksRemovedBeforeRemovingFromCenter, 42));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundHeartbeat, 1800, StringId.QuestHeartbeatNoRemovingFromCenter, new ContentString("42"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Clear all blocks without a mismatch: no content strings, singular text id, and a
                // test of one HeartbeatAllBlocksClearedBeforeMismatch.
                case ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_0:
                    if (!isCompleted)
                    {
                        // Compared with E3_HeartbeatBlocksCleared_0, only the stat type, text id,
                        // images and reward number change; the threshold stays at 1.
                        return new Challenge(ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundHeartbeat, 1825, StringId.QuestHeartbeatBlocksClearedNoMismatchSingular, null, null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksCleared, noEnhancer, StatType.Null, null, TestStat(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_0, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundHeartbeat, 1825, StringId.QuestHeartbeatBlocksClearedNoMismatchSingular, null, null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Second score-within-moves tier: score target 100 and move allowance 80. Here the
                // two content strings differ, which shows which one feeds which argument.
                case ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_1:
                    if (!isCompleted)
                    {
                        // 100 goes to the TestStat threshold on HeartbeatScoreInRound and 80 to
                        // the HorizontalMovesCounter's final argument. The reward number 1900 is
                        // the highest among the heartbeat cases in this method.
                        return new Challenge(ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundHeartbeat, 1900, StringId.QuestHeartbeatScoreWithinMoves, new ContentString("100"), new ContentString("80"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 80), StatType.Null, null, TestStat(StatType.HeartbeatScoreInRound, 100));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_1, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundHeartbeat, 1900, StringId.QuestHeartbeatScoreWithinMoves, new ContentString("100"), new ContentString("80"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);
                    }

                // Any identifier not listed above, including those from other challenge groups,
                // falls through to null rather than throwing, so an unknown or unsupported id is
                // reported only through the null result.
                default:
                    return null;
            }
        }
    }
}
