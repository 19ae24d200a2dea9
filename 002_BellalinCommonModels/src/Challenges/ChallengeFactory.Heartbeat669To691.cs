/*
 * Turns one Heartbeat challenge id into a newly built Challenge, in one of two forms picked by
 * whether the player has already completed it. The in-progress form carries a stat set to track, a
 * gameplay enhancer slot (a countdown timer, a horizontal move counter, or noEnhancer) and a test
 * built by TestStat or TestStatAfterScore. The completed form keeps the same images, string id and
 * display values but passes null for those three. The stat sets, noEnhancer and both test builders
 * are members of the partial class ChallengeFactory, and ids not listed in the switch yield null.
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
        /// Each call builds a new Challenge; nothing is cached, so two calls with the same id
        /// return distinct objects. Arguments are positional: id, large background, small
        /// background, foreground, a numeric value, string id, five ContentString slots (unused
        /// ones null), bucket, -1, stat set, enhancer, StatType.Null, null, test. The numeric value
        /// never decreases from one case to the next in this switch (2800 up to 3325). Any edit to
        /// a case must be made in both of its branches, or the two forms of that challenge will
        /// show different text or images.
        /// </summary>
        private static Challenge GetHeartbeat669To691Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case has the same shape: the in-progress form comes first, the completed form
            // second. The ContentString values sit beside the string id and repeat the int
            // thresholds given to the test and the enhancer. Nothing links a string to its int
            // except that the literals match, so both must be changed together. For example, E8
            // passes "200" and "150", while its test needs 200 and its move counter gets 150.
            switch (challengeId)
            {


                // Score 200 within 150 horizontal moves: the enhancer's last argument, 150,
                // matches the second ContentString, and TestStat checks HeartbeatScoreInRound
                // against 200, the first ContentString.
                case ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_2:
                    // Only this branch attaches the stat set, the enhancer and the test; the
                    // completed form below passes null for all three.
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundHeartbeat, 2800, StringId.QuestHeartbeatScoreWithinMoves, new ContentString("200"), new ContentString("150"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 150), StatType.Null, null, TestStat(StatType.HeartbeatScoreInRound, 200));
                    }
                    // The completed form keeps every display argument of the branch above, so the
                    // finished challenge still shows the same images and "200"/"150" text, with no
                    // enhancer or test attached.
                    return new Challenge(ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundHeartbeat, 2800, StringId.QuestHeartbeatScoreWithinMoves, new ContentString("200"), new ContentString("150"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // The cleared-count threshold here is 1 and gets no ContentString; only the score
                // 250 does. The string id is the Singular one. TestStatAfterScore takes the
                // cleared stat and 1, then HeartbeatScoreInRound and 250.
                case ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_1:
                    // Across this switch the Singular string ids go with a count threshold of 1
                    // and the Plural ones with 2 or more (compare E34_1 with E34_2, and E32_3 with
                    // E32_4). Changing a threshold across that boundary means changing the string
                    // id as well.
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_1, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundHeartbeat, 2825, StringId.QuestHeartbeatBlocksClearedAfterScoreNoMismatchSingular, new ContentString("250"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShotBlocksCleared, noEnhancer, StatType.Null, null, TestStatAfterScore(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 1, StatType.HeartbeatScoreInRound, 250));
                    }
                    return new Challenge(ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_1, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundHeartbeat, 2825, StringId.QuestHeartbeatBlocksClearedAfterScoreNoMismatchSingular, new ContentString("250"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // Two wildcard triplets under a 90 countdown timer. The timer length appears
                // twice, as ContentString("90") and as the enhancer's last argument, and E40_3
                // below differs only in using 60.
                case ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_2:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundHeartbeat, 2875, StringId.QuestHeartbeatWildcardTripletTimerPlural, new ContentString("2"), new ContentString("90"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatWildcardTriplet, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 90), StatType.Null, null, TestStat(StatType.HeartbeatWildcardTriplets, 2));
                    }
                    return new Challenge(ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundHeartbeat, 2875, StringId.QuestHeartbeatWildcardTripletTimerPlural, new ContentString("2"), new ContentString("90"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // No enhancer: three blocks cleared (HeartbeatAllBlocksCleared >= 3 per TestStat),
                // shown by the single ContentString "3" with the Plural string id.
                case ChallengeAndMedalId.E3_HeartbeatBlocksCleared_2:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E3_HeartbeatBlocksCleared_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundHeartbeat, 2900, StringId.QuestHeartbeatBlocksClearedPlural, new ContentString("3"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksCleared, noEnhancer, StatType.Null, null, TestStat(StatType.HeartbeatAllBlocksCleared, 3));
                    }
                    return new Challenge(ChallengeAndMedalId.E3_HeartbeatBlocksCleared_2, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundHeartbeat, 2900, StringId.QuestHeartbeatBlocksClearedPlural, new ContentString("3"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // Uses HeartbeatScoreBeforeMismatch rather than HeartbeatScoreInRound, so the test
                // reads a different stat from E8 even with the same statsEHeartbeatBlocksShot set;
                // the threshold is 250.
                case ChallengeAndMedalId.E00_HeartbeatNoMismatch_4:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E00_HeartbeatNoMismatch_4, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundHeartbeat, 2900, StringId.QuestHeartbeatScoreNoMismatch, new ContentString("250"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, noEnhancer, StatType.Null, null, TestStat(StatType.HeartbeatScoreBeforeMismatch, 250));
                    }
                    return new Challenge(ChallengeAndMedalId.E00_HeartbeatNoMismatch_4, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundHeartbeat, 2900, StringId.QuestHeartbeatScoreNoMismatch, new ContentString("250"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // Two clears under a 35 timer: ContentString "2" feeds the count and "35" the
                // timer, matching TestStat(…, 2) and the enhancer's final 35.
                case ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_4:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_4, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundHeartbeat, 2950, StringId.QuestHeartbeatBlocksClearedTimerPlural, new ContentString("2"), new ContentString("35"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 35), StatType.Null, null, TestStat(StatType.HeartbeatAllBlocksCleared, 2));
                    }
                    return new Challenge(ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_4, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundHeartbeat, 2950, StringId.QuestHeartbeatBlocksClearedTimerPlural, new ContentString("2"), new ContentString("35"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // Three wildcard triplets with noEnhancer, against the timed E40 cases, which need
                // two. All three cases share the statsEHeartbeatWildcardTriplet set and the
                // HeartbeatWildcardTriplets stat.
                case ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_2:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_2, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundHeartbeat, 2950, StringId.QuestHeartbeatWildcardTripletPlural, new ContentString("3"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatWildcardTriplet, noEnhancer, StatType.Null, null, TestStat(StatType.HeartbeatWildcardTriplets, 3));
                    }
                    return new Challenge(ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_2, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundHeartbeat, 2950, StringId.QuestHeartbeatWildcardTripletPlural, new ContentString("3"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // Blocks cleared before a mismatch, threshold 3; E31_3 further down raises this to
                // 4 and otherwise uses the same string id and stat set.
                case ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_2:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_2, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundHeartbeat, 2975, StringId.QuestHeartbeatBlocksClearedNoMismatchPlural, new ContentString("3"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksCleared, noEnhancer, StatType.Null, null, TestStat(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 3));
                    }
                    return new Challenge(ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_2, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundHeartbeat, 2975, StringId.QuestHeartbeatBlocksClearedNoMismatchPlural, new ContentString("3"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // Same requirement as E40_2 (two wildcard triplets) but with the countdown cut
                // from 90 to 60, visible both in ContentString("60") and the enhancer.
                case ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_3:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_3, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundHeartbeat, 3000, StringId.QuestHeartbeatWildcardTripletTimerPlural, new ContentString("2"), new ContentString("60"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatWildcardTriplet, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 60), StatType.Null, null, TestStat(StatType.HeartbeatWildcardTriplets, 2));
                    }
                    return new Challenge(ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_3, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundHeartbeat, 3000, StringId.QuestHeartbeatWildcardTripletTimerPlural, new ContentString("2"), new ContentString("60"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // The ContentStrings come in test order: "2" is the cleared count (first
                // threshold) and "150" the score (second threshold). TestStatAfterScore pairs
                // HeartbeatAllBlocksCleared with 2 and HeartbeatScoreInRound with 150.
                case ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_3:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_3, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundHeartbeat, 3025, StringId.QuestHeartbeatBlocksClearedAfterScorePlural, new ContentString("2"), new ContentString("150"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShotBlocksCleared, noEnhancer, StatType.Null, null, TestStatAfterScore(StatType.HeartbeatAllBlocksCleared, 2, StatType.HeartbeatScoreInRound, 150));
                    }
                    return new Challenge(ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_3, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundHeartbeat, 3025, StringId.QuestHeartbeatBlocksClearedAfterScorePlural, new ContentString("2"), new ContentString("150"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // Two wildcard triplets once the round score reaches 300. It uses the
                // statsEHeartbeatBlocksShotWildcardTriplet set, which differs from the plain
                // triplet set of E4 and E40.
                case ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_2:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_2, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundHeartbeat, 3075, StringId.QuestHeartbeatWildcardTripletAfterScorePlural, new ContentString("2"), new ContentString("300"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShotWildcardTriplet, noEnhancer, StatType.Null, null, TestStatAfterScore(StatType.HeartbeatWildcardTriplets, 2, StatType.HeartbeatScoreInRound, 300));
                    }
                    return new Challenge(ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_2, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundHeartbeat, 3075, StringId.QuestHeartbeatWildcardTripletAfterScorePlural, new ContentString("2"), new ContentString("300"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // Here the lone ContentString "15" is the timer length, not a count: the test
                // threshold is 1 and gets no string, and the Singular id is used. This case and
                // E32_4 pass false as the enhancer's fourth argument, while every other enhancer
                // in this switch passes true.
                case ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_3:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_3, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundHeartbeat, 3075, StringId.QuestHeartbeatBlocksClearedTimerNoMismatchSingular, new ContentString("15"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 15), StatType.Null, null, TestStat(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_3, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundHeartbeat, 3075, StringId.QuestHeartbeatBlocksClearedTimerNoMismatchSingular, new ContentString("15"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // Plural counterpart of E34_1: two clears before a mismatch after score 250, so
                // both "2" and "250" are supplied.
                case ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_2:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_2, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundHeartbeat, 3100, StringId.QuestHeartbeatBlocksClearedAfterScoreNoMismatchPlural, new ContentString("2"), new ContentString("250"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShotBlocksCleared, noEnhancer, StatType.Null, null, TestStatAfterScore(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 2, StatType.HeartbeatScoreInRound, 250));
                    }
                    return new Challenge(ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_2, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundHeartbeat, 3100, StringId.QuestHeartbeatBlocksClearedAfterScoreNoMismatchPlural, new ContentString("2"), new ContentString("250"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // Highest score target here: 500 in HeartbeatScoreInRound under a 180 countdown,
                // with the timer value repeated in ContentString and enhancer.
                case ChallengeAndMedalId.E0_HeartbeatTimer_6:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_6, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundHeartbeat, 3125, StringId.QuestHeartbeatScoreTimer, new ContentString("500"), new ContentString("180"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 180), StatType.Null, null, TestStat(StatType.HeartbeatScoreInRound, 500));
                    }
                    return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_6, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundHeartbeat, 3125, StringId.QuestHeartbeatScoreTimer, new ContentString("500"), new ContentString("180"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // No ContentStrings at all, since the Singular string id needs no count here.
                // TestStatAfterScore's second pair is BlocksReachedBottomPlayableRow with 0, not a
                // score stat, and the first pair is cleared-before-mismatch with threshold 1.
                case ChallengeAndMedalId.E60_HeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatch_0:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E60_HeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatch_0, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundHeartbeat, 3150, StringId.QuestHeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatchSingular, null, null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksCleared, noEnhancer, StatType.Null, null, TestStatAfterScore(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 1, StatType.BlocksReachedBottomPlayableRow, 0));
                    }
                    return new Challenge(ChallengeAndMedalId.E60_HeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatch_0, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundHeartbeat, 3150, StringId.QuestHeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatchSingular, null, null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // Triplet streak of 100 with noEnhancer, tracked through statsEHeartbeatTriplets
                // and tested on HeartbeatTripletStreak.
                case ChallengeAndMedalId.E1_HeartbeatTripletStreak_3:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E1_HeartbeatTripletStreak_3, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundHeartbeat, 3175, StringId.QuestHeartbeatTripletStreak, new ContentString("100"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatTriplets, noEnhancer, StatType.Null, null, TestStat(StatType.HeartbeatTripletStreak, 100));
                    }
                    return new Challenge(ChallengeAndMedalId.E1_HeartbeatTripletStreak_3, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundHeartbeat, 3175, StringId.QuestHeartbeatTripletStreak, new ContentString("100"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // Three clears under a 45 timer; compared with E30_4 (2 in 35) both the count and
                // the time go up.
                case ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_5:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_5, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundHeartbeat, 3200, StringId.QuestHeartbeatBlocksClearedTimerPlural, new ContentString("3"), new ContentString("45"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 45), StatType.Null, null, TestStat(StatType.HeartbeatAllBlocksCleared, 3));
                    }
                    return new Challenge(ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_5, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundHeartbeat, 3200, StringId.QuestHeartbeatBlocksClearedTimerPlural, new ContentString("3"), new ContentString("45"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // Half the streak of E1_3 (50 instead of 100), but only after
                // HeartbeatScoreInRound reaches 300; the "50", "300" order again matches the
                // test's argument order.
                case ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_2:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_2, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundHeartbeat, 3200, StringId.QuestHeartbeatTripletStreakAfterScore, new ContentString("50"), new ContentString("300"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatTriplets, noEnhancer, StatType.Null, null, TestStatAfterScore(StatType.HeartbeatTripletStreak, 50, StatType.HeartbeatScoreInRound, 300));
                    }
                    return new Challenge(ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_2, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundHeartbeat, 3200, StringId.QuestHeartbeatTripletStreakAfterScore, new ContentString("50"), new ContentString("300"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // Four clears before a mismatch, one more than E31_2; the ContentString "4" and
                // the test threshold 4 must stay equal.
                case ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_3:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_3, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundHeartbeat, 3225, StringId.QuestHeartbeatBlocksClearedNoMismatchPlural, new ContentString("4"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksCleared, noEnhancer, StatType.Null, null, TestStat(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 4));
                    }
                    return new Challenge(ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_3, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundHeartbeat, 3225, StringId.QuestHeartbeatBlocksClearedNoMismatchPlural, new ContentString("4"), null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // Like E60, it has no ContentStrings and a Singular string id, with a single
                // wildcard triplet before a mismatch required by TestStat(…, 1).
                case ChallengeAndMedalId.E41_HeartbeatWildcardTripletNoMismatch_0:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E41_HeartbeatWildcardTripletNoMismatch_0, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundHeartbeat, 3275, StringId.QuestHeartbeatWildcardTripletNoMismatchSingular, null, null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatWildcardTriplet, noEnhancer, StatType.Null, null, TestStat(StatType.HeartbeatWildcardTripletsBeforeMismatch, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.E41_HeartbeatWildcardTripletNoMismatch_0, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundHeartbeat, 3275, StringId.QuestHeartbeatWildcardTripletNoMismatchSingular, null, null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // Two clears before a mismatch within a 30 timer. Like E32_3, it passes false as
                // the enhancer's fourth argument, and it uses the Plural id because the threshold
                // is 2.
                case ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_4:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_4, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundHeartbeat, 3300, StringId.QuestHeartbeatBlocksClearedTimerNoMismatchPlural, new ContentString("2"), new ContentString("30"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 30), StatType.Null, null, TestStat(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 2));
                    }
                    return new Challenge(ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_4, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundHeartbeat, 3300, StringId.QuestHeartbeatBlocksClearedTimerNoMismatchPlural, new ContentString("2"), new ContentString("30"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // The move-limited variant of E00: HeartbeatScoreBeforeMismatch must reach 200
                // within 160 horizontal moves, ten more moves than E8 allows for the same score.
                case ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_2:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_2, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundHeartbeat, 3300, StringId.QuestHeartbeatScoreWithinMovesNoMismatch, new ContentString("200"), new ContentString("160"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 160), StatType.Null, null, TestStat(StatType.HeartbeatScoreBeforeMismatch, 200));
                    }
                    return new Challenge(ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_2, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundHeartbeat, 3300, StringId.QuestHeartbeatScoreWithinMovesNoMismatch, new ContentString("200"), new ContentString("160"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);

                // Same as E33_3 except that the score threshold rises from 150 to 300, in both the
                // second ContentString and TestStatAfterScore.
                case ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_4:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_4, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundHeartbeat, 3325, StringId.QuestHeartbeatBlocksClearedAfterScorePlural, new ContentString("2"), new ContentString("300"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShotBlocksCleared, noEnhancer, StatType.Null, null, TestStatAfterScore(StatType.HeartbeatAllBlocksCleared, 2, StatType.HeartbeatScoreInRound, 300));
                    }
                    return new Challenge(ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_4, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundHeartbeat, 3325, StringId.QuestHeartbeatBlocksClearedAfterScorePlural, new ContentString("2"), new ContentString("300"), null, null, null, ChallengeBucketId.HeartbeatBucket, -1, null, null, StatType.Null, null, null);


                // Any id not listed above, including unknown values, returns null rather than
                // throwing, so callers must check the result for null before use.
                default:
                    return null;
            }
        }
    }
}
