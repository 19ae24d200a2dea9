/*
 * Builds a fresh Challenge for each of a block of Heartbeat and Marathon ids, and returns null for
 * any id the switch does not list. Every case builds its Challenge in two ways, picked by
 * isCompleted. The incomplete branch adds a gameplay stats tracker, a gameplay enhancer and an AI
 * logic check. The completed branch passes only the positional data and leaves those named
 * parameters to the constructor's defaults. Several cases reuse the same tracker fields and the
 * shared noEnhancer value, and the method writes no state, so the result depends only on its two
 * arguments and those shared values.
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
        /// Returns a new Challenge for the listed ids, or null otherwise. isCompleted never changes
        /// which id, images, integer, StringId, content strings or bucket a case uses; it only
        /// decides whether the gameplay named arguments are passed. The positional arguments are
        /// written out twice in every case rather than shared, so any edit to one branch has to be
        /// repeated in the other to keep the two objects describing the same challenge.
        /// </summary>
        private static Challenge GetMarathon529To553Heartbeat692To696Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case returns from both of its branches, so no label falls into the next and no
            // break is needed. An id with no case here skips the whole switch and reaches the
            // final return null.
            switch (challengeId)
            {
                // The AI check here is TestStatAfterScore with
                // HeartbeatAllBlocksClearedBeforeMismatch at 2, then
                // BlocksReachedBottomPlayableRow at 0 as its second pair instead of a score stat.
                // The content string "2" matches only the first count. This is the only Heartbeat
                // case in this method built with TestStatAfterScore; the other four use TestStat.
                case ChallengeAndMedalId.E60_HeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatch_1:
                    // Only the incomplete branch attaches the tracker, the enhancer and the AI
                    // check. A caller passing true gets an object with the same text and images
                    // but without those three arguments.
                    if (!isCompleted)
                    {
                        // Positional order is the id, the big background, the small background,
                        // the foreground, an integer, the quest text id, five content strings
                        // filled from the left with null in the unused slots, and the bucket. This
                        // case fills one content slot.
                        return new Challenge
                            (
                            ChallengeAndMedalId.E60_HeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatch_1,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallGold05,
                            ChallengeImage.ForegroundHeartbeat,
                            3350,
                            StringId.QuestHeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatchPlural,
                            new ContentString("2"),
                            null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            gameplayStatsTracker: statsEHeartbeatBlocksCleared,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStatAfterScore(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 2, StatType.BlocksReachedBottomPlayableRow, 0)
                            );
                    }
                    else
                    {
                        // Same positional arguments as the incomplete branch, including the "2"
                        // content string; the three named gameplay arguments are omitted, so the
                        // constructor's defaults apply to them.
                        return new Challenge
                            (
                            ChallengeAndMedalId.E60_HeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatch_1,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallGold05,
                            ChallengeImage.ForegroundHeartbeat,
                            3350,
                            StringId.QuestHeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatchPlural,
                            new ContentString("2"),
                            null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket
                            );
                    }

                // The check requires 5 HeartbeatAllBlocksClearedBeforeMismatch, and the content
                // string passes "5". These are independent values, so editing one does not update
                // the other.
                case ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_4:
                    // statsEHeartbeatBlocksCleared is also the tracker for E60 and E32, so a
                    // change to that shared field affects all three challenges at once.
                    if (!isCompleted)
                    {
                        // Unlike E60, the count is checked with plain TestStat and no second stat
                        // pair, so no bottom-row condition applies to this tier.
                        return new Challenge
                            (
                            ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_4,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundHeartbeat,
                            3375,
                            StringId.QuestHeartbeatBlocksClearedNoMismatchPlural,
                            new ContentString("5"),
                            null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            gameplayStatsTracker: statsEHeartbeatBlocksCleared,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStat(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 5)
                            );
                    }
                    else
                    {
                        // Keeps the same StringId and "5" content string as the incomplete branch,
                        // so the two objects differ only in the missing gameplay arguments.
                        return new Challenge
                            (
                            ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_4,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundHeartbeat,
                            3375,
                            StringId.QuestHeartbeatBlocksClearedNoMismatchPlural,
                            new ContentString("5"),
                            null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket
                            );
                    }

                // Two content slots are used. "3" equals the count passed to TestStat, and "45"
                // equals the last argument of the CountdownTimer enhancer. Changing the timer
                // means editing the enhancer and the second content string; the string appears in
                // both branches.
                case ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_5:
                    if (!isCompleted)
                    {
                        // The enhancer is created anew on each call and is the only one here built
                        // for ModeType.Heartbeat. Its fourth argument is false, as in every
                        // NoMismatch timer case in this method (E32, D32, D01, D52), while the
                        // plain Marathon timer and move cases pass true.
                        return new Challenge
                            (
                            ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_5,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum08,
                            ChallengeImage.ForegroundHeartbeat,
                            3400,
                            StringId.QuestHeartbeatBlocksClearedTimerNoMismatchPlural,
                            new ContentString("3"),
                            new ContentString("45"),
                            null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            gameplayStatsTracker: statsEHeartbeatBlocksCleared,
                            gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 45),
                            aiLogicEnhancer: TestStat(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 3)
                            );
                    }
                    else
                    {
                        // No enhancer is passed in this branch, so this code attaches no
                        // countdown; the "45" survives only as a content string.
                        return new Challenge
                            (
                            ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_5,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum08,
                            ChallengeImage.ForegroundHeartbeat,
                            3400,
                            StringId.QuestHeartbeatBlocksClearedTimerNoMismatchPlural,
                            new ContentString("3"),
                            new ContentString("45"),
                            null, null, null,
                            ChallengeBucketId.HeartbeatBucket
                            );
                    }

                // Uses statsEHeartbeatWildcardTriplet, the only Heartbeat case here with that
                // tracker, and checks HeartbeatWildcardTripletsBeforeMismatch at 2, the same
                // number passed as content.
                case ChallengeAndMedalId.E41_HeartbeatWildcardTripletNoMismatch_1:
                    if (!isCompleted)
                    {
                        // The integer 3400 equals E32's. Across the Heartbeat cases the integers
                        // run 3350, 3375, 3400, 3400, 3450 in source order, so they never decrease
                        // but are not all distinct.
                        return new Challenge
                            (
                            ChallengeAndMedalId.E41_HeartbeatWildcardTripletNoMismatch_1,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow04,
                            ChallengeImage.ForegroundHeartbeat,
                            3400,
                            StringId.QuestHeartbeatWildcardTripletNoMismatchPlural,
                            new ContentString("2"),
                            null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            gameplayStatsTracker: statsEHeartbeatWildcardTriplet,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStat(StatType.HeartbeatWildcardTripletsBeforeMismatch, 2)
                            );
                    }
                    else
                    {
                        // Mirrors the incomplete branch's small background
                        // BackgroundSmallRainbow04, integer and "2" content; only the tracker, the
                        // noEnhancer value and the wildcard check are dropped.
                        return new Challenge
                            (
                            ChallengeAndMedalId.E41_HeartbeatWildcardTripletNoMismatch_1,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow04,
                            ChallengeImage.ForegroundHeartbeat,
                            3400,
                            StringId.QuestHeartbeatWildcardTripletNoMismatchPlural,
                            new ContentString("2"),
                            null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket
                            );
                    }

                // No content strings are passed, and the text id carries no Singular or Plural
                // suffix. This is the only case here that also sets aiStatBeforeLogicEnhancer and
                // statisticTypeUltimatelyEnforcingChallenge. Both name BestHeartbeatScoreInRound,
                // the same stat TestStat checks at 1. Its tracker, statsEHeartbeatBlocksShot, also
                // differs from the blocks-cleared and wildcard trackers of the other Heartbeat
                // cases.
                case ChallengeAndMedalId.E9_HeartbeatNewHighscore_0:
                    if (!isCompleted)
                    {
                        // StartingValueFromStat, TestStat and
                        // statisticTypeUltimatelyEnforcingChallenge all receive
                        // BestHeartbeatScoreInRound; to keep them on one stat, all three named
                        // arguments have to be edited together.
                        return new Challenge
                            (
                            ChallengeAndMedalId.E9_HeartbeatNewHighscore_0,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundHeartbeat,
                            3450,
                            StringId.QuestHeartbeatNewHighScore,
                            null, null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            gameplayStatsTracker: statsEHeartbeatBlocksShot,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStat(StatType.BestHeartbeatScoreInRound, 1),
                            aiStatBeforeLogicEnhancer: StartingValueFromStat(StatType.BestHeartbeatScoreInRound),
                            statisticTypeUltimatelyEnforcingChallenge: StatType.BestHeartbeatScoreInRound
                            );
                    }
                    else
                    {
                        // All five named arguments are dropped here, including the two that only
                        // E9 sets, so the completed object carries just the positional data with
                        // five null content slots.
                        return new Challenge
                            (
                            ChallengeAndMedalId.E9_HeartbeatNewHighscore_0,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundHeartbeat,
                            3450,
                            StringId.QuestHeartbeatNewHighScore,
                            null, null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket
                            );
                    }


                // First Marathon case. From here through D30 the big background is
                // BackgroundBigCopper01, and every Marathon case uses ForegroundMarathon and
                // MarathonBucket. The count of 1 checked by TestStat is not passed as content, and
                // the text id is the Singular form.
                case ChallengeAndMedalId.D3_MarathonGlassRaised_0:
                    if (!isCompleted)
                    {
                        // statsDMarathonGlassRaised is reused by D31_0, D31_1, D3_1, D30 and D32.
                        // The score-gated glass cases D33 and D34 use
                        // statsDMarathonBlocksShotGlassRaised instead.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D3_MarathonGlassRaised_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallCopper01,
                            ChallengeImage.ForegroundMarathon,
                            550,
                            StringId.QuestMarathonRaiseGlassSingular,
                            null, null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonGlassRaised,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStat(StatType.MarathonGlassRaised, 1)
                            );
                    }
                    else
                    {
                        // Completed form of D3_0, with the same BackgroundSmallCopper01, integer
                        // 550 and no content strings.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D3_MarathonGlassRaised_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallCopper01,
                            ChallengeImage.ForegroundMarathon,
                            550,
                            StringId.QuestMarathonRaiseGlassSingular,
                            null, null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // Differs from D3_0 in the stat checked (MarathonGlassRaisedBeforeMismatch), the
                // small background and the integer. The tracker stays statsDMarathonGlassRaised,
                // and the count of 1 is again left out of the content.
                case ChallengeAndMedalId.D31_MarathonGlassRaisedNoMismatch_0:
                    if (!isCompleted)
                    {
                        // No enhancer is attached, so the no-mismatch condition here rests only on
                        // the stat passed to TestStat, unlike the NoMismatch timer cases that also
                        // change the enhancer's fourth argument.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D31_MarathonGlassRaisedNoMismatch_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundMarathon,
                            650,
                            StringId.QuestMarathonRaiseGlassNoMismatchSingular,
                            null, null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonGlassRaised,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStat(StatType.MarathonGlassRaisedBeforeMismatch, 1)
                            );
                    }
                    else
                    {
                        // Completed form keeps the NoMismatch Singular text and
                        // BackgroundSmallCopper07; BackgroundSmallCopper07 appears again in D4 and
                        // D33_1.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D31_MarathonGlassRaisedNoMismatch_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundMarathon,
                            650,
                            StringId.QuestMarathonRaiseGlassNoMismatchSingular,
                            null, null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // A score-within-time case. "100" is the score TestStat checks on
                // MarathonScoreInRound, and "90" is the countdown passed as the enhancer's last
                // argument. The tracker statsDMarathonBlocksShot is shared with the other score
                // cases D00_0, D00_1, D7 and D01.
                case ChallengeAndMedalId.D0_MarathonTimer_0:
                    if (!isCompleted)
                    {
                        // Across every enhancer in this method only the type, the mode, the fourth
                        // flag and the last number vary. The remaining arguments are always -1, 0,
                        // 0, 0, false, PlayerType.None, false, 0, so a new timer case usually
                        // needs only the length and the flag changed.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D0_MarathonTimer_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundMarathon,
                            750,
                            StringId.QuestMarathonScoreTimer,
                            new ContentString("100"),
                            new ContentString("90"),
                            null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonBlocksShot,
                            gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 90),
                            aiLogicEnhancer: TestStat(StatType.MarathonScoreInRound, 100)
                            );
                    }
                    else
                    {
                        // Both content strings stay in the completed form, in the same order: the
                        // score first, then the countdown.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D0_MarathonTimer_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundMarathon,
                            750,
                            StringId.QuestMarathonScoreTimer,
                            new ContentString("100"),
                            new ContentString("90"),
                            null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // Second D31 tier. The TestStat count on MarathonGlassRaisedBeforeMismatch rises
                // from 1 to 2, so the text id switches to the Plural form and "2" is now passed as
                // content.
                case ChallengeAndMedalId.D31_MarathonGlassRaisedNoMismatch_1:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D31_MarathonGlassRaisedNoMismatch_1,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundMarathon,
                            850,
                            StringId.QuestMarathonRaiseGlassNoMismatchPlural,
                            new ContentString("2"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonGlassRaised,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStat(StatType.MarathonGlassRaisedBeforeMismatch, 2)
                            );
                    }
                    else
                    {
                        // Completed form with BackgroundSmallSilver08, integer 850 and the "2"
                        // content string, matching the branch above.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D31_MarathonGlassRaisedNoMismatch_1,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundMarathon,
                            850,
                            StringId.QuestMarathonRaiseGlassNoMismatchPlural,
                            new ContentString("2"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // Checks MarathonScoreBeforeMismatch at 200 with no timer, and "200" is the
                // matching content. D00_1 repeats this shape later with 300.
                case ChallengeAndMedalId.D00_MarathonNoMismatch_0:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D00_MarathonNoMismatch_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundMarathon,
                            950,
                            StringId.QuestMarathonScoreNoMismatch,
                            new ContentString("200"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonBlocksShot,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStat(StatType.MarathonScoreBeforeMismatch, 200)
                            );
                    }
                    else
                    {
                        // Completed form keeps BackgroundSmallGold03 and the "200" content; D51
                        // and D34 reuse the same small background.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D00_MarathonNoMismatch_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundMarathon,
                            950,
                            StringId.QuestMarathonScoreNoMismatch,
                            new ContentString("200"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // One wildcard triplet, with the Singular text and no content; D5_1 asks for 2
                // with the Plural text. statsDMarathonWildcardTriplet is also the tracker for
                // D50_0, D50_1, D51 and D52, while D53 uses
                // statsDMarathonBlocksShotWildcardTriplet.
                case ChallengeAndMedalId.D5_MarathonWildcardTriplet_0:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D5_MarathonWildcardTriplet_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundMarathon,
                            1050,
                            StringId.QuestMarathonWildcardTripletSingular,
                            null, null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonWildcardTriplet,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStat(StatType.MarathonWildcardTriplets, 1)
                            );
                    }
                    else
                    {
                        // Completed form, with five null content slots like the incomplete branch.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D5_MarathonWildcardTriplet_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundMarathon,
                            1050,
                            StringId.QuestMarathonWildcardTripletSingular,
                            null, null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // Checks MarathonTripletStreak at 80 through statsDMarathonTriplets. D10 uses the
                // same tracker and stat with a streak of 30 gated behind a score of 200.
                case ChallengeAndMedalId.D1_MarathonTripletStreak_0:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D1_MarathonTripletStreak_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundMarathon,
                            1075,
                            StringId.QuestMarathonTripletStreak,
                            new ContentString("80"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonTriplets,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStat(StatType.MarathonTripletStreak, 80)
                            );
                    }
                    else
                    {
                        // The "80" content stays in the completed form so the text keeps the same
                        // argument as before completion.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D1_MarathonTripletStreak_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundMarathon,
                            1075,
                            StringId.QuestMarathonTripletStreak,
                            new ContentString("80"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // Raises the D3 target from 1 to 10 on MarathonGlassRaised, switching to the
                // Plural text with "10" as content; the tracker is unchanged from D3_0.
                case ChallengeAndMedalId.D3_MarathonGlassRaised_1:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D3_MarathonGlassRaised_1,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundMarathon,
                            1150,
                            StringId.QuestMarathonRaiseGlassPlural,
                            new ContentString("10"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonGlassRaised,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStat(StatType.MarathonGlassRaised, 10)
                            );
                    }
                    else
                    {
                        // Completed form with BackgroundSmallPlatinum10 and integer 1150; D7
                        // reuses the same small background.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D3_MarathonGlassRaised_1,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundMarathon,
                            1150,
                            StringId.QuestMarathonRaiseGlassPlural,
                            new ContentString("10"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // TestStatAfterScore takes the target stat and count first (MarathonTripletStreak,
                // 30), then a second stat and value (MarathonScoreInRound, 200). The two content
                // strings give those numbers in the same order. For example, moving the score gate
                // to 250 means changing the fourth argument here and the second content string in
                // both branches.
                case ChallengeAndMedalId.D10_MarathonTripletStreakAfterScore_0:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D10_MarathonTripletStreakAfterScore_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundMarathon,
                            1225,
                            StringId.QuestMarathonTripletStreakAfterScore,
                            new ContentString("30"),
                            new ContentString("200"),
                            null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonTriplets,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStatAfterScore(StatType.MarathonTripletStreak, 30, StatType.MarathonScoreInRound, 200)
                            );
                    }
                    else
                    {
                        // Both content strings, "30" then "200", are kept in the completed form.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D10_MarathonTripletStreakAfterScore_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundMarathon,
                            1225,
                            StringId.QuestMarathonTripletStreakAfterScore,
                            new ContentString("30"),
                            new ContentString("200"),
                            null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // The only content slot, "15", holds the countdown length and matches the
                // enhancer's last argument, not a glass count. TestStat checks MarathonGlassRaised
                // at 1, which, as in the other count-of-1 cases, is not passed as content.
                case ChallengeAndMedalId.D30_MarathonGlassRaisedTimer_0:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D30_MarathonGlassRaisedTimer_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundMarathon,
                            1300,
                            StringId.QuestMarathonRaiseGlassTimerSingular,
                            new ContentString("15"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonGlassRaised,
                            gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 15),
                            aiLogicEnhancer: TestStat(StatType.MarathonGlassRaised, 1)
                            );
                    }
                    else
                    {
                        // Completed form keeps "15" although no countdown enhancer is passed here.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D30_MarathonGlassRaisedTimer_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundMarathon,
                            1300,
                            StringId.QuestMarathonRaiseGlassTimerSingular,
                            new ContentString("15"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // From here through D50_1 the big background is BackgroundBigCopper02. TestStat
                // checks MarathonAllBlocksCleared at 1 with statsDMarathonBlocksCleared, the same
                // stat and tracker D40 uses under a countdown of 90.
                case ChallengeAndMedalId.D4_MarathonBlocksCleared_0:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D4_MarathonBlocksCleared_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundMarathon,
                            1375,
                            StringId.QuestMarathonBlocksClearedSingular,
                            null, null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonBlocksCleared,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStat(StatType.MarathonAllBlocksCleared, 1)
                            );
                    }
                    else
                    {
                        // Completed form, with no content and integer 1375.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D4_MarathonBlocksCleared_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundMarathon,
                            1375,
                            StringId.QuestMarathonBlocksClearedSingular,
                            null, null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // Content "60" is the countdown length; the wildcard triplet count of 1 checked by
                // TestStat is not passed. D50_1 repeats this case with a countdown of 30.
                case ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_0:
                    if (!isCompleted)
                    {
                        // The fourth enhancer argument is true, as for the other timer cases that
                        // do not test a BeforeMismatch stat.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundMarathon,
                            1400,
                            StringId.QuestMarathonWildcardTripletTimerSingular,
                            new ContentString("60"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonWildcardTriplet,
                            gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 60),
                            aiLogicEnhancer: TestStat(StatType.MarathonWildcardTriplets, 1)
                            );
                    }
                    else
                    {
                        // Completed form keeps BackgroundSmallSilver02, also used by D0 and D5_1,
                        // and the "60" content.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundMarathon,
                            1400,
                            StringId.QuestMarathonWildcardTripletTimerSingular,
                            new ContentString("60"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }


                // A NoMismatch timer case. The enhancer's fourth argument is false, its countdown
                // of 10 matches the content string, and TestStat checks
                // MarathonGlassRaisedBeforeMismatch at 1.
                case ChallengeAndMedalId.D32_MarathonGlassRaisedTimerNoMismatch_0:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D32_MarathonGlassRaisedTimerNoMismatch_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundMarathon,
                            1475,
                            StringId.QuestMarathonRaiseGlassTimerNoMismatchSingular,
                            new ContentString("10"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonGlassRaised,
                            gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 10),
                            aiLogicEnhancer: TestStat(StatType.MarathonGlassRaisedBeforeMismatch, 1)
                            );
                    }
                    else
                    {
                        // Completed form, with the same "10" content and integer 1475.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D32_MarathonGlassRaisedTimerNoMismatch_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundMarathon,
                            1475,
                            StringId.QuestMarathonRaiseGlassTimerNoMismatchSingular,
                            new ContentString("10"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // No content at all. The count of 1 on MarathonWildcardTripletsBeforeMismatch is
                // not passed, and no enhancer is attached, so no timer is involved.
                case ChallengeAndMedalId.D51_MarathonWildcardTripletNoMismatch_0:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D51_MarathonWildcardTripletNoMismatch_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundMarathon,
                            1525,
                            StringId.QuestMarathonWildcardTripletNoMismatchSingular,
                            null, null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonWildcardTriplet,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStat(StatType.MarathonWildcardTripletsBeforeMismatch, 1)
                            );
                    }
                    else
                    {
                        // Completed form, with BackgroundSmallGold03 and integer 1525.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D51_MarathonWildcardTripletNoMismatch_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundMarathon,
                            1525,
                            StringId.QuestMarathonWildcardTripletNoMismatchSingular,
                            null, null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // TestStatAfterScore pairs one MarathonGlassRaised with MarathonScoreInRound at
                // 150. Only the score gate appears as content, since the glass count is 1. The
                // tracker is statsDMarathonBlocksShotGlassRaised rather than the glass-only
                // tracker used by D3.
                case ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_0:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundMarathon,
                            1600,
                            StringId.QuestMarathonRaiseGlassAfterScoreSingular,
                            new ContentString("150"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonBlocksShotGlassRaised,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStatAfterScore(StatType.MarathonGlassRaised, 1, StatType.MarathonScoreInRound, 150)
                            );
                    }
                    else
                    {
                        // Completed form keeps the "150" score gate as its single content string.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundMarathon,
                            1600,
                            StringId.QuestMarathonRaiseGlassAfterScoreSingular,
                            new ContentString("150"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // Same shape as D33_0 with wildcard triplets in place of glass: one
                // MarathonWildcardTriplets after a MarathonScoreInRound of 150, tracked by
                // statsDMarathonBlocksShotWildcardTriplet.
                case ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_0:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundMarathon,
                            1625,
                            StringId.QuestMarathonWildcardTripletAfterScoreSingular,
                            new ContentString("150"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonBlocksShotWildcardTriplet,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStatAfterScore(StatType.MarathonWildcardTriplets, 1, StatType.MarathonScoreInRound, 150)
                            );
                    }
                    else
                    {
                        // Completed form, with BackgroundSmallPlatinum04 and integer 1625; D1 and
                        // D52 share that small background.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundMarathon,
                            1625,
                            StringId.QuestMarathonWildcardTripletAfterScoreSingular,
                            new ContentString("150"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // The only HorizontalMovesCounter enhancer in this method. Both content strings
                // are "150" but come from different sources: the first equals the score TestStat
                // checks, and the second equals the enhancer's last argument. Changing one limit
                // leaves the other string as it is, so each string has to be edited against its
                // own source.
                case ChallengeAndMedalId.D7_MarathonScoreWithinMoves_0:
                    if (!isCompleted)
                    {
                        // The move-counter enhancer passes true as its fourth argument, like the
                        // plain Marathon countdowns.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D7_MarathonScoreWithinMoves_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundMarathon,
                            1675,
                            StringId.QuestMarathonScoreWithinMoves,
                            new ContentString("150"),
                            new ContentString("150"),
                            null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonBlocksShot,
                            gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.Marathon, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 150),
                            aiLogicEnhancer: TestStat(StatType.MarathonScoreInRound, 150)
                            );
                    }
                    else
                    {
                        // Completed form keeps both "150" strings in order: score first, move
                        // limit second.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D7_MarathonScoreWithinMoves_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundMarathon,
                            1675,
                            StringId.QuestMarathonScoreWithinMoves,
                            new ContentString("150"),
                            new ContentString("150"),
                            null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // Higher tier of D00_0. MarathonScoreBeforeMismatch rises from 200 to 300 with the
                // same tracker and text id, under the BackgroundBigCopper02 background.
                case ChallengeAndMedalId.D00_MarathonNoMismatch_1:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D00_MarathonNoMismatch_1,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundMarathon,
                            1725,
                            StringId.QuestMarathonScoreNoMismatch,
                            new ContentString("300"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonBlocksShot,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStat(StatType.MarathonScoreBeforeMismatch, 300)
                            );
                    }
                    else
                    {
                        // Completed form, with "300" content and integer 1725.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D00_MarathonNoMismatch_1,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundMarathon,
                            1725,
                            StringId.QuestMarathonScoreNoMismatch,
                            new ContentString("300"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // Same stat, tracker and text id as D50_0, but the countdown drops from 60 to 30
                // and the content string follows it.
                case ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_1:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_1,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundMarathon,
                            1775,
                            StringId.QuestMarathonWildcardTripletTimerSingular,
                            new ContentString("30"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonWildcardTriplet,
                            gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 30),
                            aiLogicEnhancer: TestStat(StatType.MarathonWildcardTriplets, 1)
                            );
                    }
                    else
                    {
                        // Completed form, with the "30" content and BackgroundSmallRainbow11, the
                        // same small background as E9 and D30.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_1,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundMarathon,
                            1775,
                            StringId.QuestMarathonWildcardTripletTimerSingular,
                            new ContentString("30"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }


                // From here to the end of the switch the big background is BackgroundBigSilver01.
                // The score gate doubles from D33_0's 150 to 300, passed both to
                // TestStatAfterScore and as content.
                case ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_1:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_1,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundMarathon,
                            1825,
                            StringId.QuestMarathonRaiseGlassAfterScoreSingular,
                            new ContentString("300"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonBlocksShotGlassRaised,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStatAfterScore(StatType.MarathonGlassRaised, 1, StatType.MarathonScoreInRound, 300)
                            );
                    }
                    else
                    {
                        // Completed form keeps "300" and the Singular text, since the glass count
                        // is still 1.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_1,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundMarathon,
                            1825,
                            StringId.QuestMarathonRaiseGlassAfterScoreSingular,
                            new ContentString("300"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // Second D5 tier. MarathonWildcardTriplets is checked at 2, so the Plural text is
                // used and "2" becomes content.
                case ChallengeAndMedalId.D5_MarathonWildcardTriplet_1:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D5_MarathonWildcardTriplet_1,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundMarathon,
                            1900,
                            StringId.QuestMarathonWildcardTripletPlural,
                            new ContentString("2"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonWildcardTriplet,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStat(StatType.MarathonWildcardTriplets, 2)
                            );
                    }
                    else
                    {
                        // Completed form, with integer 1900.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D5_MarathonWildcardTriplet_1,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundMarathon,
                            1900,
                            StringId.QuestMarathonWildcardTripletPlural,
                            new ContentString("2"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // The integer 1900 equals D5_1's, so the Marathon integers rise in source order
                // from 550 to 2025 without being strictly increasing. This case checks
                // MarathonAllBlocksCleared at 1 within a countdown of 90.
                case ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_0:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundMarathon,
                            1900,
                            StringId.QuestMarathonBlocksClearedTimerSingular,
                            new ContentString("90"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonBlocksCleared,
                            gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 90),
                            aiLogicEnhancer: TestStat(StatType.MarathonAllBlocksCleared, 1)
                            );
                    }
                    else
                    {
                        // Completed form keeps "90" as content even though no countdown enhancer
                        // is passed.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundMarathon,
                            1900,
                            StringId.QuestMarathonBlocksClearedTimerSingular,
                            new ContentString("90"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }


                // Combines the D33 score gate with the no-mismatch stat: TestStatAfterScore checks
                // MarathonGlassRaisedBeforeMismatch at 1 after MarathonScoreInRound reaches 150.
                // No enhancer is attached, so there is no fourth flag to set.
                case ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_0:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundMarathon,
                            1950,
                            StringId.QuestMarathonRaiseGlassAfterScoreNoMismatchSingular,
                            new ContentString("150"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonBlocksShotGlassRaised,
                            gameplayEnhancer: noEnhancer,
                            aiLogicEnhancer: TestStatAfterScore(StatType.MarathonGlassRaisedBeforeMismatch, 1, StatType.MarathonScoreInRound, 150)
                            );
                    }
                    else
                    {
                        // Completed form, with the "150" content and integer 1950.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundMarathon,
                            1950,
                            StringId.QuestMarathonRaiseGlassAfterScoreNoMismatchSingular,
                            new ContentString("150"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // Score within time without mismatch. "100" is checked on
                // MarathonScoreBeforeMismatch and "60" is the countdown. Compared with D0, the
                // enhancer's fourth argument is false instead of true and the length is 60 instead
                // of 90.
                case ChallengeAndMedalId.D01_MarathonNoMismatchTimer_0:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D01_MarathonNoMismatchTimer_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundMarathon,
                            2000,
                            StringId.QuestMarathonScoreTimerNoMismatch,
                            new ContentString("100"),
                            new ContentString("60"),
                            null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonBlocksShot,
                            gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 60),
                            aiLogicEnhancer: TestStat(StatType.MarathonScoreBeforeMismatch, 100)
                            );
                    }
                    else
                    {
                        // Completed form keeps both content strings, "100" then "60".
                        return new Challenge
                            (
                            ChallengeAndMedalId.D01_MarathonNoMismatchTimer_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundMarathon,
                            2000,
                            StringId.QuestMarathonScoreTimerNoMismatch,
                            new ContentString("100"),
                            new ContentString("60"),
                            null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }

                // Wildcard triplet before mismatch within a countdown of 60. Like D32 and D01, the
                // enhancer's fourth argument is false. Content "60" is the countdown; the count of
                // 1 is not passed.
                case ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_0:
                    if (!isCompleted)
                    {
                        return new Challenge
                            (
                            ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundMarathon,
                            2025,
                            StringId.QuestMarathonWildcardTripletTimerNoMismatchSingular,
                            new ContentString("60"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            gameplayStatsTracker: statsDMarathonWildcardTriplet,
                            gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 60),
                            aiLogicEnhancer: TestStat(StatType.MarathonWildcardTripletsBeforeMismatch, 1)
                            );
                    }
                    else
                    {
                        // Completed form of the last case, with the highest integer in the
                        // Marathon block, 2025.
                        return new Challenge
                            (
                            ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundMarathon,
                            2025,
                            StringId.QuestMarathonWildcardTripletTimerNoMismatchSingular,
                            new ContentString("60"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket
                            );
                    }
            }

            // Reached only for ids without a case above; the result is null whatever isCompleted
            // is.
            return null;
        }
    }
}
