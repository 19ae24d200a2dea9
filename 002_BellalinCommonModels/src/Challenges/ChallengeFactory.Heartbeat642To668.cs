/*
 * Maps each Heartbeat challenge id handled here to a newly built Challenge, in one of two shapes
 * chosen by whether the player has finished it. For every id, both shapes get the same id, three
 * images, rising number, string id, text parameters and bucket. The unfinished shape also gets a
 * stat set, an enhancer (noEnhancer, a CountdownTimer or a HorizontalMovesCounter bound to
 * ModeType.Heartbeat) and a pass test from TestStat or TestStatAfterScore. The finished shape
 * passes null in those three places. Text parameters are strings that repeat the numbers in the
 * test and enhancer, so edit them together; unknown ids yield null.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        #region Common Settings

        /// <summary>
        /// Builds a fresh Challenge on every call and keeps no state of its own; the only shared
        /// values it reads are ChallengeFactory's static stat sets and noEnhancer. isCompleted
        /// decides only whether the stat set, enhancer and test are attached; the display arguments
        /// are identical in both branches, so a challenge shows the same text and images before and
        /// after it is finished. Any id without a case here returns null rather than throwing.
        /// </summary>
        private static Challenge GetHeartbeat642To668Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Cases appear in non-decreasing order of the fifth constructor argument, from 1950 to
            // 2775, with ties at 2000, 2375, 2500 and 2775. Big backgrounds step through Silver01,
            // Silver02, Gold01, Gold02 and Platinum01 in the same order. The switch itself does
            // not depend on this order; each case is matched by id alone.
            switch(challengeId)
            {
                // Heartbeat
                case ChallengeAndMedalId.E3_HeartbeatBlocksCleared_1:
                    {
                        // Unfinished branch: attaches statsEHeartbeatBlocksCleared and noEnhancer,
                        // and tests HeartbeatAllBlocksCleared against 2. That 2 is the number
                        // shown by the "2" text parameter, and it is why the Plural string id is
                        // used.
                        if(!isCompleted)
                        {
                            // Constructor argument layout shared by every call in this switch: id,
                            // big background, small background, foreground, the rising number,
                            // string id, five text slots (unused ones null), bucket, -1, stat set,
                            // enhancer, StatType.Null, null, test.
                            return new Challenge(
                                ChallengeAndMedalId.E3_HeartbeatBlocksCleared_1,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow06,
                                ChallengeImage.ForegroundHeartbeat,
                                1950,
                                StringId.QuestHeartbeatBlocksClearedPlural,
                                new ContentString("2"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksCleared, noEnhancer, StatType.Null, null,
                                TestStat(StatType.HeartbeatAllBlocksCleared, 2));
                        }
                        // Finished branch: repeats every display value above but passes null for
                        // stat set, enhancer and test, so the completed record carries nothing to
                        // measure or check. A change to an image, number or text above must be
                        // repeated here or the two shapes drift apart.
                        return new Challenge(
                            ChallengeAndMedalId.E3_HeartbeatBlocksCleared_1,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow06,
                            ChallengeImage.ForegroundHeartbeat,
                            1950,
                            StringId.QuestHeartbeatBlocksClearedPlural,
                            new ContentString("2"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // The only TestStatAfterScore case with two text parameters, one per threshold.
                // The other gated cases show one value or, for
                // E6_HeartbeatClearAfterBlocksHaveReachedBottomRow_0, none.
                case ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_1:
                    {
                        // Uses statsEHeartbeatTriplets, the same stat set as
                        // E1_HeartbeatTripletStreak_2, since both tests read
                        // HeartbeatTripletStreak. Here the streak of 50 is gated on a
                        // HeartbeatScoreInRound of 150, and no enhancer is attached.
                        if(!isCompleted)
                        {
                            // This test is passed when the triplet streak reaches 50 after the
                            // round score reaches 150. The text values are "50" and "150". Edit
                            // the text and the threshold together so the description keeps
                            // matching the test.
                            return new Challenge(
                                ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_1,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallCopper02,
                                ChallengeImage.ForegroundHeartbeat,
                                2000,
                                StringId.QuestHeartbeatTripletStreakAfterScore,
                                new ContentString("50"), new ContentString("150"), null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatTriplets, noEnhancer, StatType.Null, null,
                                TestStatAfterScore(StatType.HeartbeatTripletStreak, 50, StatType.HeartbeatScoreInRound, 150));
                        }
                        // Finished form keeps both "50" and "150" in the first two text slots, so
                        // the completed description shows the same thresholds the test used.
                        return new Challenge(
                            ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_1,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper02,
                            ChallengeImage.ForegroundHeartbeat,
                            2000,
                            StringId.QuestHeartbeatTripletStreakAfterScore,
                            new ContentString("50"), new ContentString("150"), null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // A countdown of 30 with a single clear required. The one text parameter is the
                // timer value "30", not the count, and the count of 1 in the test goes with the
                // Singular string. Compare E30_HeartbeatBlocksClearedTimer_2, where a count of 2
                // switches to the Plural string and adds "2" before "60".
                case ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_1:
                    {
                        // The enhancer's last argument, 30, must equal the "30" text parameter.
                        // Its fourth argument is true, as in every CountdownTimer case here whose
                        // test does not read a BeforeMismatch stat.
                        if(!isCompleted)
                        {
                            // Every enhancer built in this switch passes the same fixed arguments:
                            // ModeType.Heartbeat, -1, three zeros, false, PlayerType.None, false
                            // and 0. Only the type, the fourth flag and the last number vary.
                            return new Challenge(
                                ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_1,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallCopper09,
                                ChallengeImage.ForegroundHeartbeat,
                                2000,
                                StringId.QuestHeartbeatBlocksClearedTimerSingular,
                                new ContentString("30"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksCleared,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 30),
                                StatType.Null, null,
                                TestStat(StatType.HeartbeatAllBlocksCleared, 1));
                        }
                        // Finished form has no enhancer, so no CountdownTimer is attached to the
                        // completed record, even though "30" still appears in its text.
                        return new Challenge(
                            ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_1,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper09,
                            ChallengeImage.ForegroundHeartbeat,
                            2000,
                            StringId.QuestHeartbeatBlocksClearedTimerSingular,
                            new ContentString("30"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // Test stat BlocksRemovedBeforeRemovingFromCenter with threshold 47, the number in
                // the "47" text. E5_HeartbeatNoRemovingFromCenter_2 reuses the same string id and
                // stat with 52.
                case ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_1:
                    {
                        // Pairs this test with statsEHeartbeatBlocksShot rather than a
                        // blocks-cleared set, and attaches noEnhancer, so no timer or move limit
                        // applies.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_1,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallSilver05,
                                ChallengeImage.ForegroundHeartbeat,
                                2050,
                                StringId.QuestHeartbeatNoRemovingFromCenter,
                                new ContentString("47"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksShot, noEnhancer, StatType.Null, null,
                                TestStat(StatType.BlocksRemovedBeforeRemovingFromCenter, 47));
                        }
                        // Finished form keeps "47" and the shared string id; only the three
                        // trailing gameplay values become null.
                        return new Challenge(
                            ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_1,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver05,
                            ChallengeImage.ForegroundHeartbeat,
                            2050,
                            StringId.QuestHeartbeatNoRemovingFromCenter,
                            new ContentString("47"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // TestStatAfterScore requires one HeartbeatAllBlocksCleared behind a
                // HeartbeatScoreInRound gate of 300. Only the gate is shown, as "300", and the
                // count of 1 goes with the Singular string. E33_HeartbeatBlocksClearedAfterScore_2
                // is identical except that the gate and text become 500.
                case ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_1:
                    {
                        // Uses statsEHeartbeatBlocksShotBlocksCleared. That combined set goes with
                        // each clear-count test gated on HeartbeatScoreInRound (E33 _1 and _2, E34
                        // _0). The gated E6 cases use the plain blocks-cleared set instead.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_1,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallGold02,
                                ChallengeImage.ForegroundHeartbeat,
                                2100,
                                StringId.QuestHeartbeatBlocksClearedAfterScoreSingular,
                                new ContentString("300"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksShotBlocksCleared, noEnhancer, StatType.Null, null,
                                TestStatAfterScore(StatType.HeartbeatAllBlocksCleared, 1, StatType.HeartbeatScoreInRound, 300));
                        }
                        // Finished form: same "300" text and Gold02 small background, with stat
                        // set, enhancer and test nulled.
                        return new Challenge(
                            ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_1,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold02,
                            ChallengeImage.ForegroundHeartbeat,
                            2100,
                            StringId.QuestHeartbeatBlocksClearedAfterScoreSingular,
                            new ContentString("300"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // A countdown of 60 with one HeartbeatWildcardTriplets required. The "60" text
                // equals the enhancer's last argument. E40_HeartbeatWildcardTripletTimer_1 repeats
                // this with 45 at a higher rising number.
                case ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_0:
                    {
                        // statsEHeartbeatWildcardTriplet goes with the wildcard-triplet tests that
                        // have no score gate. The gated ones (E43) use
                        // statsEHeartbeatBlocksShotWildcardTriplet.
                        if(!isCompleted)
                        {
                            // Fourth enhancer flag is true here; the test reads
                            // HeartbeatWildcardTriplets, not a BeforeMismatch stat.
                            return new Challenge(
                                ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_0,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallGold09,
                                ChallengeImage.ForegroundHeartbeat,
                                2125,
                                StringId.QuestHeartbeatWildcardTripletTimerSingular,
                                new ContentString("60"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatWildcardTriplet,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 60),
                                StatType.Null, null,
                                TestStat(StatType.HeartbeatWildcardTriplets, 1));
                        }
                        // Finished form drops the 60-unit countdown enhancer but keeps "60" in the
                        // text.
                        return new Challenge(
                            ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_0,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundHeartbeat,
                            2125,
                            StringId.QuestHeartbeatWildcardTripletTimerSingular,
                            new ContentString("60"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // Like E33 but the counted stat is HeartbeatAllBlocksClearedBeforeMismatch. The
                // score gate is 100, shown as "100", and the Singular string matches the count of
                // 1.
                case ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_0:
                    {
                        // Shares statsEHeartbeatBlocksShotBlocksCleared with the E33 cases,
                        // because all three gate a clear count on HeartbeatScoreInRound.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_0,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallPlatinum05,
                                ChallengeImage.ForegroundHeartbeat,
                                2175,
                                StringId.QuestHeartbeatBlocksClearedAfterScoreNoMismatchSingular,
                                new ContentString("100"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksShotBlocksCleared, noEnhancer, StatType.Null, null,
                                TestStatAfterScore(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 1, StatType.HeartbeatScoreInRound, 100));
                        }
                        // Finished form keeps "100" and the NoMismatch Singular string id.
                        return new Challenge(
                            ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum05,
                            ChallengeImage.ForegroundHeartbeat,
                            2175,
                            StringId.QuestHeartbeatBlocksClearedAfterScoreNoMismatchSingular,
                            new ContentString("100"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // A countdown of 60 with one HeartbeatAllBlocksClearedBeforeMismatch required,
                // using the Singular string and only the timer "60" as text.
                case ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_0:
                    {
                        // The fourth enhancer argument is false in each CountdownTimer case whose
                        // test reads a BeforeMismatch stat (E32 _0, _1 and _2, E01 _2) and true in
                        // the others. That includes E80_HeartbeatScoreWithinMovesNoMismatch_1,
                        // which uses a move counter. Keep the flag in step with the stat when
                        // editing a timer case.
                        if(!isCompleted)
                        {
                            // Small background Rainbow01 at 2200. The E32 family continues with
                            // Rainbow04 at 2500 and Copper03 at 2750.
                            return new Challenge(
                                ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_0,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallRainbow01,
                                ChallengeImage.ForegroundHeartbeat,
                                2200,
                                StringId.QuestHeartbeatBlocksClearedTimerNoMismatchSingular,
                                new ContentString("60"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksCleared,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.Heartbeat, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 60),
                                StatType.Null, null,
                                TestStat(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 1));
                        }
                        // Finished form: the false-flag timer is dropped along with the stat set
                        // and test.
                        return new Challenge(
                            ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow01,
                            ChallengeImage.ForegroundHeartbeat,
                            2200,
                            StringId.QuestHeartbeatBlocksClearedTimerNoMismatchSingular,
                            new ContentString("60"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // The only case with all five text slots null, so the string id alone carries the
                // description. The test gates one clear on BlocksReachedBottomPlayableRow with
                // value 0 instead of a score stat.
                case ChallengeAndMedalId.E6_HeartbeatClearAfterBlocksHaveReachedBottomRow_0:
                    {
                        // Although TestStatAfterScore's name mentions score, its gate pair here is
                        // (BlocksReachedBottomPlayableRow, 0). The stat set is the plain
                        // statsEHeartbeatBlocksCleared, not the combined set used by the
                        // score-gated clears.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E6_HeartbeatClearAfterBlocksHaveReachedBottomRow_0,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallRainbow09,
                                ChallengeImage.ForegroundHeartbeat,
                                2250,
                                StringId.QuestHeartbeatClearAfterBlocksHaveReachedBottomRowSingular,
                                null, null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksCleared, noEnhancer, StatType.Null, null,
                                TestStatAfterScore(StatType.HeartbeatAllBlocksCleared, 1, StatType.BlocksReachedBottomPlayableRow, 0));
                        }
                        // Finished form also keeps all five text slots null, matching the
                        // unfinished one.
                        return new Challenge(
                            ChallengeAndMedalId.E6_HeartbeatClearAfterBlocksHaveReachedBottomRow_0,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow09,
                            ChallengeImage.ForegroundHeartbeat,
                            2250,
                            StringId.QuestHeartbeatClearAfterBlocksHaveReachedBottomRowSingular,
                            null, null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // Score challenge: HeartbeatScoreInRound of 100 inside a countdown of 40, shown as
                // "100" then "40". The first text slot holds the score and the second the timer.
                // E0_HeartbeatTimer_5 uses the same pattern with 200 and 70.
                case ChallengeAndMedalId.E0_HeartbeatTimer_4:
                    {
                        // statsEHeartbeatBlocksShot goes with each score test here that has no
                        // gate: E0 _4 and _5, E00 _3, E01 _2 and E80 _1. The E5 cases also use it.
                        if(!isCompleted)
                        {
                            // Two numbers must stay in step with the text: the test's 100 with
                            // "100", and the enhancer's last argument 40 with "40".
                            return new Challenge(
                                ChallengeAndMedalId.E0_HeartbeatTimer_4,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallCopper05,
                                ChallengeImage.ForegroundHeartbeat,
                                2300,
                                StringId.QuestHeartbeatScoreTimer,
                                new ContentString("100"), new ContentString("40"), null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksShot,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 40),
                                StatType.Null, null,
                                TestStat(StatType.HeartbeatScoreInRound, 100));
                        }
                        // Finished form keeps both "100" and "40" and drops the timer.
                        return new Challenge(
                            ChallengeAndMedalId.E0_HeartbeatTimer_4,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper05,
                            ChallengeImage.ForegroundHeartbeat,
                            2300,
                            StringId.QuestHeartbeatScoreTimer,
                            new ContentString("100"), new ContentString("40"), null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // No enhancer. The test reads HeartbeatScoreBeforeMismatch against 200, the number
                // in the "200" text.
                case ChallengeAndMedalId.E00_HeartbeatNoMismatch_3:
                    {
                        // Score-only test on a BeforeMismatch stat, paired with
                        // statsEHeartbeatBlocksShot and noEnhancer, so no timer flag is involved.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E00_HeartbeatNoMismatch_3,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallSilver01,
                                ChallengeImage.ForegroundHeartbeat,
                                2325,
                                StringId.QuestHeartbeatScoreNoMismatch,
                                new ContentString("200"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksShot, noEnhancer, StatType.Null, null,
                                TestStat(StatType.HeartbeatScoreBeforeMismatch, 200));
                        }
                        // Finished form keeps "200" with the ScoreNoMismatch string id.
                        return new Challenge(
                            ChallengeAndMedalId.E00_HeartbeatNoMismatch_3,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallSilver01,
                            ChallengeImage.ForegroundHeartbeat,
                            2325,
                            StringId.QuestHeartbeatScoreNoMismatch,
                            new ContentString("200"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // Two clears inside a countdown of 60. The text holds "2" then "60" with the
                // Plural string, unlike E30_HeartbeatBlocksClearedTimer_1 whose single clear shows
                // only the timer.
                case ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_2:
                    {
                        // The test threshold 2 must match the first text slot, and the enhancer's
                        // last argument 60 must match the second.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_2,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallSilver08,
                                ChallengeImage.ForegroundHeartbeat,
                                2375,
                                StringId.QuestHeartbeatBlocksClearedTimerPlural,
                                new ContentString("2"), new ContentString("60"), null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksCleared,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 60),
                                StatType.Null, null,
                                TestStat(StatType.HeartbeatAllBlocksCleared, 2));
                        }
                        // Finished form keeps both parameters and the Plural string id.
                        return new Challenge(
                            ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_2,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundHeartbeat,
                            2375,
                            StringId.QuestHeartbeatBlocksClearedTimerPlural,
                            new ContentString("2"), new ContentString("60"), null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // Same string id and stat as E5_HeartbeatNoRemovingFromCenter_1, with the
                // threshold raised from 47 to 52 and a Gold05 small background in place of
                // Silver05.
                case ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_2:
                    {
                        // Threshold 52 in TestStat must equal the "52" text; no enhancer is
                        // attached.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_2,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallGold05,
                                ChallengeImage.ForegroundHeartbeat,
                                2375,
                                StringId.QuestHeartbeatNoRemovingFromCenter,
                                new ContentString("52"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksShot, noEnhancer, StatType.Null, null,
                                TestStat(StatType.BlocksRemovedBeforeRemovingFromCenter, 52));
                        }
                        // Finished form keeps "52" and the Gold01 big background.
                        return new Challenge(
                            ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_2,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallGold05,
                            ChallengeImage.ForegroundHeartbeat,
                            2375,
                            StringId.QuestHeartbeatNoRemovingFromCenter,
                            new ContentString("52"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // No timer: two HeartbeatAllBlocksClearedBeforeMismatch are needed, shown as "2"
                // with the Plural string.
                case ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_1:
                    {
                        // Plain blocks-cleared stat set with noEnhancer. The count of 2 goes with
                        // the Plural string id and the "2" text.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_1,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum01,
                                ChallengeImage.ForegroundHeartbeat,
                                2400,
                                StringId.QuestHeartbeatBlocksClearedNoMismatchPlural,
                                new ContentString("2"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksCleared, noEnhancer, StatType.Null, null,
                                TestStat(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 2));
                        }
                        // Finished form keeps "2" and the Platinum01 small background.
                        return new Challenge(
                            ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_1,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundHeartbeat,
                            2400,
                            StringId.QuestHeartbeatBlocksClearedNoMismatchPlural,
                            new ContentString("2"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // One HeartbeatWildcardTriplets behind a HeartbeatScoreInRound gate of 300, shown
                // as "300". E43_HeartbeatWildcardTripletAfterScore_1 is the same with 500.
                case ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_0:
                    {
                        // Uses statsEHeartbeatBlocksShotWildcardTriplet, the combined set shared
                        // by both score-gated wildcard cases.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_0,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallPlatinum08,
                                ChallengeImage.ForegroundHeartbeat,
                                2450,
                                StringId.QuestHeartbeatWildcardTripletAfterScoreSingular,
                                new ContentString("300"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksShotWildcardTriplet, noEnhancer, StatType.Null, null,
                                TestStatAfterScore(StatType.HeartbeatWildcardTriplets, 1, StatType.HeartbeatScoreInRound, 300));
                        }
                        // Finished form keeps "300" and the Singular string id.
                        return new Challenge(
                            ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_0,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallPlatinum08,
                            ChallengeImage.ForegroundHeartbeat,
                            2450,
                            StringId.QuestHeartbeatWildcardTripletAfterScoreSingular,
                            new ContentString("300"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // Same string id as E32_HeartbeatBlocksClearedTimerNoMismatch_0, with a shorter
                // countdown of 30 in place of 60, at a higher rising number, 2500.
                case ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_1:
                    {
                        // Fourth enhancer flag false, matching the other BeforeMismatch timer
                        // cases. The last argument, 30, must equal the "30" text.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_1,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallRainbow04,
                                ChallengeImage.ForegroundHeartbeat,
                                2500,
                                StringId.QuestHeartbeatBlocksClearedTimerNoMismatchSingular,
                                new ContentString("30"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksCleared, 
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.Heartbeat, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 30),
                                    StatType.Null, null,
                                TestStat(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 1));
                        }
                        // Finished form drops the timer but keeps "30".
                        return new Challenge(
                            ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_1,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallRainbow04,
                            ChallengeImage.ForegroundHeartbeat,
                            2500,
                            StringId.QuestHeartbeatBlocksClearedTimerNoMismatchSingular,
                            new ContentString("30"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // Two HeartbeatWildcardTriplets with no timer or gate, shown as "2" with the
                // Plural string.
                case ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_1:
                    {
                        // statsEHeartbeatWildcardTriplet with noEnhancer; the threshold 2 matches
                        // the text.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_1,
                                ChallengeImage.BackgroundBigGold01,
                                ChallengeImage.BackgroundSmallRainbow11,
                                ChallengeImage.ForegroundHeartbeat,
                                2500,
                                StringId.QuestHeartbeatWildcardTripletPlural,
                                new ContentString("2"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatWildcardTriplet, noEnhancer, StatType.Null, null,
                                TestStat(StatType.HeartbeatWildcardTriplets, 2));
                        }
                        // Finished form keeps "2" and the Rainbow11 small background.
                        return new Challenge(
                            ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_1,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundHeartbeat,
                            2500,
                            StringId.QuestHeartbeatWildcardTripletPlural,
                            new ContentString("2"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // HeartbeatScoreBeforeMismatch of 150 inside a countdown of 90. Text "150" then
                // "90" follows the score-then-timer order of E0_HeartbeatTimer_4.
                case ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_2:
                    {
                        // Fourth enhancer flag false because the test reads a BeforeMismatch stat.
                        // The last argument, 90, must equal the second text slot.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_2,
                                ChallengeImage.BackgroundBigGold02,
                                ChallengeImage.BackgroundSmallCopper08,
                                ChallengeImage.ForegroundHeartbeat,
                                2525,
                                StringId.QuestHeartbeatScoreTimerNoMismatch,
                                new ContentString("150"), new ContentString("90"), null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksShot,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.Heartbeat, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 90),
                                StatType.Null, null,
                                TestStat(StatType.HeartbeatScoreBeforeMismatch, 150));
                        }
                        // Finished form keeps "150" and "90" without the timer.
                        return new Challenge(
                            ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_2,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallCopper08,
                            ChallengeImage.ForegroundHeartbeat,
                            2525,
                            StringId.QuestHeartbeatScoreTimerNoMismatch,
                            new ContentString("150"), new ContentString("90"), null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // The only HorizontalMovesCounter enhancer in this switch. Its last argument, 130,
                // matches the "130" text, and the test reads HeartbeatScoreBeforeMismatch against
                // 150.
                case ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_1:
                    {
                        // Unlike the BeforeMismatch countdown cases, this enhancer's fourth flag
                        // is true, so the false-flag pairing above applies only to CountdownTimer.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_1,
                                ChallengeImage.BackgroundBigGold02,
                                ChallengeImage.BackgroundSmallSilver04,
                                ChallengeImage.ForegroundHeartbeat,
                                2575,
                                StringId.QuestHeartbeatScoreWithinMovesNoMismatch,
                                new ContentString("150"), new ContentString("130"), null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksShot,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter,
                                    ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 130),
                                StatType.Null, null,
                                TestStat(StatType.HeartbeatScoreBeforeMismatch, 150));
                        }
                        // Finished form keeps "150" and "130" and carries no move counter.
                        return new Challenge(
                            ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_1,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallSilver04,
                            ChallengeImage.ForegroundHeartbeat,
                            2575,
                            StringId.QuestHeartbeatScoreWithinMovesNoMismatch,
                            new ContentString("150"), new ContentString("130"), null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // Score of 200 inside a countdown of 70, shown as "200" then "70", with the same
                // string id as E0_HeartbeatTimer_4.
                case ChallengeAndMedalId.E0_HeartbeatTimer_5:
                    {
                        // statsEHeartbeatBlocksShot with a true-flag CountdownTimer. The test's
                        // 200 and the timer's 70 match the two text slots in that order.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E0_HeartbeatTimer_5,
                                ChallengeImage.BackgroundBigGold02,
                                ChallengeImage.BackgroundSmallSilver11,
                                ChallengeImage.ForegroundHeartbeat,
                                2600,
                                StringId.QuestHeartbeatScoreTimer,
                                new ContentString("200"), new ContentString("70"), null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksShot,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 70),
                                StatType.Null, null,
                                TestStat(StatType.HeartbeatScoreInRound, 200));
                        }
                        // Finished form keeps both values and the Silver11 small background.
                        return new Challenge(
                            ChallengeAndMedalId.E0_HeartbeatTimer_5,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallSilver11,
                            ChallengeImage.ForegroundHeartbeat,
                            2600,
                            StringId.QuestHeartbeatScoreTimer,
                            new ContentString("200"), new ContentString("70"), null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // Same as E33_HeartbeatBlocksClearedAfterScore_1 with the gate raised from 300 to
                // 500, shown as "500".
                case ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_2:
                    {
                        // Gate value 500 in TestStatAfterScore must equal the "500" text; the
                        // clear count stays 1, matching the Singular string.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_2,
                                ChallengeImage.BackgroundBigGold02,
                                ChallengeImage.BackgroundSmallGold07,
                                ChallengeImage.ForegroundHeartbeat,
                                2625,
                                StringId.QuestHeartbeatBlocksClearedAfterScoreSingular,
                                new ContentString("500"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksShotBlocksCleared, noEnhancer, StatType.Null, null,
                                TestStatAfterScore(StatType.HeartbeatAllBlocksCleared, 1, StatType.HeartbeatScoreInRound, 500));
                        }
                        // Finished form keeps "500" and the Gold07 small background.
                        return new Challenge(
                            ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_2,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallGold07,
                            ChallengeImage.ForegroundHeartbeat,
                            2625,
                            StringId.QuestHeartbeatBlocksClearedAfterScoreSingular,
                            new ContentString("500"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // A HeartbeatTripletStreak of 75 with no score gate, shown as "75". It shares
                // statsEHeartbeatTriplets with the gated E10 case.
                case ChallengeAndMedalId.E1_HeartbeatTripletStreak_2:
                    {
                        // noEnhancer; the threshold 75 must equal the text parameter.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E1_HeartbeatTripletStreak_2,
                                ChallengeImage.BackgroundBigGold02,
                                ChallengeImage.BackgroundSmallPlatinum04,
                                ChallengeImage.ForegroundHeartbeat,
                                2650,
                                StringId.QuestHeartbeatTripletStreak,
                                new ContentString("75"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatTriplets, noEnhancer, StatType.Null, null,
                                TestStat(StatType.HeartbeatTripletStreak, 75));
                        }
                        // Finished form keeps "75" and the Platinum04 small background.
                        return new Challenge(
                            ChallengeAndMedalId.E1_HeartbeatTripletStreak_2,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundHeartbeat,
                            2650,
                            StringId.QuestHeartbeatTripletStreak,
                            new ContentString("75"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // Shortest countdown here, 15, with one clear. It uses the Singular string and
                // shows only the timer "15".
                case ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_3:
                    {
                        // The enhancer's last argument 15 must equal the "15" text. The flag is
                        // true because the test reads HeartbeatAllBlocksCleared.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_3,
                                ChallengeImage.BackgroundBigGold02,
                                ChallengeImage.BackgroundSmallPlatinum11,
                                ChallengeImage.ForegroundHeartbeat,
                                2675,
                                StringId.QuestHeartbeatBlocksClearedTimerSingular,
                                new ContentString("15"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksCleared,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 15),
                                StatType.Null, null,
                                TestStat(StatType.HeartbeatAllBlocksCleared, 1));
                        }
                        // Finished form keeps "15" without the enhancer.
                        return new Challenge(
                            ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_3,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallPlatinum11,
                            ChallengeImage.ForegroundHeartbeat,
                            2675,
                            StringId.QuestHeartbeatBlocksClearedTimerSingular,
                            new ContentString("15"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // Wildcard triplet behind a HeartbeatScoreInRound gate of 500, shown as "500".
                // This is the higher step of E43_HeartbeatWildcardTripletAfterScore_0.
                case ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_1:
                    {
                        // Same combined stat set as the _0 case; only the gate value and images
                        // differ.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_1,
                                ChallengeImage.BackgroundBigGold02,
                                ChallengeImage.BackgroundSmallRainbow07,
                                ChallengeImage.ForegroundHeartbeat,
                                2700,
                                StringId.QuestHeartbeatWildcardTripletAfterScoreSingular,
                                new ContentString("500"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksShotWildcardTriplet, noEnhancer, StatType.Null, null,
                                TestStatAfterScore(StatType.HeartbeatWildcardTriplets, 1, StatType.HeartbeatScoreInRound, 500));
                        }
                        // Finished form keeps "500" and the Rainbow07 small background.
                        return new Challenge(
                            ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_1,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundHeartbeat,
                            2700,
                            StringId.QuestHeartbeatWildcardTripletAfterScoreSingular,
                            new ContentString("500"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // Two BeforeMismatch clears inside a countdown of 60. It uses the Plural string
                // with "2" then "60", where E32 _0 and _1 use Singular with the timer alone.
                case ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_2:
                    {
                        // Flag false as for each BeforeMismatch timer case. Test threshold 2 and
                        // timer 60 must match the two text slots.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_2,
                                ChallengeImage.BackgroundBigPlatinum01,
                                ChallengeImage.BackgroundSmallCopper03,
                                ChallengeImage.ForegroundHeartbeat,
                                2750,
                                StringId.QuestHeartbeatBlocksClearedTimerNoMismatchPlural,
                                new ContentString("2"), new ContentString("60"), null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksCleared,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.Heartbeat, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 60),
                                StatType.Null, null,
                                TestStat(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 2));
                        }
                        // Finished form keeps "2" and "60" and the Platinum01 big background.
                        return new Challenge(
                            ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_2,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallCopper03,
                            ChallengeImage.ForegroundHeartbeat,
                            2750,
                            StringId.QuestHeartbeatBlocksClearedTimerNoMismatchPlural,
                            new ContentString("2"), new ContentString("60"), null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // A countdown of 45 with one wildcard triplet. The "45" text equals the enhancer's
                // last argument.
                case ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_1:
                    {
                        // Flag true, stat set statsEHeartbeatWildcardTriplet, as in
                        // E40_HeartbeatWildcardTripletTimer_0.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_1,
                                ChallengeImage.BackgroundBigPlatinum01,
                                ChallengeImage.BackgroundSmallCopper11,
                                ChallengeImage.ForegroundHeartbeat,
                                2775,
                                StringId.QuestHeartbeatWildcardTripletTimerSingular,
                                new ContentString("45"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatWildcardTriplet,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 45),
                                StatType.Null, null,
                                TestStat(StatType.HeartbeatWildcardTriplets, 1));
                        }
                        // Finished form keeps "45" without the timer.
                        return new Challenge(
                            ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_1,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallCopper11,
                            ChallengeImage.ForegroundHeartbeat,
                            2775,
                            StringId.QuestHeartbeatWildcardTripletTimerSingular,
                            new ContentString("45"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }

                // Plural form of E6_HeartbeatClearAfterBlocksHaveReachedBottomRow_0. The test
                // count rises to 2 and "2" becomes the one text parameter, while the gate stays
                // (BlocksReachedBottomPlayableRow, 0).
                case ChallengeAndMedalId.E6_HeartbeatClearAfterBlocksHaveReachedBottomRow_1:
                    {
                        // Stat set and noEnhancer as in the _0 case; only the count, the text and
                        // the string id change.
                        if(!isCompleted)
                        {
                            return new Challenge(
                                ChallengeAndMedalId.E6_HeartbeatClearAfterBlocksHaveReachedBottomRow_1,
                                ChallengeImage.BackgroundBigPlatinum01,
                                ChallengeImage.BackgroundSmallSilver07,
                                ChallengeImage.ForegroundHeartbeat,
                                2775,
                                StringId.QuestHeartbeatClearAfterBlocksHaveReachedBottomRowPlural,
                                new ContentString("2"), null, null, null, null,
                                ChallengeBucketId.HeartbeatBucket,
                                -1,
                                statsEHeartbeatBlocksCleared, noEnhancer, StatType.Null, null,
                                TestStatAfterScore(StatType.HeartbeatAllBlocksCleared, 2, StatType.BlocksReachedBottomPlayableRow, 0));
                        }
                        // Finished form keeps "2" and the Plural string id.
                        return new Challenge(
                            ChallengeAndMedalId.E6_HeartbeatClearAfterBlocksHaveReachedBottomRow_1,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver07,
                            ChallengeImage.ForegroundHeartbeat,
                            2775,
                            StringId.QuestHeartbeatClearAfterBlocksHaveReachedBottomRowPlural,
                            new ContentString("2"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            null, null, StatType.Null, null, null);
                    }
        
                // Reached by every ChallengeAndMedalId without a case above, including ids defined
                // for other modes.
                default:
                    // Null is the only result for an unmatched id; a caller must check for it
                    // before using the Challenge.
                    return null;
            }
        }

        #endregion Common Settings
    }
}
